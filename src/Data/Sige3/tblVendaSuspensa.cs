/*
 * Maps a tblVendaSuspensa row, which carries NumeroMesa, Estado, Nome, DataHora, refUtilizador and
 * refRestauranteSala, and loads lists of such rows. Reading uses eleven ordinals in alphabetical
 * column order; saving sends nine values in the same order, with ID added last for updates. PC and
 * USR come from the database object at save time, and UPD is only read. Lines of this row are held
 * in tblVendaSuspensaLinha, which links back through its refVendaSuspensa field.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    

    [Serializable]
    public abstract class tblVendaSuspensa : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private Int32 _NumeroMesa = 0;
		private Int32 _Estado = 0;
		/// <summary>
		/// Nome starts empty rather than null, so a new object that was never loaded passes an
		/// empty string as its Nome parameter.
		/// </summary>
		private String _Nome = "";
		/// <summary>
		/// DataHora and UPD stay at 1 January 1800 until a row is read or a value is set.
		/// </summary>
		private DateTime _DataHora = new DateTime(1800,1,1);
		private Int64 _refUtilizador = 0;
		private Int64 _refRestauranteSala = 0;
        

        public tblVendaSuspensa(Sige3Database Database) : base(Database)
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

        public virtual Int32 NumeroMesa
        {
            get { return this._NumeroMesa; }
            set { _NumeroMesa = value;  }
        }

        public virtual Int32 Estado
        {
            get { return this._Estado; }
            set { _Estado = value;  }
        }

        public virtual String Nome
        {
            get { return this._Nome; }
            set { _Nome = value;  }
        }

        public virtual DateTime DataHora
        {
            get { return this._DataHora; }
            set { _DataHora = value;  }
        }

        public virtual Int64 refUtilizador
        {
            get { return this._refUtilizador; }
            set { _refUtilizador = value;  }
        }

        public virtual Int64 refRestauranteSala
        {
            get { return this._refRestauranteSala; }
            set { _refRestauranteSala = value;  }
        }

        

        protected override void FillParametersInsert(List<Object> Parameters) 
        {

            // DataHora alone passes through GetValidDateTime; Nome, NumeroMesa and the references
            // go out as stored.
            Parameters.Add(this.GetValidDateTime(this._DataHora));
            Parameters.Add((Int32) deleted);
            Parameters.Add(this._Estado);
            Parameters.Add(this._Nome);
            Parameters.Add(this._NumeroMesa);
            // The current Database.GetPC() and GetUSR() are sent instead of _PC and _USR, so
            // values loaded from the row are not written back.
            Parameters.Add(Database.GetPC());
            Parameters.Add(this._refRestauranteSala);
            Parameters.Add(this._refUtilizador);
            Parameters.Add(Database.GetUSR());
        }


        protected override void FillParametersUpdate(List<Object> Parameters) 
        {

            Parameters.Add(this.GetValidDateTime(this._DataHora));
            Parameters.Add((Int32) deleted);
            Parameters.Add(this._Estado);
            Parameters.Add(this._Nome);
            Parameters.Add(this._NumeroMesa);
            Parameters.Add(Database.GetPC());
            Parameters.Add(this._refRestauranteSala);
            Parameters.Add(this._refUtilizador);
            Parameters.Add(Database.GetUSR());
            // ID is appended last and only in the update list, giving ten values against the
            // insert's nine.
            Parameters.Add(this.ID);
        }
        

        protected override bool InitFromReader(IMioDataReader dr) 
        {
			// Ordinals follow the column names alphabetically: DataHora 0, deleted 1, Estado 2, ID
			// 3, Nome 4, NumeroMesa 5, PC 6, refRestauranteSala 7, refUtilizador 8, UPD 9, USR 10.
			this._DataHora = dr.GetDateTime(0);
            this._deleted = (Deleteds) dr.GetInt32(1);
            this._Estado = dr.GetInt32(2);
            this._ID = dr.GetInt64(3);
            this._Nome = dr.GetString(4);
            this._NumeroMesa = dr.GetInt32(5);
            this._PC = dr.GetInt64(6);
            this._refRestauranteSala = dr.GetInt64(7);
            this._refUtilizador = dr.GetInt64(8);
            this._UPD = dr.GetDateTime(9);
            this._USR = dr.GetInt64(10);
            return true;
        }

        /// <summary>
        /// Nine names pair by index with FillTypes, in the same order as the insert parameters; ID
        /// and UPD are left out.
        /// </summary>
        protected override void FillProperties(List<String> propriedades)
        {
            propriedades.Add("DataHora");
            propriedades.Add("deleted");
            propriedades.Add("Estado");
            propriedades.Add("Nome");
            propriedades.Add("NumeroMesa");
            propriedades.Add("PC");
            propriedades.Add("refRestauranteSala");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            // The String entry for Nome sits between the Int32 entries for Estado and NumeroMesa,
            // matching the name order.
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }
    }

    

    [Serializable]
    public abstract class tblVendaSuspensaList<T> : DBEntityListBase<T, Sige3Database> where T : tblVendaSuspensa
    {
        public tblVendaSuspensaList(Sige3Database Database) : base(Database)
        {
        }


         /// <summary>
         /// Passes salaid and then numero, whose types match refRestauranteSala and NumeroMesa.
         /// </summary>
         public void SelectRowActivaByNumero(Int64 salaid, Int32 numero)
         {
             LoadFromSP("tblVendaSuspensa_clist_SelectRowActivaByNumero", salaid, numero);
         }

        public void SelectRowAllActiva()
         {
             // Takes no argument, so LoadFromSP receives only the procedure name.
             LoadFromSP("tblVendaSuspensa_clist_SelectRowAllActiva");
         }

    }


    
}
