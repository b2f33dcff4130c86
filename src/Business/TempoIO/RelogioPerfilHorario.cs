/*
 * Business wrapper for a tblRelogioPerfilHorario row that links to a RelogioTurno through
 * refRelogioTurno. The constructor stamps the audit fields, Turno lazily loads and caches the
 * linked turno, and TurnoNome reads its name without throwing when the turno is missing.
 * Validation accepts everything. GetByID loads one row through the application-wide database, and
 * GetListInstance pairs the entity with RelogioPerfilHorarioList.
 */
namespace QuabeLor.Business.TempoIO
{
    public class RelogioPerfilHorario : QuabeLor.Data.Sige3.tblRelogioPerfilHorario
    {
        /// <summary>
        /// Cache for Turno. It is filled on the first successful load, and nothing in this class
        /// resets it afterwards.
        /// </summary>
        private RelogioTurno _Turno;
        public RelogioPerfilHorario(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        #region PROPERTIES
        public RelogioTurno Turno
        {
            get
            {
                // A null lookup result is not cached, so a missing turno is looked up again on
                // every access.
                if (this._Turno != null)
                    return this._Turno;
                else
                {
                    // Loads through the application-wide database, not this.Database.
                    _Turno = RelogioTurno.GetByID(QuabeLor.Sige3.Business.Sige3AppBase.Database, refRelogioTurno);
                    return _Turno;
                }
            }
        }
        public string TurnoNome
        {
            get
            {
                // An empty string stands for no turno, so callers need no null check.
                if (Turno != null)
                    return Turno.Nome;
                else return "";
            }
        }
        #endregion

        #region BASIC CONTROLS

        #region VALIDATION

        public enum Errors
        {
            none = 0,
        }
        public Errors Error;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
            }
            return "";
        }

        public override bool NoError
        {
            get
            {
                return this.Error == Errors.none;
            }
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
        #endregion

        #endregion

        #region STATIC SELECT
        public static RelogioPerfilHorario GetByID(long ID)
        {
            var l = new RelogioPerfilHorario(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            if (l.Select(ID))
                return l;
            return null;
        }
        #endregion

        #region INSTANCE METHODS

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new RelogioPerfilHorarioList(this.Database);
        }

        #endregion

        #region PROPERTIES

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        #endregion
    }
}
