/*
 * Maps one cacheStock row, a Stock amount per refProduto and refArmazem, to an entity that is read
 * from a data reader and turned into insert or update parameter lists. Reader ordinals,
 * FillProperties, FillTypes and both parameter builders all follow the column names in
 * alphabetical order, ignoring case, so a new column has to go into the same place in each. PC and
 * USR are sent from the database object's current values rather than the fields, and UPD is only
 * ever read.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{


    [Serializable]
    public abstract class cacheStock : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        private Int64 _refProduto = 0;
        /// <summary>
        /// Stock is a Double, so fractional amounts are kept as read, with no rounding here.
        /// </summary>
        private Double _Stock = 0;
        private Int64 _refArmazem = 0;

        public cacheStock(Sige3Database Database) : base(Database)
        {
        }


        public override Int64 ID
        {
            get { return this._ID; }
            set { _ID = value; }
        }

        public override Deleteds deleted
        {
            get { return this._deleted; }
            set { _deleted = value; }
        }

        public virtual DateTime UPD
        {
            get { return this._UPD; }
            set { _UPD = value; }
        }

        public virtual Int64 USR
        {
            get { return this._USR; }
            set { _USR = value; }
        }

        public virtual Int64 PC
        {
            get { return this._PC; }
            set { _PC = value; }
        }

        public virtual Int64 refProduto
        {
            get { return this._refProduto; }
            set { _refProduto = value; }
        }

        public virtual Double Stock
        {
            get { return this._Stock; }
            set { _Stock = value; }
        }

        public virtual Int64 refArmazem
        {
            get { return this._refArmazem; }
            set { _refArmazem = value; }
        }



        protected override void FillParametersInsert(List<Object> Parameters)
        {
            // deleted goes out as its Int32 value, and InitFromReader casts the same Int32 back to
            // Deleteds.
            Parameters.Add((Int32)deleted);
            // The current Database.GetPC() is sent in place of _PC, and GetUSR() in place of _USR
            // below, so PC and USR values loaded from a row are replaced on save.
            Parameters.Add(Database.GetPC());
            Parameters.Add(this._refArmazem);
            Parameters.Add(this._refProduto);
            Parameters.Add(this._Stock);
            Parameters.Add(Database.GetUSR());
        }


        protected override void FillParametersUpdate(List<Object> Parameters)
        {
            Parameters.Add((Int32)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(this._refArmazem);
            Parameters.Add(this._refProduto);
            Parameters.Add(this._Stock);
            Parameters.Add(Database.GetUSR());
            // ID is appended last and appears only in the update list, not in the insert list.
            Parameters.Add(this.ID);
        }


        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Ordinals: deleted 0, ID 1, PC 2, refArmazem 3, refProduto 4, Stock 5, UPD 6, USR 7.
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._PC = dr.GetInt64(2);
            this._refArmazem = dr.GetInt64(3);
            this._refProduto = dr.GetInt64(4);
            this._Stock = dr.GetDouble(5);
            this._UPD = dr.GetDateTime(6);
            this._USR = dr.GetInt64(7);
            return true;
        }

        protected override void FillProperties(List<String> propriedades)
        {
            // Names pair by index with FillTypes, so deleted goes with Int32 and Stock with
            // Double; ID and UPD are left out of both lists.
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refArmazem");
            propriedades.Add("refProduto");
            propriedades.Add("Stock");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Double));
            tipos.Add(typeof(Int64));
        }
    }



}
