/*
 * Maps a tblVendaPortalEstado row, which ties refDocumento, refUtilizador, refPontoEntrega and
 * NumeroPedido to an Estado code with DataCompra and DataEstado dates, and loads lists of such
 * rows by refPontoEntrega, Estado or refUtilizador. The entity reads twelve columns by ordinal in
 * alphabetical name order and writes ten values in that same order, with ID appended only for
 * updates. PC and USR are taken from the database object at save time, and UPD is read but never
 * sent. The list class only forwards a procedure name and one argument to LoadFromSP.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    

    [Serializable]
    public abstract class tblVendaPortalEstado : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
		private Int64 _refDocumento = 0;
		private Int64 _refUtilizador = 0;
		/// <summary>
		/// Estado is a raw Int32 with no enum or range check here, and it stays 0 until a row is
		/// loaded or a value is set.
		/// </summary>
		private Int32 _Estado = 0;
		private Int64 _PC = 0;
		private Int64 _USR = 0;
		/// <summary>
		/// UPD, DataCompra and DataEstado all start at 1 January 1800 until a row is read or a
		/// value is set.
		/// </summary>
		private DateTime _UPD = new DateTime(1800,1,1);
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _DataCompra = new DateTime(1800,1,1);
		private DateTime _DataEstado = new DateTime(1800,1,1);
		private Int64 _refPontoEntrega = 0;
		private Int64 _NumeroPedido = 0;
        

        public tblVendaPortalEstado(Sige3Database Database) : base(Database)
        {
        }


        public override Int64 ID
        {
            get { return this._ID; }
            set { _ID = value;  }
        }

        public virtual Int64 refDocumento
        {
            get { return this._refDocumento; }
            set { _refDocumento = value;  }
        }

        public virtual Int64 refUtilizador
        {
            get { return this._refUtilizador; }
            set { _refUtilizador = value;  }
        }

        public virtual Int32 Estado
        {
            get { return this._Estado; }
            set { _Estado = value;  }
        }

        public virtual Int64 PC
        {
            get { return this._PC; }
            set { _PC = value;  }
        }

        public virtual Int64 USR
        {
            get { return this._USR; }
            set { _USR = value;  }
        }

        public virtual DateTime UPD
        {
            get { return this._UPD; }
            set { _UPD = value;  }
        }

        public override Deleteds deleted
        {
            get { return this._deleted; }
            set { _deleted = value;  }
        }

        public virtual DateTime DataCompra
        {
            get { return this._DataCompra; }
            set { _DataCompra = value;  }
        }

        public virtual DateTime DataEstado
        {
            get { return this._DataEstado; }
            set { _DataEstado = value;  }
        }

        public virtual Int64 refPontoEntrega
        {
            get { return this._refPontoEntrega; }
            set { _refPontoEntrega = value;  }
        }

        public virtual Int64 NumeroPedido
        {
            get { return this._NumeroPedido; }
            set { _NumeroPedido = value;  }
        }

        

        protected override void FillParametersInsert(List<Object> Parameters) 
        {
            
            // Both dates pass through GetValidDateTime, while every other field is sent as stored.
            Parameters.Add(this.GetValidDateTime(this._DataCompra));
            Parameters.Add(this.GetValidDateTime(this._DataEstado));
            Parameters.Add((Int32) deleted);
            Parameters.Add(this._Estado);
            Parameters.Add(this._NumeroPedido);
            // Database.GetPC() is sent here, and GetUSR() at the end, rather than _PC and _USR, so
            // values loaded from a row are not written back.
            Parameters.Add(Database.GetPC());
            Parameters.Add(this._refDocumento);
            // refPontoEntrega is the only reference wrapped in SetReference; refDocumento and
            // refUtilizador go out as raw Int64 values.
            Parameters.Add(this.SetReference(this._refPontoEntrega));
            Parameters.Add(this._refUtilizador);
            Parameters.Add(Database.GetUSR());
        }


        protected override void FillParametersUpdate(List<Object> Parameters) 
        {
           
            Parameters.Add(this.GetValidDateTime(this._DataCompra));
            Parameters.Add(this.GetValidDateTime(this._DataEstado));
            Parameters.Add((Int32) deleted);
            Parameters.Add(this._Estado);
            Parameters.Add(this._NumeroPedido);
            Parameters.Add(Database.GetPC());
            Parameters.Add(this._refDocumento);
            Parameters.Add(this.SetReference(this._refPontoEntrega));
            Parameters.Add(this._refUtilizador);
            Parameters.Add(Database.GetUSR());
            // The update list is the insert list plus ID at the end, eleven values against ten.
            Parameters.Add(this.ID);
        }
        

        protected override bool InitFromReader(IMioDataReader dr) 
        {
			// Ordinals 0 to 11 follow the column names alphabetically, ignoring case: DataCompra,
			// DataEstado, deleted, Estado, ID, NumeroPedido, PC, refDocumento, refPontoEntrega,
			// refUtilizador, UPD, USR. A query that returns another order would fill the wrong
			// fields, or fail where a column's type does not match the Get call.
			this._DataCompra = dr.GetDateTime(0);
            this._DataEstado = dr.GetDateTime(1);
            this._deleted = (Deleteds) dr.GetInt32(2);
            this._Estado = dr.GetInt32(3);
            this._ID = dr.GetInt64(4);
            this._NumeroPedido = dr.GetInt64(5);
            this._PC = dr.GetInt64(6);
            this._refDocumento = dr.GetInt64(7);
            this._refPontoEntrega = dr.GetInt64(8);
            this._refUtilizador = dr.GetInt64(9);
            this._UPD = dr.GetDateTime(10);
            this._USR = dr.GetInt64(11);
            return true;
        }

        protected override void FillProperties(List<String> propriedades)
        {
            // Same order as the insert parameters, with ID and UPD absent, so this list holds ten
            // names that pair by index with FillTypes.
            propriedades.Add("DataCompra");
            propriedades.Add("DataEstado");
            propriedades.Add("deleted");
            propriedades.Add("Estado");
            propriedades.Add("NumeroPedido");
            propriedades.Add("PC");
            propriedades.Add("refDocumento");
            propriedades.Add("refPontoEntrega");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(Int32));
            // Int32 appears twice in a row: the first entry is for deleted and the second for
            // Estado.
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }
    }

    

    [Serializable]
    public abstract class tblVendaPortalEstadoList<T> : DBEntityListBase<T, Sige3Database> where T : tblVendaPortalEstado
    {
        public tblVendaPortalEstadoList(Sige3Database Database) : base(Database)
        {
        }


         /// <summary>
         /// This procedure name lacks the _clist_ segment the other two use, and it is passed
         /// exactly as written.
         /// </summary>
         public void SelectByrefPontoEntrega(Int64 refPontoEntrega)
         {
            LoadFromSP("tblVendaPortalEstado_SelectByrefPontoEntrega", refPontoEntrega);
         }

        /// <summary>
        /// Each Select method hands LoadFromSP a procedure name followed by its arguments in order,
        /// and filling the list happens there.
        /// </summary>
        public void SelectByEstado(Int32 Estado)
         {
             LoadFromSP("tblVendaPortalEstado_clist_SelectByEstado", Estado);
         }

        public void SelectByrefUtilizador(Int64 UtilizadorID)
         {
             LoadFromSP("tblVendaPortalEstado_clist_SelectByrefUtilizador", UtilizadorID);
         }

    }


    
}
