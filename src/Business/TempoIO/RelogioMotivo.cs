/*
 * Wraps a tblRelogioMotivo row as a business entity. The constructor stamps the audit fields, Tipo
 * exposes the stored int as a FaltaTipos value, and GetByID loads one row through the
 * application-wide database. Validation has a single error value, none, and both CanUpdate and
 * CanDelete reset Error and report success. GetListInstance pairs the entity with
 * RelogioMotivoList, which builds these items.
 */
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.TempoIO
{
    public class RelogioMotivo : QuabeLor.Data.Sige3.tblRelogioMotivo
    {
        public RelogioMotivo(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            // Defaults for a new row: not deleted, stamped with the current time, and user and PC
            // set to zero.
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        #region PROPERTIES
        /// <summary>
        /// Casts the stored int both ways with no range check, so an int that matches no FaltaTipos
        /// member still round-trips unchanged.
        /// </summary>
        public FaltaTipos Tipo
        {
            get
            {
                return (FaltaTipos)base.Tipo;
            }
            set
            {
                base.Tipo = (int)value;
            }
        }

        public int TipoAsInt
        {
            get
            {
                return base.Tipo;
            }
            set
            {
                base.Tipo = value;
            }
        }

        /// <summary>
        /// Enum ToString gives the member name, or the number itself when the stored int matches no
        /// member.
        /// </summary>
        public string TipoAsStr
        {
            get
            {
                return Tipo.ToString();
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
        /// <summary>
        /// Always succeeds: Error is reset to none and nothing else is checked.
        /// </summary>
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
        public static RelogioMotivo GetByID(long ID)
        {
            var l = new RelogioMotivo(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            if (l.Select(ID))
                return l;
            return null;
        }
        #endregion

        #region INSTANCE METHODS

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new RelogioMotivoList(this.Database);
        }

        #endregion

        #region PROPERTIES

        public override string DisplayName
        {
            get
            {
                return Nome;
            }
        }

        #endregion
    }
}
