/*
 * Maps a tblVendaSuspensaLinhaDetalhes row, which attaches a refMenuComponente to one line through
 * refVendaSuspensaLinha, and loads all such rows for one line. Seven columns are read by ordinal
 * and five values are written, both in alphabetical column order, with ID appended only for
 * updates. PC and USR come from the database object when saving, and UPD is only read.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    

    [Serializable]
    public abstract class tblVendaSuspensaLinhaDetalhes : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private Int64 _refVendaSuspensaLinha = 0;
		private Int64 _refMenuComponente = 0;
        

        public tblVendaSuspensaLinhaDetalhes(Sige3Database Database) : base(Database)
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

        public virtual Int64 refMenuComponente
        {
            get { return this._refMenuComponente; }
            set { _refMenuComponente = value;  }
        }

        

        protected override void FillParametersInsert(List<Object> Parameters) 
        {
            // The current Database.GetPC() and GetUSR() are sent in place of _PC and _USR, so
            // loaded values for those two fields are replaced on save.
            Parameters.Add((Int32) deleted);
            Parameters.Add(Database.GetPC());
            // Both references go out as raw Int64 values with no SetReference step, and the row
            // sends no date at all.
            Parameters.Add(this._refMenuComponente);
            Parameters.Add(this._refVendaSuspensaLinha);
            Parameters.Add(Database.GetUSR());
        }


        protected override void FillParametersUpdate(List<Object> Parameters) 
        {
            Parameters.Add((Int32) deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(this._refMenuComponente);
            Parameters.Add(this._refVendaSuspensaLinha);
            Parameters.Add(Database.GetUSR());
            // ID is appended last and only for updates, giving six values against the insert's
            // five.
            Parameters.Add(this.ID);
        }
        

        protected override bool InitFromReader(IMioDataReader dr) 
        {
			// Ordinals: deleted 0, ID 1, PC 2, refMenuComponente 3, refVendaSuspensaLinha 4, UPD
			// 5, USR 6.
			this._deleted = (Deleteds) dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._PC = dr.GetInt64(2);
            this._refMenuComponente = dr.GetInt64(3);
            this._refVendaSuspensaLinha = dr.GetInt64(4);
            this._UPD = dr.GetDateTime(5);
            this._USR = dr.GetInt64(6);
            return true;
        }

        protected override void FillProperties(List<String> propriedades)
        {
            // Five names pair by index with FillTypes: deleted with Int32 and the other four with
            // Int64.
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refMenuComponente");
            propriedades.Add("refVendaSuspensaLinha");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }
    }

    

    [Serializable]
    public abstract class tblVendaSuspensaLinhaDetalhesList<T> : DBEntityListBase<T, Sige3Database> where T : tblVendaSuspensaLinhaDetalhes
    {
        public tblVendaSuspensaLinhaDetalhesList(Sige3Database Database) : base(Database)
        {
        }


         public void SelectRowByLinha(Int64 id)
         {
             // The only argument is id, a generic name, but its Int64 type matches
             // refVendaSuspensaLinha.
             LoadFromSP("tblVendaSuspensaLinhaDetalhes_clist_SelectRowByLinha", id);
         }

    }


    
}
