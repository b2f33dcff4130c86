/*
 * Models one time window of an access rule: the weekdays it covers, a start and end time or the
 * whole day, and whether holidays and a user's vacation are allowed. It also looks up the owning
 * profile lazily. VerificaHorario runs a timestamp through weekday, start, end, holiday and
 * vacation checks in that order and rejects at the first one that fails. CanUpdate and CanDelete
 * reset Error and then set at most one error code, which ErrorMsg turns into resource text.
 * CarregarObjetoBD keeps a fresh database copy in acessoRegraTimeDB, which RegistarBiometria then
 * passes with the current object to the terminal transfer log, so CarregarObjetoBD must run first.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Feriados;
using QuabeLor.Business.Ferias;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Biometria.ActivitySync;

namespace QuabeLor.Business.ControloAcessos
{
    [BioInfo("deleted", "DowDom", "DowSeg", "DowTer", "DowQua", "DowQui", "DowSex", "DowSab", "Feriados", "Ferias", "HoraInicio", "HoraFim", "AllDay")]
    public class AcessoRegraTime : tblAcessoRegraTime
    {
        /// <summary>
        /// Cached profile, loaded on the first read of Profile. Every write to refAcessoTimeProfile
        /// clears it, so a changed reference is reloaded on the next read.
        /// </summary>
        private AcessoRegraTimeProfile _profile;
        /// <summary>
        /// HoraInicioMaiorHoraFim is the only failure CanUpdate can set; none means the last check
        /// passed.
        /// </summary>
        public enum Errors
        {
            none,
            HoraInicioMaiorHoraFim
        }

        /// <summary>
        /// Result of the last CanUpdate or CanDelete call; each of them resets it to none before
        /// checking.
        /// </summary>
        public Errors Error;
        /// <summary>
        /// Copy of this rule as read back from the database by CarregarObjetoBD. It stays null
        /// until that runs, and also when no row has this ID, because GetByID then returns null.
        /// </summary>
        AcessoRegraTime acessoRegraTimeDB;

        /// <summary>
        /// Starts a new rule as not deleted, stamped with the current local time, with zero user
        /// and PC fields. The weekday, time and flag fields are left as the base constructor set
        /// them.
        /// </summary>
        public AcessoRegraTime(Sige3Database db)
            : base(db)
        {
            this.deleted = 0;
            this.UPD = DateTime.Now;
            this.USR = 0;
            this.PC = 0;
        }

        /// <summary>
        /// Uses the profile's name, or the generic access rule text when refAcessoTimeProfile
        /// resolves to no profile.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                if (this.Profile == null)
                    return MioResources.Regra_de_acesso;
                else
                    return this.Profile.DisplayName;
            }
        }

        /// <summary>
        /// Lists the enabled weekdays in DayOfWeek order, Sunday first. With only DowSeg and DowSex
        /// set the result is Monday, Friday; with none set it is empty.
        /// </summary>
        public List<DayOfWeek> DiasSemana
        {
            get
            {
                List<DayOfWeek> lista = new List<DayOfWeek>();
                if (this.DowDom)
                    lista.Add(DayOfWeek.Sunday);
                if (this.DowSeg)
                    lista.Add(DayOfWeek.Monday);
                if (this.DowTer)
                    lista.Add(DayOfWeek.Tuesday);
                if (this.DowQua)
                    lista.Add(DayOfWeek.Wednesday);
                if (this.DowQui)
                    lista.Add(DayOfWeek.Thursday);
                if (this.DowSex)
                    lista.Add(DayOfWeek.Friday);
                if (this.DowSab)
                    lista.Add(DayOfWeek.Saturday);

                return lista;
            }

        }

        /// <summary>
        /// With AllDay set, the end reads as 23:59:59 on the stored end date, whatever time was
        /// saved. The setter always stores the value as given, so turning AllDay off shows the
        /// saved time again.
        /// </summary>
        public override DateTime HoraFim
        {
            get
            {
                if (AllDay)
                    return new DateTime(base.HoraFim.Year, base.HoraFim.Month, base.HoraFim.Day, 23, 59, 59);
                else
                    return base.HoraFim;
            }
            set
            {
                base.HoraFim = value;
            }
        }

        /// <summary>
        /// With AllDay set, the start reads as 00:00:00. As with HoraFim, the setter stores the raw
        /// value and AllDay only changes what is read.
        /// </summary>
        public override DateTime HoraInicio
        {
            get
            {
                if (AllDay)
                    return new DateTime(base.HoraFim.Year, base.HoraFim.Month, base.HoraFim.Day, 0, 0, 0);
                else
                    return base.HoraInicio;
            }
            set
            {
                base.HoraInicio = value;
            }
        }

        public string Dias
        {
            get { return GetDias(); }
        }

        /// <summary>
        /// Builds a comma-separated list of resource abbreviations, Monday first and Sunday last,
        /// unlike DiasSemana. Each enabled day appends its text and a comma, and the final comma is
        /// cut off. With DowSeg and DowDom set the result is AbrvSeg + "," + AbrvDom; with no day
        /// set it is an empty string.
        /// </summary>
        private string GetDias()
        {
            string lista = "";
            if (this.DowSeg)
                lista += MioResources.AbrvSeg + ",";
            if (this.DowTer)
                lista += MioResources.AbrvTer + ",";
            if (this.DowQua)
                lista += MioResources.AbrvQua + ",";
            if (this.DowQui)
                lista += MioResources.AbrvQui + ",";
            if (this.DowSex)
                lista += MioResources.AbrvSex + ",";
            if (this.DowSab)
                lista += MioResources.AbrvSab + ",";
            if (this.DowDom)
                lista += MioResources.AbrvDom + ",";

            if (lista.Length > 0)
                return lista.Substring(0, lista.Length - 1);
            else
                return "";
        }

        /// <summary>
        /// Yes or No text for the Feriados flag. When the flag is set, VerificaHorario skips the
        /// holiday check.
        /// </summary>
        public string FeriadoAsStr
        {
            get
            {
                if (this.Feriados == false)
                    return MioResources.Nao;
                else
                    return MioResources.Sim;
            }
        }

        /// <summary>
        /// Yes or No text for the Ferias flag. When the flag is set, VerificaHorario does not
        /// reject a date inside the user's vacation.
        /// </summary>
        public string FeriasAsStr
        {
            get
            {
                if (this.Ferias == false)
                    return MioResources.Nao;
                else
                    return MioResources.Sim;
            }
        }

        /// <summary>
        /// For an all-day rule, returns a fixed 00:00:00 on 1 January 2000 instead of the stored
        /// start.
        /// </summary>
        public Types.MioTime Inicio
        {
            get
            {
                if (AllDay)
                    return new Types.MioTime(new DateTime(2000, 1, 1, 0, 0, 0));
                else
                    return new Types.MioTime(this.HoraInicio);
            }
        }


        /// <summary>
        /// Formats the same start as Inicio; an all-day rule shows "00:00".
        /// </summary>
        public string InicioAsStr
        {
            get
            {
                if (AllDay)
                    return GetHoraStr(new DateTime(2000, 1, 1, 0, 0, 0));
                else
                    return GetHoraStr(this.HoraInicio);
            }
        }

        /// <summary>
        /// Counterpart of Inicio for the end: an all-day rule gives 23:59:59 on the same fixed
        /// date.
        /// </summary>
        public Types.MioTime Fim
        {
            get
            {
                if (AllDay)
                    return new Types.MioTime(new DateTime(2000, 1, 1, 23, 59, 59));
                else
                    return new Types.MioTime(this.HoraFim);
            }
        }

        /// <summary>
        /// An all-day rule shows "23:59", because GetHoraStr drops the seconds.
        /// </summary>
        public string FimAsStr
        {
            get
            {
                if (AllDay)
                    return GetHoraStr(new DateTime(2000, 1, 1, 23, 59, 59));
                else
                    return GetHoraStr(this.HoraFim);
            }
        }

        /// <summary>
        /// Formats hours and minutes as two digits each and drops the seconds and the date. For
        /// example, 7:05:42 becomes "07:05" and 23:59:59 becomes "23:59".
        /// </summary>
        private string GetHoraStr(DateTime time)
        {
            int hour = time.Hour;
            int min = time.Minute;
            string shour = hour.ToString("00");
            string smin = min.ToString("00");
            return shour + ":" + smin;
        }

        public AcessoRegraTimeProfile Profile
        {
            get { return GetProfile(); }
            set { SetProfile(value); }
        }

        /// <summary>
        /// Loads the profile by refAcessoTimeProfile only when nothing is cached. A null result
        /// leaves the cache empty, so a missing profile is looked up again on every read.
        /// </summary>
        private AcessoRegraTimeProfile GetProfile()
        {
            if (this._profile == null)
                this._profile = AcessoRegraTimeProfile.GetByID(this.Database, this.refAcessoTimeProfile);
            return this._profile;
        }
        /// <summary>
        /// Stores only the profile's ID, or 0 for null. The object itself is not cached here,
        /// because the refAcessoTimeProfile setter clears the cache.
        /// </summary>
        private void SetProfile(AcessoRegraTimeProfile value)
        {
            if (value == null)
                this.refAcessoTimeProfile = 0;
            else
                this.refAcessoTimeProfile = value.AcessoRegraTimeProfileID;
        }

        /// <summary>
        /// Every write clears _profile, whether the reference is set directly or through Profile,
        /// so the cache matches the stored reference.
        /// </summary>
        public override long refAcessoTimeProfile
        {
            get { return base.refAcessoTimeProfile; }
            set
            {
                base.refAcessoTimeProfile = value;
                this._profile = null;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. The clone shares the cached profile and the
        /// acessoRegraTimeDB object with this rule, while value fields change independently
        /// afterwards.
        /// </summary>
        public AcessoRegraTime Clone()
        {
            return (AcessoRegraTime)this.MemberwiseClone();
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoRegraTimeList(this.Database);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }
        /// <summary>
        /// Maps an error code to its resource text; none and any other code give an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.HoraInicioMaiorHoraFim:
                    return MioResources.Hora_inicio_maior_que_hora_fim;
                default:
                    return "";
            }
        }


        public override bool NoError
        {
            get { return this.Error == Errors.none; }
        }

        /// <summary>
        /// Resets Error, then flags HoraInicioMaiorHoraFim for a timed rule whenever
        /// MioCompare.TimeHM(HoraFim, HoraInicio) returns anything other than -1. All-day rules
        /// skip this check, since their start and end read as 00:00:00 and 23:59:59.
        /// </summary>
        public override bool CanUpdate()
        {
            this.Error = Errors.none;

            if (this.NoError && !this.AllDay && (MioCompare.TimeHM(this.HoraFim, this.HoraInicio) != -1))
                this.Error = Errors.HoraInicioMaiorHoraFim;

            return this.NoError;
        }

        /// <summary>
        /// Deletion is never blocked here: Error is reset and nothing is checked, so this always
        /// returns true.
        /// </summary>
        public override bool CanDelete()
        {
            this.Error = Errors.none;

            return this.NoError;
        }

        /// <summary>
        /// Returns null when Select finds no row with this ID, so callers must check the result
        /// before using it.
        /// </summary>
        public static AcessoRegraTime GetByID(Sige3Database db, long ID)
        {
            AcessoRegraTime o = new AcessoRegraTime(db);
            if (!o.Select(ID))
                return null;
            else
                return o;
        }


        /// <summary>
        /// Returns false at the first failed check, in the order weekday, start, end, holiday,
        /// vacation. All-day rules skip both time checks, and a rule with Feriados set skips the
        /// holiday lookup. Vacation is checked only when a user is passed and Ferias is not set, so
        /// the overload without a user never rejects on vacation.
        /// </summary>
        internal bool VerificaHorario(DateTime dt, Utilizador ut)
        {
            if (!VerificaDiaSemana(dt))
            {
                MD.Show("Dia Semana");
                return false;
            }

            // Each bound fails on a -1 result from MioCompare.TimeHM, with the start passed before
            // dt and dt passed before the end.
            if ((!this.AllDay) && (MioCompare.TimeHM(this.HoraInicio, dt) == -1))
            {
                MD.Show("Inicio");
                return false;
            }

            if ((!this.AllDay) && (MioCompare.TimeHM(dt, this.HoraFim) == -1))
            {
                MD.Show("Fim");
                return false;
            }

            // ExisteFeriado builds and fills a holiday list on each call, and it is reached only
            // after the weekday and time checks pass.
            if ((!this.Feriados) && ExisteFeriado(dt))
            {
                MD.Show("Feriado");
                return false;
            }

            if (ut != null)
                if ((!this.Ferias) && ExisteFerias(dt, ut))
                {
                    MD.Show("Ferias");
                    return false;
                }

            return true;
        }

        /// <summary>
        /// Returns true at the first vacation period where MioCompare.Dates(Inicio, dt) is above -1
        /// and MioCompare.Dates(Fim, dt) is below 1. A user with no vacation object or an empty
        /// list gives false.
        /// </summary>
        private bool ExisteFerias(DateTime dt, Utilizador ut)
        {
            if (ut.Ferias == null)
                return false;

            if (ut.Ferias.Ferias.Count == 0)
                return false;

            for (int f = 0; f < ut.Ferias.Ferias.Count; f++)
                if (MioCompare.Dates(ut.Ferias.Ferias[f].Inicio, dt) > -1)
                    if (MioCompare.Dates(ut.Ferias.Ferias[f].Fim, dt) < 1)
                        return true;

            return false;
        }

        /// <summary>
        /// Looks up holidays for the date in Sige3AppBase.Database rather than this.Database; any
        /// row found counts as a holiday.
        /// </summary>
        private bool ExisteFeriado(DateTime dt)
        {
            FeriadoList l = new FeriadoList(Sige3AppBase.Database);
            l.SelectRowByDate(dt);
            if (l.Count == 0)
                return false;
            else
                return true;
        }

        internal bool VerificaHorario(DateTime dt)
        {
            return VerificaHorario(dt, null);
        }

        /// <summary>
        /// Maps dt.DayOfWeek, which runs from 0 for Sunday to 6 for Saturday, onto the matching Dow
        /// flag. For example, a Wednesday gives 3 and returns DowQua.
        /// </summary>
        private bool VerificaDiaSemana(DateTime dt)
        {
            int ds = (int)dt.DayOfWeek;

            MD.Show("AcessoRegraTime MyID=" + this.ID.ToString() + "diasemana=" + ds.ToString());

            switch (ds)
            {
                //dom
                case 0:
                    MD.Show("diasemana BD=" + this.DowDom.ToString());
                    return this.DowDom;
                //seg
                case 1:
                    MD.Show("diasemana BD=" + this.DowSeg.ToString());
                    return this.DowSeg;
                case 2:
                    MD.Show("diasemana BD=" + this.DowTer.ToString());
                    return this.DowTer;
                case 3:
                    MD.Show("diasemana BD=" + this.DowQua.ToString());
                    return this.DowQua;
                case 4:
                    MD.Show("diasemana BD=" + this.DowQui.ToString());
                    return this.DowQui;
                case 5:
                    MD.Show("diasemana BD=" + this.DowSex.ToString());
                    return this.DowSex;
                //sab
                case 6:
                    MD.Show("diasemana BD=" + this.DowSab.ToString());
                    return this.DowSab;
                default:
                    MD.Show("diasemana BD=default");
                    return false;
            }
        }

        public override long Insert()
        {
            return base.Insert();
        }

        public override bool Update()
        {
            return base.Update();
        }

        /// <summary>
        /// The deleted flag is set before base.Delete runs, so the record already carries
        /// Deleteds.Deleted when the base type handles it.
        /// </summary>
        public override bool Delete()
        {
            this.deleted = Deleteds.Deleted;
            return base.Delete();
        }

        /// <summary>
        /// Reads a separate copy of this rule by ID from Sige3AppBase.Database into
        /// acessoRegraTimeDB. Any exception is logged and reported as false instead of being
        /// thrown.
        /// </summary>
        protected override bool CarregarObjetoBD()
        {
            try
            {
                this.acessoRegraTimeDB = AcessoRegraTime.GetByID(Sige3AppBase.Database, this.ID);
                return true;
            }
            catch (Exception ex)
            {
                Applications.MioApplicationBase.Log("AcessoRegraTime | CarregarObjetoBD | " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Passes the stored copy and this object to
        /// RegistoTerminalTransferHelper.LogCreateOrUpdate. If CarregarObjetoBD has not run or
        /// found no row, the copy passed is null. Exceptions are logged and turned into false.
        /// </summary>
        protected override bool RegistarBiometria()
        {
            try
            {
                RegistoTerminalTransferHelper.LogCreateOrUpdate<AcessoRegraTime>(this.acessoRegraTimeDB, this);
                return true;
            }
            catch (Exception ex)
            {
                Applications.MioApplicationBase.Log("AcessoRegraTime | RegistarBiometria | " + ex.Message);
                return false;
            }
        }
    }

    
    /// <summary>
    /// List of time rules; CreateItem builds each item as an AcessoRegraTime on the list's
    /// database.
    /// </summary>
    public class AcessoRegraTimeList : tblAcessoRegraTimeList<AcessoRegraTime>
    {
        public AcessoRegraTimeList(Sige3Database db)
            : base(db)
        {
        }
        public AcessoRegraTimeList Clone()
        {
            return (AcessoRegraTimeList)this.MemberwiseClone();
        }
        protected override AcessoRegraTime CreateItem(Sige3Database database)
        {
            return new AcessoRegraTime(database);
        }

        /// <summary>
        /// Loads the rules of one profile from Sige3AppBase.Database by the profile's ID. A null
        /// profile throws NullReferenceException when p.ID is read.
        /// </summary>
        public static AcessoRegraTimeList GetByProfile(AcessoRegraTimeProfile p)
        {
            AcessoRegraTimeList rt = new AcessoRegraTimeList(Sige3AppBase.Database);
            rt.SelectRowByProfile(p.ID);
            return rt;
        }
    }
}
