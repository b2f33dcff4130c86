/*
 * Maps a tblVendaSuspensaLinhaDocumento row, which links one line through refVendaSuspensaLinha to
 * a refDocumento with its own refProduto and Quant, and loads all such rows for one line. Nine
 * columns are read by ordinal and seven values are written. Both the parameter lists and
 * FillProperties/FillTypes follow alphabetical column names. On save, PC and USR are replaced with
 * the database object's current values, UPD is never sent, and ID is appended only to the update
 * list.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    

    [Serializable]
    public abstract class tblVendaSuspensaLinhaDocumento : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private Int64 _refVendaSuspensaLinha = 0;
		private Int64 _refDocumento = 0;
		/// <summary>
		/// Quant is a Double, so fractional quantities are kept as read and sent back unchanged.
		/// </summary>
		private Double _Quant = 0;
		private Int64 _refProduto = 0;
        

        public tblVendaSuspensaLinhaDocumento(Sige3Database Database) : base(Database)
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

        public virtual Int64 refVendaSuspensaLinha
        {
            get { return this._refVendaSuspensaLinha; }
            set { _refVendaSuspensaLinha = value;  }
        }

        public virtual Int64 refDocumento
        {
            get { return this._refDocumento; }
            set { _refDocumento = value;  }
        }

        public virtual Double Quant
        {
            get { return this._Quant; }
            set { _Quant = value;  }
        }

        public virtual Int64 refProduto
        {
            get { return this._refProduto; }
            set { _refProduto = value;  }
        }

        

        protected override void FillParametersInsert(List<Object> Parameters) 
        {
            // deleted goes out as Int32, followed by Database.GetPC() instead of _PC; USR at the
            // end likewise comes from Database.GetUSR().
            Parameters.Add((Int32) deleted);
            Parameters.Add(Database.GetPC());
            // Quant comes third, before the three references, because the list is ordered by name:
            // Quant, refDocumento, refProduto, refVendaSuspensaLinha.
            Parameters.Add(this._Quant);
            Parameters.Add(this._refDocumento);
            Parameters.Add(this._refProduto);
            Parameters.Add(this._refVendaSuspensaLinha);
            Parameters.Add(Database.GetUSR());
        }


        protected override void FillParametersUpdate(List<Object> Parameters) 
        {
            Parameters.Add((Int32) deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(this._Quant);
            Parameters.Add(this._refDocumento);
            Parameters.Add(this._refProduto);
            Parameters.Add(this._refVendaSuspensaLinha);
            Parameters.Add(Database.GetUSR());
            // ID is appended last and only in the update list.
            Parameters.Add(this.ID);
        }
        

        protected override bool InitFromReader(IMioDataReader dr) 
        {
			// Ordinals: deleted 0, ID 1, PC 2, Quant 3, refDocumento 4, refProduto 5,
			// refVendaSuspensaLinha 6, UPD 7, USR 8.
			this._deleted = (Deleteds) dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._PC = dr.GetInt64(2);
            this._Quant = dr.GetDouble(3);
            this._refDocumento = dr.GetInt64(4);
            this._refProduto = dr.GetInt64(5);
            this._refVendaSuspensaLinha = dr.GetInt64(6);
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
            propriedades.Add("refDocumento");
            propriedades.Add("refProduto");
            propriedades.Add("refVendaSuspensaLinha");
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
    public abstract class tblVendaSuspensaLinhaDocumentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblVendaSuspensaLinhaDocumento
    {
        public tblVendaSuspensaLinhaDocumentoList(Sige3Database Database) : base(Database)
        {
        }


         public void SelectRowByVendaSuspensaLinha(Int64 linhaid)
         {
             // linhaid is the only argument, and its type matches refVendaSuspensaLinha.
             LoadFromSP("tblVendaSuspensaLinhaDocumento_clist_SelectRowByVendaSuspensaLinha", linhaid);
         }

    }


    
}
