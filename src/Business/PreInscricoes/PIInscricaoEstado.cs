/*
 * Business entity over the tblPIInscricaoEstado record, with the standard defaults, identity by ID
 * and lookup by ID. Its only error code is none, so CanUpdate and CanDelete always succeed and
 * ErrorMsg always returns an empty string.
 */
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.PreInscricoes
{
    public class PIInscricaoEstado : tblPIInscricaoEstado
    {
        /// <summary>
        /// New records start not deleted, stamped with the current time, with USR and PC set to 0.
        /// </summary>
        public PIInscricaoEstado(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Shallow copy of the record.
        /// </summary>
        public PIInscricaoEstado Clone()
        {
            return (PIInscricaoEstado)MemberwiseClone();
        }

        /// <summary>
        /// Equality is by database ID; null is never equal.
        /// </summary>
        public bool Equals(PIInscricaoEstado PIInscricaoEstado)
        {
            if (PIInscricaoEstado == null) return false;
            return (PIInscricaoEstado.ID == this.ID);
        }

        public PIInscricaoEstado.Errors Error;
        public enum Errors
        {
            none
           
        }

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
                return (this.Error == Errors.none);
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

        public static PIInscricaoEstado GetByID(Sige3Database db, long ID)
        {
            PIInscricaoEstado PIInscricaoEstado = new PIInscricaoEstado(db);
            // Returns null when no record matches the ID.
            if (!PIInscricaoEstado.Select(ID)) return null;
            return PIInscricaoEstado;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new PIInscricaoEstadoList(Database);
        }

        /// <summary>
        /// Displayed with an empty name.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
    }
}
