/*
 * Maps one row linking a product to a cost centre with a PercentagemValor share, plus the shared
 * audit fields. The base class takes the insert and update values from the FillParameters
 * overrides, the column names from FillProperties and the types from FillTypes, and reloads the
 * object through InitFromReader. These lists line up position by position, and only the update
 * list adds ID at the end.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Abstract, so it is used through derived types. tblCentroCustoProdutosList&lt;T&gt; requires
    /// T to derive from it.
    /// </summary>
    [Serializable]
    public abstract class tblCentroCustoProdutos : DBEntityBase<Sige3Database>
    {
        private long _ID = 0L;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(0x708, 1, 1);
        private long _USR = 0L;
        private long _PC = 0L;
        private long _refProduto = 0L;
        private long _refCentroCusto = 0L;
        /// <summary>
        /// A double with no range check here. Any value set is sent as is.
        /// </summary>
        private double _PercentagemValor = 0.0;

        public tblCentroCustoProdutos(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// Values go in the order deleted, PC, PercentagemValor, refCentroCusto, refProduto, USR.
        /// PC and USR come from the Database object at save time.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(base.Database.GetPC());
            // PercentagemValor is sent unchanged, matching typeof(double) in FillTypes.
            Parameters.Add(this._PercentagemValor);
            // Of the two references, only refCentroCusto passes through base.SetReference.
            // refProduto on the next line is added as the bare long.
            Parameters.Add(base.SetReference(this._refCentroCusto));
            Parameters.Add(this._refProduto);
            Parameters.Add(base.Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._PercentagemValor);
            Parameters.Add(base.SetReference(this._refCentroCusto));
            Parameters.Add(this._refProduto);
            Parameters.Add(base.Database.GetUSR());
            // ID goes last, after the same six values as the insert.
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads by ordinal: deleted, ID, PC, PercentagemValor, refCentroCusto, refProduto, UPD and
        /// USR must sit in columns 0 to 7. The method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._deleted = (Deleteds) dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._PC = dr.GetInt64(2);
            // PercentagemValor is column 3 and is read as a double.
            this._PercentagemValor = dr.GetDouble(3);
            this._refCentroCusto = dr.GetInt64(4);
            this._refProduto = dr.GetInt64(5);
            this._UPD = dr.GetDateTime(6);
            this._USR = dr.GetInt64(7);
            return true;
        }

        public override Deleteds deleted
        {
            get
            {
                return this._deleted;
            }
            set
            {
                this._deleted = value;
            }
        }

        public override long ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }

        /// <summary>
        /// Six names matching the parameter positions. ID and UPD are not listed.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("PercentagemValor");
            propriedades.Add("refCentroCusto");
            propriedades.Add("refProduto");
            propriedades.Add("USR");
        }

        /// <summary>
        /// The types are int, long, double, long, long, long, one for each name above.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(double));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

        public virtual long PC
        {
            get
            {
                return this._PC;
            }
            set
            {
                this._PC = value;
            }
        }

        /// <summary>
        /// Holds the percentage share as a double. The value written is exactly what was set.
        /// </summary>
        public virtual double PercentagemValor
        {
            get
            {
                return this._PercentagemValor;
            }
            set
            {
                this._PercentagemValor = value;
            }
        }

        public virtual long refCentroCusto
        {
            get
            {
                return this._refCentroCusto;
            }
            set
            {
                this._refCentroCusto = value;
            }
        }

        public virtual long refProduto
        {
            get
            {
                return this._refProduto;
            }
            set
            {
                this._refProduto = value;
            }
        }

        public virtual DateTime UPD
        {
            get
            {
                return this._UPD;
            }
            set
            {
                this._UPD = value;
            }
        }

        public virtual long USR
        {
            get
            {
                return this._USR;
            }
            set
            {
                this._USR = value;
            }
        }
    }
}
