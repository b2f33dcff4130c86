/*
 * Holds a named time profile, which groups the time entries that decide when an access rule
 * applies, plus a list type with terminal-based queries. Its entries and the rule profiles that
 * use it are loaded lazily by the profile's ID and cached. Saving requires a unique non-empty
 * name. Deleting is refused while any rule profile still references the profile. A default profile
 * named Total, with one time entry that has all day and date flags set, is created when no profile
 * exists.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Applications;
using QuabeLor.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Biometria.ActivitySync;

namespace QuabeLor.Business.ControloAcessos
{
    [BioInfo("deleted")]
    public class AcessoRegraTimeProfile : tblAcessoRegraTimeProfile
    {
        /// <summary>
        /// Both lists are filled on first read using this profile's ID and then reused.
        /// </summary>
        private AcessoRegraProfilesList _regraprofiles;
        private AcessoRegraTimeList _Times;

        public enum Errors
        {
            none,
            NomeNull,
            NomeExiste,
            PerfilExiste,
        }
        /// <summary>
        /// Set by CanUpdate and CanDelete. NoError and ErrorMsg() read it.
        /// </summary>
        public Errors Error;

        public AcessoRegraTimeProfile(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = DateTime.Now;
            this.USR = 0;
            this.PC = 0;
        }
        public override string DisplayName
        {
            get { return QuabeLor.Strings.MioResources.AcessoRegraTimeProfile; }
        }

        public AcessoRegraProfilesList RegraProfiles
        {
            get
            {
                return GetRegraProfiles();
            }
        }
        private AcessoRegraProfilesList GetRegraProfiles()
        {
            if (_regraprofiles == null)
            {
                _regraprofiles = new AcessoRegraProfilesList(base.Database);
                // Loads the rule profiles whose time-profile reference equals this ID. CanDelete
                // relies on this list.
                _regraprofiles.SelectRowByTimeProfile(this.ID);
            }
            return _regraprofiles;
        }
        public AcessoRegraTimeList Times
        {
            get
            {
                return GetTimes();
            }
        }
        private AcessoRegraTimeList GetTimes()
        {
            if (_Times == null)
            {
                _Times = new AcessoRegraTimeList(base.Database);
                // Loads the time entries that VerificaHorarioFuncionamento checks.
                _Times.SelectRowByProfile(this.ID);
            }
            return _Times;
        }

        public AcessoRegraTimeProfile Clone()
        {
            return (AcessoRegraTimeProfile)this.MemberwiseClone();
        }


        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return QuabeLor.Strings.MioResources.Tem_de_preencher_o_nome;
                case Errors.NomeExiste:
                    return QuabeLor.Strings.MioResources.O_nome_ja_existe;
                case Errors.PerfilExiste:
                    return "Este horário não pode ser apagado porque está associado a um perfil.";
            }
            // Errors.none returns an empty message.
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError)
            {
                // An empty name is rejected before the uniqueness query runs.
                if (this.Nome.Length == 0)
                    Error = Errors.NomeNull;
            }
            if (NoError)
            {
                if (this.NomeExiste())
                    Error = Errors.NomeExiste;
            }
            return NoError;
        }
        private bool NomeExiste()
        {
            // Loads every profile with the application-wide database. The name compare is exact
            // and case-sensitive, and this record's own ID is skipped.
            AcessoRegraTimeProfileList pl = new AcessoRegraTimeProfileList(Sige3AppBase.Database);
            pl.SelectAll();
            for (int i = 0; i < pl.Count; i++)
            {
                // se encontrar nome igual e o ID não for of próprio!!!
                if (pl[i].Nome == Nome && pl[i].ID != this.ID)
                    return true;
            }
            return false;
        }

        public override bool CanDelete()
        {
            this.Error = Errors.none;
            if (NoError)
            {
                // Any referencing rule profile blocks deletion. The list is cached, so it reflects
                // the first read.
                if (this.RegraProfiles.Count > 0)
                    this.Error = Errors.PerfilExiste;
            }
            return this.NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoRegraTimeProfileList(base.Database);
        }

        public static AcessoRegraTimeProfile GetByID(Sige3Database db, long ID)
        {
            AcessoRegraTimeProfile s = new AcessoRegraTimeProfile(db);
            if (!s.Select(ID))
                return null;
            return s;
        }

        internal bool VerificaHorarioFuncionamento(DateTime dt)
        {
            return this.VerificaHorarioFuncionamento(dt, null);
        }
        /// <summary>
        /// True as soon as any time entry accepts dt for the user, who may be null. A profile with
        /// no entries always gives false.
        /// </summary>
        internal bool VerificaHorarioFuncionamento(DateTime dt, Utilizador ut)
        {
            foreach (AcessoRegraTime time in this.Times)
            {
                if (time.VerificaHorario(dt, ut))
                {
                    return true;
                }
            }
            return false;
        }
        internal static long GetDefault()
        {
            // Returns the ID of the first profile in SelectAll order. Only when none exist does it
            // create the Total profile.
            AcessoRegraTimeProfileList perfis = new AcessoRegraTimeProfileList(Sige3AppBase.Database);
            perfis.SelectAll();
            if (perfis.Count == 0)
            {
                AcessoRegraTimeProfile p = CreateTotal();
                return p.ID;
            }
            return perfis[0].ID;
        }

        private static AcessoRegraTimeProfile CreateTotal()
        {
            AcessoRegraTimeProfile f = new AcessoRegraTimeProfile(Sige3AppBase.Database);
            f.Nome = QuabeLor.Strings.MioResources.Total;
            // The profile is inserted first so its ID can be stored in the time entry below.
            f.Insert();

            AcessoRegraTime t = new AcessoRegraTime(Sige3AppBase.Database);
            // AllDay, every Dow flag, Feriados and Ferias are all set, so the single entry covers
            // every case these flags express.
            t.AllDay = true;
            t.DowDom = true;
            t.DowSab = true;
            t.DowSex = true;
            t.DowQui = true;
            t.DowQua = true;
            t.DowTer = true;
            t.DowSeg = true;
            t.Feriados = true;
            t.Ferias = true;
            t.refAcessoTimeProfile = f.ID;
            t.Insert();
            return f;

        }

        public long TerminalID
        {
            get
            {
                // Offset by one from the database ID. For example, profile ID 4 gives terminal ID
                // 5.
                return ID + 1;
            }
        }

        public override bool Delete()
        {
            // A refused check leaves the row unchanged and leaves Error set to PerfilExiste.
            if(!CanDelete())
                return false;
            this.deleted = Deleteds.Deleted;
            return base.Delete();
        }

        protected override bool CarregarObjetoBD()
        {
            try
            {
                // Keeps a fresh copy read by ID. A missing row yields null but still returns true.
                this.acessoRegraTimeProfileDB = AcessoRegraTimeProfile.GetByID(Sige3AppBase.Database, this.ID);
                return true;
            }
            catch (Exception e) { MioApplicationBase.Log("AcessoRegraTimeProfile | CarregarObjetoBD | " + e.Message); }
            return false;
        }
        protected override bool RegistarBiometria()
        {
            try
            {
                // Uses the copy from CarregarObjetoBD. If that has not run first, the copy is
                // null.
                RegistoTerminalTransferHelper.LogCreateOrUpdate(this.acessoRegraTimeProfileDB, this);
                return true;
            }
            catch (Exception e) { MioApplicationBase.Log("AcessoRegraTimeProfile | RegistarBiometria | " + e.Message); }
            return false;
        }
        private AcessoRegraTimeProfile acessoRegraTimeProfileDB;
    }
    public class AcessoRegraTimeProfileList : tblAcessoRegraTimeProfileList<AcessoRegraTimeProfile>
    {
        public AcessoRegraTimeProfileList(Sige3Database db)
            : base(db)
        {
        }

        public AcessoRegraTimeProfileList Clone()
        {
            // Shallow copy that shares the items with the original list.
            return (AcessoRegraTimeProfileList)this.MemberwiseClone();
        }

        protected override AcessoRegraTimeProfile CreateItem(Sige3Database database)
        {
            return new AcessoRegraTimeProfile(database);
        }

        public static AcessoRegraTimeProfileList SelectAll(Sige3Database db)
        {
            AcessoRegraTimeProfileList perfis = new AcessoRegraTimeProfileList(db);
            perfis.SelectAll();
            return perfis;
        }
        public static AcessoRegraTimeProfileList GetByTerminal(long terminalID)
        {
            AcessoRegraTimeProfileList perfis = new AcessoRegraTimeProfileList(Sige3AppBase.Database);
            perfis.SelectRowByTerminal(terminalID);
            return perfis;
        }

        /// <summary>
        /// Returns the profiles changed for a terminal, passing the terminal ID, the start date and
        /// the limit date to SelectRowByTerminalUpdates in that order.
        /// </summary>
        internal static AcessoRegraTimeProfileList GetUpdates(Sige3Database sige3Database, DateTime data, long TerminalID, DateTime datalimite)
        {
            AcessoRegraTimeProfileList al = new AcessoRegraTimeProfileList(sige3Database);
            al.SelectRowByTerminalUpdates(TerminalID, data, datalimite);
            return al;
        }
    }
}
