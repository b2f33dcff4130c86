using System;
using System.Collections.Generic;
using QuabeLor.Data;
#region usings


#endregion usings


namespace QuabeLor.Data.Sige3
{
	///<summary>
	///Class that is superclass of the developer created editable class.
	///Defines all conversions and properties for the ActividadeTurma entity.
	///</summary>
    [Serializable]
	public abstract class tblActividadeTurma:DBEntityBase<Sige3Database>
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Database">QuabeLor database containing information about the session.</param>
        public tblActividadeTurma(Sige3Database Database) : base(Database) { }
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private string _Nome = "";
		private long _refProduto = 0;
		/// <summary>
		/// NumeroVagas is an int stored as written; nothing here limits it to a non-negative value.
		/// </summary>
		private int _NumeroVagas = 0;
		/// <summary>
		/// refNivel and refLocal are references to other records, with 0 meaning unset until a
		/// value is assigned.
		/// </summary>
		private long _refNivel = 0;
		private long _refLocal = 0;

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

		public virtual string Nome
		{
			set
			{
             _Nome = value;
			}
			get 
			{
				return _Nome;
			}
		}

		///<summary>
		///(Reference) ActividadeGeral
		///</summary>
		public virtual long refProduto
		{
			set
			{
             _refProduto = value;
			}
			get 
			{
				return _refProduto;
			}
		}

		public virtual int NumeroVagas
		{
			set
			{
             _NumeroVagas = value;
			}
			get 
			{
				return _NumeroVagas;
			}
		}

		///<summary>
		///(Reference) ActividadeNivel
		///</summary>
		public virtual long refNivel
		{
			set
			{
             _refNivel = value;
			}
			get 
			{
				return _refNivel;
			}
		}

		///<summary>
		///(Reference) Posto
		///</summary>
		public virtual long refLocal
		{
			set
			{
             _refLocal = value;
			}
			get 
			{
				return _refLocal;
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
			// After deleted, Nome and NumeroVagas, the references follow in alphabetical order:
			// refLocal, refNivel, refProduto.
			Parameters.Add((int) deleted);
			Parameters.Add(_Nome);
			Parameters.Add(_NumeroVagas);
			Parameters.Add(Database.GetPC());
			// Each reference goes through SetReference, so an unset reference of 0 is converted
			// before being sent.
			Parameters.Add(SetReference(_refLocal));
			Parameters.Add(SetReference(_refNivel));
			Parameters.Add(SetReference(_refProduto));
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
			Parameters.Add((int) deleted);
			Parameters.Add(_Nome);
			Parameters.Add(_NumeroVagas);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refLocal));
			Parameters.Add(SetReference(_refNivel));
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(Database.GetUSR());
			// ID is appended after the insert values for update.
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
			// Read positions: deleted 0, ID 1, Nome 2, NumeroVagas 3, PC 4, refLocal 5, refNivel
			// 6, refProduto 7, UPD 8, USR 9.
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Nome = dr.GetString(2);
			_NumeroVagas = dr.GetInt32(3);
			_PC = dr.GetInt64(4);
			_refLocal = dr.GetInt64(5);
			_refNivel = dr.GetInt64(6);
			_refProduto = dr.GetInt64(7);
			_UPD = dr.GetDateTime(8);
			_USR = dr.GetInt64(9);
			return true;
		}

        /// <summary>
        /// Sets the properties.
        /// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			// Eight names pair with the eight types below; NumeroVagas is the int at position
			// three.
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("NumeroVagas");
			propriedades.Add("PC");
			propriedades.Add("refLocal");
			propriedades.Add("refNivel");
			propriedades.Add("refProduto");
			propriedades.Add("USR");
		}

        /// <summary>
        /// Sets the proprieties types.
        /// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}

	///<summary>
	///Class that is superclass of the developer created editable class list.
	///Defines the entity lists conversions and properties for the ActividadeTurma entity list.
	///</summary>
    [Serializable]
	public abstract class tblActividadeTurmaList<T>:DBEntityListBase<T,Sige3Database> where T:tblActividadeTurma
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Database">QuabeLor database containing information about the session.</param>
        public tblActividadeTurmaList(Sige3Database Database) : base(Database) { }

		///<summary>
		///Call the Select method for tblActividadeTurmaList entity.
		///<para>Select all registers where the field refProduto has the desired value.</para>
		///</summary>
		///<param name="refProduto">long with the value of refProduto to compare</param>
		public void SelectByrefProduto(Int64 refProduto) { LoadFromSP("tblActividadeTurma_SelectByrefProduto", refProduto); }

		///<summary>
		///Call the Select method for tblActividadeTurmaList entity.
		///<para>Select all registers where the field refNivel has the desired value.</para>
		///</summary>
		///<param name="refNivel">long with the value of refNivel to compare</param>
		public void SelectByrefNivel(Int64 refNivel) { LoadFromSP("tblActividadeTurma_SelectByrefNivel", refNivel); }

		///<summary>
		///Call the Select method for tblActividadeTurmaList entity.
		///<para>Select all registers where the field refLocal has the desired value.</para>
		///</summary>
		///<param name="refLocal">long with the value of refLocal to compare</param>
		public void SelectByrefLocal(Int64 refLocal) { LoadFromSP("tblActividadeTurma_SelectByrefLocal", refLocal); }

		///<summary>
		///Call the clist_Select method for tblActividadeTurmaList entity.
		///<para>Select all registers where the field refProduto has the desired value.</para>
		///</summary>
		///<param name="refActividade">Long with the value of refProduto to compare</param>
		public void SelectByActividade(Int64 refActividade) { LoadFromSP("tblActividadeTurma_clist_SelectByActividade", refActividade); }

    }
}
