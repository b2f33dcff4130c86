using System;
using System.Collections.Generic;
using QuabeLor.Data;
#region usings


#endregion usings


namespace QuabeLor.Data.Sige3
{
	///<summary>
	///Class that is superclass of the developer created editable class.
	///Defines all conversions and properties for the ActividadePagameto entity.
	///</summary>
    [Serializable]
	public abstract class tblActividadePagameto:DBEntityBase<Sige3Database>
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Database">QuabeLor database containing information about the session.</param>
        public tblActividadePagameto(Sige3Database Database) : base(Database) { }
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		/// <summary>
		/// DataInicio and DataFim default to 1800-01-01, the same placeholder used for an unloaded
		/// UPD.
		/// </summary>
		private DateTime _DataInicio = new DateTime(1800,1,1);
		private DateTime _DataFim = new DateTime(1800,1,1);
		private long _refDocumentoLinha = 0;
		private long _refUtilizador = 0;
		private long _refActividadeTurma = 0;
		private long _refAnoLectivo = 0;

		///<summary>
		///ID of entity table
		///</summary>
		public override long ID 
		{
			set
			{
             _ID = value;
			}
			get 
			{
				return _ID;
			}
		}

        ///<summary>
        ///Deleted records have a higher value than zero
        ///</summary>       
		public override Deleteds deleted
		{
			set
			{
             _deleted = value;
			}
			get 
			{
				return _deleted;
			}
		}

        /// <summary>
        /// Last entity update timestamp
        /// </summary>
		public virtual DateTime UPD
		{
			set
			{
             _UPD = value;
			}
			get 
			{
				return _UPD;
			}
		}

        /// <summary>
        /// ID of user reporsible for the record creation
        /// </summary>
		public virtual long USR
		{
			set
			{
             _USR = value;
			}
			get 
			{
				return _USR;
			}
		}

        /// <summary>
        /// ID of device where entity was created/updated
        /// </summary>
		public virtual long PC
		{
			set
			{
             _PC = value;
			}
			get 
			{
				return _PC;
			}
		}

		public virtual DateTime DataInicio
		{
			set
			{
             _DataInicio = value;
			}
			get 
			{
				return _DataInicio;
			}
		}

		public virtual DateTime DataFim
		{
			set
			{
             _DataFim = value;
			}
			get 
			{
				return _DataFim;
			}
		}

		///<summary>
		///(Reference) DocumentoLinha
		///</summary>
		public virtual long refDocumentoLinha
		{
			set
			{
             _refDocumentoLinha = value;
			}
			get 
			{
				return _refDocumentoLinha;
			}
		}

		///<summary>
		///(Reference) Utilizador
		///</summary>
		public virtual long refUtilizador
		{
			set
			{
             _refUtilizador = value;
			}
			get 
			{
				return _refUtilizador;
			}
		}

		///<summary>
		///(Reference) ActividadeTurma
		///</summary>
		public virtual long refActividadeTurma
		{
			set
			{
             _refActividadeTurma = value;
			}
			get 
			{
				return _refActividadeTurma;
			}
		}

		///<summary>
		///(Reference) AnoLectivo
		///</summary>
		public virtual long refAnoLectivo
		{
			set
			{
             _refAnoLectivo = value;
			}
			get 
			{
				return _refAnoLectivo;
			}
		}

