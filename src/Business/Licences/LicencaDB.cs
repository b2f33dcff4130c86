/*
 * Represents the licence record holding the installation's name and SYSID, which Licenca reads and
 * writes through its static properties. New rows get default audit fields, and no validation error
 * is ever reported, so updates and deletes are always allowed.
 */
using MV = QuabeLor.Sige3.Business;
using MD = QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Licences
{
    class LicencaDB : QuabeLor.Data.Sige3.corLicenca
    {

        public LicencaDB(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }


        /// <summary>
        /// Shallow copy: reference-type fields are shared with the original.
        /// </summary>
        public new LicencaDB Clone()
        {
            return (LicencaDB)MemberwiseClone();
        }


        public bool Equals(LicencaDB obj)
        {
            if (obj == null) return false;
            return obj.ID == ID;
        }

        /// <summary>
        /// Errors has only none, so NoError is always true and ErrorMsg always returns an empty
        /// string.
        /// </summary>
        public Errors Error;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
        }

        public enum Errors
        {
            none = 0
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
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




        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new LicencaList(Database);
        }

        public override string DisplayName
        {
            get
            {
                // Named by its Nome, the same value Licenca.Nome exposes.
                return Nome;
            }
        }

    }
}
