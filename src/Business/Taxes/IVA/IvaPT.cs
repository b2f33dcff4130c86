/*
 * A record for the tblIvaPT table with a code and a description. It follows the same entity
 * pattern as Iva: defaults in the constructor, checks that set Error, and a list type for bulk
 * access.
 */
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;


namespace QuabeLor.Business.Taxes.IVA
{
    public class IvaPT : tblIvaPT
    {
        public Errors Error = Errors.none;

        /// <summary>
        /// New records start not deleted, with an empty code and description.
        /// </summary>
        public IvaPT(Sige3Database db) : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.Descricao = "";
            this.Codigo = "";
        }
        public IvaPT Clone() { return (IvaPT)this.MemberwiseClone(); }
        /// <summary>
        /// Equality is by ID only; null is never equal.
        /// </summary>
        public bool Equals(IvaPT iva)
        {
            if (iva == null) return false;
            else return (iva.ID == this.ID);
        }
        public override string ErrorMsg() { return ErrorMsg(Error); }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default: return "";
            }
        }
        public override bool NoError { get { return Error == Errors.none; } }
        /// <summary>
        /// The update and delete checks only clear Error, so both always report no error.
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

        //---------
        // STORED
        //---------
        public IvaPT GetByID(Sige3Database db, long ID)
        {
            IvaPT ret = new IvaPT(db);
            if (ret.Select(ID)) return ret;
            else return null;
        }

        public override IDBEntityListBase GetListInstance()
        {
            // The list type lives in the QuabeLor.Business.Taxes.Iva namespace, not in the IVA
            // namespace of this class.
            return new QuabeLor.Business.Taxes.Iva.IvaPTList(this.Database);
        }

        public enum Errors : int
        {
            none = 0,
            NomeNull = 1,
            TaxaOutOfRange = 2,
            ProdutosNotNull = 3
        }

        public override string DisplayName
        {
            get { return this.Descricao; }
        }
    }
}
