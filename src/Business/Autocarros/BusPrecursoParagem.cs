/*
 * Represents one row linking a BusPrecurso to a BusParagem and fills in the standard entity hooks.
 * It defines no validation rule, so CanUpdate and CanDelete always succeed and ErrorMsg always
 * returns an empty string.
 */
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Autocarros
{
    public class BusPrecursoParagem : tblBusPrecursoParagem
    {
        public enum Errors
        {
            none
        }

        public Errors Error;

        /// <summary>
        /// New rows start not deleted, stamped with the current time, with the user and PC fields
        /// at zero.
        /// </summary>
        public BusPrecursoParagem(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;            
        }

        

        public new BusPrecursoParagem Clone()
        {
            return (BusPrecursoParagem)this.MemberwiseClone();
        }

        /// <summary>
        /// Equality is by ID only.
        /// </summary>
        public bool Equals(BusPrecursoParagem item)
        {
            if (item == null) return false;
            return (item.ID == ID);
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
            get { return (Error == BusPrecursoParagem.Errors.none); }
        }
        public override bool CanUpdate()
        {
            Error = BusPrecursoParagem.Errors.none;
            return NoError;
        }
        public override bool CanDelete()
        {
            Error = BusPrecursoParagem.Errors.none;
            
            return NoError;
        }

        /// <summary>
        /// Returns a new list bound to the same database as this row.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new BusPrecursoParagemList(this.Database);
        }
        

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
}
}
