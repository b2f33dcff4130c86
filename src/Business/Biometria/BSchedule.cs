/*
 * Builds and saves the schedules a terminal stores: a schedule row with its device number, its
 * time windows and its user links. The windows and links are child lists, loaded lazily. For a new
 * schedule they are filled in memory through AddHorario and AddUtilizador. Nothing in them reaches
 * the database until InsertAllChilds saves the schedule and then stamps its ID into each child.
 * NewSchedule picks the device number as the first one not used by the terminal's stored schedules
 * of the same type. RefrehHorarios and DeleteAll delete the stored child rows at once and reset
 * the cached lists.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using QuabeLor.WebServices.DataClasses.Local;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// A schedule as a terminal keeps it: its number on the device, its time windows
    /// (BScheduleTime) and the users linked to it (BScheduleUser). Windows and links added to a
    /// new schedule are written by BScheduleList.InsertAllChilds.
    /// </summary>
    public class BSchedule : BioSchedule
    {
        /// <summary>
        /// Cached child lists, where null means not yet loaded. RefrehHorarios and DeleteAll
        /// replace them with empty lists, not null, so a later read does not reload rows that were
        /// just deleted.
        /// </summary>
        private BScheduleTimeList _horarios;
        private BScheduleUserList _utilizadores;

        public BSchedule(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public enum Errors { none }
        public Errors Error;

        public BSchedule Clone()
        {
            return (BSchedule)MemberwiseClone();
        }

        public static BSchedule GetByID(Sige3Database db, long ID)
        {
            BSchedule item = new BSchedule(db);
            if (!item.Select(ID))
                return null;
            return item;
        }

        /// <summary>The time windows; loaded once from the database for a stored schedule.</summary>
        public BScheduleTimeList Horarios
        {
            get
            {
                if (_horarios != null) return _horarios;
                _horarios = new BScheduleTimeList(Database);
                // A schedule without an ID has no stored rows, so it gets an empty list to fill.
                // Once built, the list is reused on every read, so rows stored elsewhere
                // afterwards are not seen.
                if (ID > 0) _horarios.SelectRowBySchedule(ID);
                return _horarios;
            }
        }

        public BScheduleUserList Utilizadores
        {
            get
            {
                if (_utilizadores != null) return _utilizadores;
                _utilizadores = new BScheduleUserList(Database);
                if (ID > 0) _utilizadores.SelectRowBySchedule(ID);
                return _utilizadores;
            }
        }

        /// <summary>
        /// Each getter filters the cached windows by one day flag, so a window set for several days
        /// appears in each of those days' lists.
        /// </summary>
        public List<BScheduleTime> GetHorariosDomingo() { return Horarios.FindAll(p => p.Dom); }
        public List<BScheduleTime> GetHorariosSegunda() { return Horarios.FindAll(p => p.Seg); }
        public List<BScheduleTime> GetHorariosTerca() { return Horarios.FindAll(p => p.Ter); }
        public List<BScheduleTime> GetHorariosQuarta() { return Horarios.FindAll(p => p.Qua); }
        public List<BScheduleTime> GetHorariosQuinta() { return Horarios.FindAll(p => p.Qui); }
        public List<BScheduleTime> GetHorariosSexta() { return Horarios.FindAll(p => p.Sex); }
        public List<BScheduleTime> GetHorariosSab() { return Horarios.FindAll(p => p.Sab); }

        private void AddHorario(DateTime inicio, DateTime fim, bool seg, bool ter, bool qua, bool qui, bool sex, bool sab, bool dom)
        {
            // The window takes the schedule's terminal now; its refSchedule is set only when
            // InsertAllChilds saves it.
            BScheduleTime t = new BScheduleTime(Database);
            t.refBioTerminal = refBioTerminal;
            t.HoraInicio = inicio;
            t.HoraFim = fim;
            t.Seg = seg;
            t.Ter = ter;
            t.Qua = qua;
            t.Qui = qui;
            t.Sex = sex;
            t.Sab = sab;
            t.Dom = dom;
            Horarios.Add(t);
        }

        private void AddHorarios(AcessoRegraTimeList times)
        {
            // Every window of the rule's time list is copied with its start, end and seven weekday
            // flags.
            foreach (AcessoRegraTime t in times)
                AddHorario(t.HoraInicio, t.HoraFim, t.DowSeg, t.DowTer, t.DowQua, t.DowQui, t.DowSex, t.DowSab, t.DowDom);
        }

        /// <summary>Links a user to the schedule (written by InsertAllChilds).</summary>
        public void AddUtilizador(long utilizadorID, long terminalID, DateTime dataInicio, DateTime dataFim)
        {
            // The link keeps its own terminal ID, which BScheduleUserList.RefreshTerminal compares
            // with the terminal of its schedule.
            BScheduleUser u = new BScheduleUser(Database);
            u.refUtilizador = utilizadorID;
            u.refBioTerminal = terminalID;
            u.DataInicio = dataInicio;
            u.DataFim = dataFim;
            Utilizadores.Add(u);
        }

        /// <summary>True when the windows are exactly those of the web-service request.</summary>
        internal bool IgualA(List<UtilizadorRegisto> registos)
        {
            // The count check rejects lists of a different size before any search. After that,
            // each request window must match a stored window on hours, minutes and all seven day
            // flags.
            if (registos.Count != Horarios.Count) return false;
            foreach (UtilizadorRegisto r in registos)
                if (!Horarios.Exists(h => h.Igual(r.HoraI, r.HoraF, r.Seg, r.Ter, r.Qua, r.Qui, r.Sex, r.Sab, r.Dom)))
                    return false;
            return true;
        }

        /// <summary>
        /// A new schedule for a web-service request: number = the first one in [numeroMin,
        /// numeroMax) not yet used by the terminal's schedules of that type; windows and user
        /// from the request.
        /// </summary>
        internal static BSchedule Create(UtilizadorRegistos registos, long terminalID, int numeroMin, int numeroMax, int tipo)
        {
            // The caller supplies the type and the number range, and the schedule is tied to no
            // time profile (0). The request's user is linked with the request's start and end
            // dates.
            BSchedule s = NewSchedule(Sige3AppBase.Database, terminalID, tipo, 0, numeroMin, numeroMax);
            foreach (UtilizadorRegisto r in registos.Horarios)
                s.AddHorario(r.HoraI, r.HoraF, r.Seg, r.Ter, r.Qua, r.Qui, r.Sex, r.Sab, r.Dom);
            s.AddUtilizador(registos.UserID, terminalID, registos.GetDataInicio(), registos.GetDataFim());
            return s;
        }

        /// <summary>A new schedule (type 0) of the terminal for an access time profile.</summary>
        public static BSchedule CreateByPerfilHorario(Sige3Database db, long terminalID, long perfilHorarioID, AcessoRegraTimeList times)
        {
            // Access schedules are type 0 and take numbers from 1 up, bounded only by
            // int.MaxValue.
            BSchedule s = NewSchedule(db, terminalID, 0, perfilHorarioID, 1, int.MaxValue);
            s.AddHorarios(times);
            return s;
        }

        private static BSchedule NewSchedule(Sige3Database db, long terminalID, int tipo, long perfilHorarioID, int numeroMin, int numeroMax)
        {
            // Example: stored numbers 1, 2 and 4 with numeroMin 1 give 3. If every number from
            // numeroMin to numeroMax - 1 is taken, the result is numeroMax itself. The numbers
            // come from the database query, so a schedule still only in memory does not reserve
            // its number.
            BScheduleList existentes = BScheduleList.GetByTerminalTipo(terminalID, tipo);
            int numero = numeroMin;
            while (numero < numeroMax && existentes.Exists(p => p.numero == numero))
                numero++;
            BSchedule s = new BSchedule(db);
            s.refBioTerminal = terminalID;
            s.Tipo = tipo;
            s.refPerfilHorario = perfilHorarioID;
            s.numero = numero;
            return s;
        }

        /// <summary>Replaces the windows by those of the time profile: old rows are deleted now.</summary>
        public void RefrehHorarios(AcessoRegraTimeList times)
        {
            // Old windows are deleted from the database at once, while the new ones exist only in
            // memory until InsertAllChilds runs. The list is replaced before AddHorarios, so new
            // windows do not join the deleted rows, and the list is not reloaded from the
            // database.
            foreach (BScheduleTime t in Horarios)
                t.Delete();
            _horarios = new BScheduleTimeList(Database);
            AddHorarios(times);
        }

        /// <summary>Deletes the user links, the windows and the schedule.</summary>
        public bool DeleteAll()
        {
            // Links and windows are deleted before the schedule itself. Only the result of
            // deleting the schedule is returned.
            foreach (BScheduleUser u in Utilizadores)
                u.Delete();
            foreach (BScheduleTime t in Horarios)
                t.Delete();
            _utilizadores = new BScheduleUserList(Database);
            _horarios = new BScheduleTimeList(Database);
            return Delete();
        }

        /// <summary>Saves the schedule, then its windows and user links.</summary>
        internal bool InsertAllChilds()
        {
            // A deleted schedule is skipped and counts as success, so none of its children are
            // written.
            if (deleted == Deleteds.Deleted)
                return true;
            // The schedule is saved first so that ID holds its key before the children are stamped
            // with it. A result of zero or less stops before any child is written.
            if (UpdateOrInsert() <= 0)
                return false;
            // Returns false at the first window or link that fails to save; the remaining children
            // are not attempted.
            foreach (BScheduleTime t in Horarios)
            {
                t.refSchedule = ID;
                if (t.UpdateOrInsert() <= 0) return false;
            }
            foreach (BScheduleUser u in Utilizadores)
            {
                u.refSchedule = ID;
                if (u.UpdateOrInsert() <= 0) return false;
            }
            return true;
        }

        public override string ErrorMsg()
        {
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BScheduleList(Database);
        }

        public override string DisplayName
        {
            // Schedules are shown by their device number.
            get { return numero.ToString(); }
        }
    }
}
