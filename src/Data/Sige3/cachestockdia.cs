/*
 * Maps one table row holding a refProduto reference, a Stock amount and a Dia date onto an object
 * that the DBEntityBase machinery can load and save. FillProperties, FillTypes and the two
 * FillParameters methods build parallel lists that must stay aligned by index. InitFromReader
 * reads a result row by fixed column ordinal, in its own and different order. The key is sent only
 * on update, as the last parameter.
 */
namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public abstract class cacheStockDia : DBEntityBase<Sige3Database>
    {
        /// <summary>
        /// _ID stays 0 until InitFromReader or the ID setter assigns it, and FillParametersUpdate
        /// sends it last.
        /// </summary>
        private long _ID;
        private Deleteds _deleted;
        private DateTime _UPD;
        private long _USR;
        private long _PC;
        private long _refProduto;
        private double _Stock;
        private DateTime _Dia;

        public cacheStockDia(Sige3Database Database) : base(Database)
        {
            this._ID = 0L;
            this._deleted = Deleteds.NotDeleted;
            // 0x708 is the year 1800, so UPD and Dia hold 1800-01-01 until a reader row or a
            // setter replaces them.
            this._UPD = new DateTime(0x708, 1, 1);
            this._USR = 0L;
            this._PC = 0L;
            this._refProduto = 0L;
            this._Stock = 0.0;
            this._Dia = new DateTime(0x708, 1, 1);
        }

        protected override void FillParametersInsert(List<object> Parameters)
        {
            // The order here must match FillProperties and FillTypes index by index: deleted, Dia,
            // PC, refProduto, Stock, USR. PC and USR come from the database object at call time,
            // not from _PC and _USR, so values set on those properties are not written.
            Parameters.Add(this.deleted);
            // Dia goes through GetValidDateTime rather than being added raw, and UPD is never sent
            // on any write.
            Parameters.Add(base.GetValidDateTime(this._Dia));
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._refProduto);
            Parameters.Add(this._Stock);
            Parameters.Add(base.Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(this.deleted);
            Parameters.Add(base.GetValidDateTime(this._Dia));
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._refProduto);
            Parameters.Add(this._Stock);
            Parameters.Add(base.Database.GetUSR());
            // The update list carries the same six values as the insert list, with ID appended as
            // a seventh item, so the update procedure takes the key last.
            Parameters.Add(this.ID);
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Dia");
            propriedades.Add("PC");
            propriedades.Add("refProduto");
            propriedades.Add("Stock");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            // int is the type for the deleted column, matching how deleted is cast to and from
            // Deleteds.
            tipos.Add(typeof(int));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(double));
            tipos.Add(typeof(long));
        }

        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Ordinals 0 to 7 cover eight columns, including ID at 2 and UPD at 6, which never
            // appear in the parameter lists. Reordering the query's columns breaks this mapping.
            // deleted is read as an int and cast, so a number with no matching name still becomes
            // a Deleteds value rather than an error.
            this._deleted = (Deleteds) dr.GetInt32(0);
            this._Dia = dr.GetDateTime(1);
            this._ID = dr.GetInt64(2);
            this._PC = dr.GetInt64(3);
            this._refProduto = dr.GetInt64(4);
            this._Stock = dr.GetDouble(5);
            this._UPD = dr.GetDateTime(6);
            this._USR = dr.GetInt64(7);
            return true;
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

        public virtual double Stock
        {
            get
            {
                return this._Stock;
            }
            set
            {
                this._Stock = value;
            }
        }

        public virtual DateTime Dia
        {
            get
            {
                return this._Dia;
            }
            set
            {
                this._Dia = value;
            }
        }
    }
}
