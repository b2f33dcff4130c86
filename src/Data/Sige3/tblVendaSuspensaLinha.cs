/*
 * Maps one line of a tblVendaSuspensa: a refProduto and Quant tied to its parent through
 * refVendaSuspensa, along with a refMenuAgenda. It also loads all lines for one parent. The entity
 * reads nine ordinals and writes seven values, both in alphabetical column order, with ID appended
 * only on update. PC and USR are taken from the database object at save time, and UPD is read but
 * not sent. Detail and document rows point back to a line through their refVendaSuspensaLinha
 * field.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    

    [Serializable]
    public abstract class tblVendaSuspensaLinha : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private Int64 _refVendaSuspensa = 0;
		private Int64 _refProduto = 0;
		/// <summary>
		/// Quant is a Double, so fractional quantities pass through unchanged in both directions.
		/// </summary>
		private Double _Quant = 0;
		/// <summary>
		/// Declared last, yet placed between Quant and refProduto in every positional list, since
		/// those lists follow alphabetical names rather than declaration order.
		/// </summary>
		private Int64 _refMenuAgenda = 0;
        

        public tblVendaSuspensaLinha(Sige3Database Database) : base(Database)
        {
        }


        public override Int64 ID
        {
            get { return this._ID; }
            set { _ID = value;  }
        }

        public virtual DateTime UPD
        {
            get { return this._UPD; }
            set { _UPD = value;  }
        }

        public virtual Int64 USR
        {
            get { return this._USR; }
            set { _USR = value;  }
        }

        public virtual Int64 PC
        {
            get { return this._PC; }
            set { _PC = value;  }
        }

        public override Deleteds deleted
        {
            get { return this._deleted; }
            set { _deleted = value;  }
        }

        public virtual Int64 refVendaSuspensa
        {
            get { return this._refVendaSuspensa; }
            set { _refVendaSuspensa = value;  }
        }

        public virtual Int64 refProduto
        {
            get { return this._refProduto; }
            set { _refProduto = value;  }
        }

        public virtual Double Quant
        {
            get { return this._Quant; }
            set { _Quant = value;  }
        }


        public virtual Int64 refMenuAgenda
        {
            get { return this._refMenuAgenda; }
            set { _refMenuAgenda = value; }
        }


        

        protected override void FillParametersInsert(List<Object> Parameters) 
        {
            // deleted goes out as Int32, followed by Database.GetPC() in place of _PC; USR
            // likewise comes from Database.GetUSR(), not from _USR.
            Parameters.Add((Int32) deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(this._Quant);
            // refMenuAgenda is sent raw, without SetReference, so a 0 goes out as 0.
            Parameters.Add(this._refMenuAgenda);
            Parameters.Add(this._refProduto);
            Parameters.Add(this._refVendaSuspensa);
            Parameters.Add(Database.GetUSR());
        }


        protected override void FillParametersUpdate(List<Object> Parameters) 
        {
            Parameters.Add((Int32) deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(this._Quant);
            Parameters.Add(this._refMenuAgenda);
            Parameters.Add(this._refProduto);
            Parameters.Add(this._refVendaSuspensa);
            Parameters.Add(Database.GetUSR());
            // ID is appended last and only in the update list.
            Parameters.Add(this.ID);
        }
        

        protected override bool InitFromReader(IMioDataReader dr) 
        {
			// Ordinals: deleted 0, ID 1, PC 2, Quant 3, refMenuAgenda 4, refProduto 5,
			// refVendaSuspensa 6, UPD 7, USR 8.
			this._deleted = (Deleteds) dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._PC = dr.GetInt64(2);
            this._Quant = dr.GetDouble(3);
            this._refMenuAgenda = dr.GetInt64(4);
            this._refProduto = dr.GetInt64(5);
            this._refVendaSuspensa = dr.GetInt64(6);
            this._UPD = dr.GetDateTime(7);
            this._USR = dr.GetInt64(8);
            return true;
        }

        protected override void FillProperties(List<String> propriedades)
        {
            // Seven names pair by index with FillTypes: deleted with Int32, Quant with Double, and
            // the rest with Int64.
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("Quant");
            propriedades.Add("refMenuAgenda");
            propriedades.Add("refProduto");
            propriedades.Add("refVendaSuspensa");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Double));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }
    }

    

    [Serializable]
    public abstract class tblVendaSuspensaLinhaList<T> : DBEntityListBase<T, Sige3Database> where T : tblVendaSuspensaLinha
    {
        public tblVendaSuspensaLinhaList(Sige3Database Database) : base(Database)
        {
        }


         public void SelectRowByVendaSuspensa(Int64 Vendaid)
         {
             // Vendaid is the only argument, and its Int64 type matches refVendaSuspensa.
             LoadFromSP("tblVendaSuspensaLinha_clist_SelectRowByVendaSuspensa", Vendaid);
         }

    }


    
}
