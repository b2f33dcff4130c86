/*
 * Business entity over the tblPICarta record, adding defaults, validation, lookup by ID and its
 * list type. It is displayed by Nome. CanUpdate fills Error so that ErrorMsg can report why a save
 * was refused.
 */
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.PreInscricoes
{
    public class PICarta : tblPICarta
    {
        /// <summary>
        /// New records start not deleted, stamped with the current time, with USR and PC set to 0.
        /// </summary>
        public PICarta(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public PICarta Clone()
        {
            // Shallow copy: fields are copied and referenced objects are shared.
            return (PICarta)MemberwiseClone();
        }

        /// <summary>
        /// Identity is the database ID only; null is never equal.
        /// </summary>
        public bool Equals(PICarta PICarta)
        {
            if (PICarta == null) return false;
            return (PICarta.ID == this.ID);
        }

        public PICarta.Errors Error;
        public enum Errors
        {
            none
           ,NomeNull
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
                    return QuabeLor.Strings.MioResources.O_nome_nao_pode_ser_vazio;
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
            // A null or empty Nome blocks the update with NomeNull.
            if (NoError && string.IsNullOrEmpty(Nome)) Error = Errors.NomeNull;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public static PICarta GetByID(Sige3Database db, long ID)
        {
            PICarta PICarta = new PICarta(db);
            // Returns null when no record with that ID is selected.
            if (!PICarta.Select(ID)) return null;
            return PICarta;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new PICartaList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return Nome;
            }
        }
    }
}