        /// <summary>
        /// Fills the parameters.
        /// </summary>
        /// <param name="Parameters" type="List(Of Object)">
        ///     <para>
        /// List where insert parameters are added.
        ///     </para>
        /// </param>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Dates go through GetValidDateTime before being sent, and DataFim comes before
			// DataInicio in every list of this entity.
			Parameters.Add(GetValidDateTime(_DataFim));
			Parameters.Add(GetValidDateTime(_DataInicio));
			Parameters.Add((int) deleted);
			Parameters.Add(Database.GetPC());
			// All four references pass through SetReference, in alphabetical order of field name,
			// which the procedure's parameters must follow.
			Parameters.Add(SetReference(_refActividadeTurma));
			Parameters.Add(SetReference(_refAnoLectivo));
			Parameters.Add(SetReference(_refDocumentoLinha));
			Parameters.Add(SetReference(_refUtilizador));
			// USR is taken from the session, not from the loaded property, so editing the USR
			// property has no effect on what is saved.
			Parameters.Add(Database.GetUSR());
		}

        /// <summary>
        /// Fills the parameters.
        /// </summary>
        /// <param name="Parameters" type="List(Of Object)">
        ///     <para>
        /// List where update parameters are added.
        ///     </para>
        /// </param>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_DataFim));
			Parameters.Add(GetValidDateTime(_DataInicio));
			Parameters.Add((int) deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refActividadeTurma));
			Parameters.Add(SetReference(_refAnoLectivo));
			Parameters.Add(SetReference(_refDocumentoLinha));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(Database.GetUSR());
			// ID is the final update value; the nine before it match insert exactly.
			Parameters.Add(ID);
		}

        /// <summary>
		///Populates entity properties with data from database.
		/// </summary>
		/// <param name = "dr">IDataReader with data.</param>
		/// <returns>
		///True if row was read successfully, otherwise False.
		///</returns>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Eleven columns read by position: the two dates first, ID at 3, UPD at 9 and USR at
			// 10.
			_DataFim = dr.GetDateTime(0);
			_DataInicio = dr.GetDateTime(1);
			_deleted = (Deleteds)dr.GetInt32(2);
			_ID = dr.GetInt64(3);
			_PC = dr.GetInt64(4);
			_refActividadeTurma = dr.GetInt64(5);
			_refAnoLectivo = dr.GetInt64(6);
			_refDocumentoLinha = dr.GetInt64(7);
			_refUtilizador = dr.GetInt64(8);
			_UPD = dr.GetDateTime(9);
			_USR = dr.GetInt64(10);
			return true;
		}

        /// <summary>
        /// Sets the properties.
        /// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			// Nine names pair with nine types: two DateTime, one int for deleted, then six longs.
			propriedades.Add("DataFim");
			propriedades.Add("DataInicio");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refActividadeTurma");
			propriedades.Add("refAnoLectivo");
			propriedades.Add("refDocumentoLinha");
			propriedades.Add("refUtilizador");
			propriedades.Add("USR");
		}

        /// <summary>
        /// Sets the proprieties types.
        /// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}

	///<summary>
	///Class that is superclass of the developer created editable class list.
	///Defines the entity lists conversions and properties for the ActividadePagameto entity list.
	///</summary>
    [Serializable]
	public abstract class tblActividadePagametoList<T>:DBEntityListBase<T,Sige3Database> where T:tblActividadePagameto
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Database">QuabeLor database containing information about the session.</param>
        public tblActividadePagametoList(Sige3Database Database) : base(Database) { }

		///<summary>
		///Call the Select method for tblActividadePagametoList entity.
		///<para>Select all registers where the field refDocumentoLinha has the desired value.</para>
		///</summary>
		///<param name="refDocumentoLinha">long with the value of refDocumentoLinha to compare</param>
		public void SelectByrefDocumentoLinha(Int64 refDocumentoLinha) { LoadFromSP("tblActividadePagameto_SelectByrefDocumentoLinha", refDocumentoLinha); }

		///<summary>
		///Call the Select method for tblActividadePagametoList entity.
		///<para>Select all registers where the field refUtilizador has the desired value.</para>
		///</summary>
		///<param name="refUtilizador">long with the value of refUtilizador to compare</param>
		public void SelectByrefUtilizador(Int64 refUtilizador) { LoadFromSP("tblActividadePagameto_SelectByrefUtilizador", refUtilizador); }

		///<summary>
		///Call the Select method for tblActividadePagametoList entity.
		///<para>Select all registers where the field refActividadeTurma has the desired value.</para>
		///</summary>
		///<param name="refActividadeTurma">long with the value of refActividadeTurma to compare</param>
		public void SelectByrefActividadeTurma(Int64 refActividadeTurma) { LoadFromSP("tblActividadePagameto_SelectByrefActividadeTurma", refActividadeTurma); }

		///<summary>
		///Call the Select method for tblActividadePagametoList entity.
		///<para>Select all registers where the field refAnoLectivo has the desired value.</para>
		///</summary>
		///<param name="refAnoLectivo">long with the value of refAnoLectivo to compare</param>
		public void SelectByrefAnoLectivo(Int64 refAnoLectivo) { LoadFromSP("tblActividadePagameto_SelectByrefAnoLectivo", refAnoLectivo); }

    }
}
