using System;
using System.Collections.Generic;
using QuabeLor.Data;
#region usings


#endregion usings


namespace QuabeLor.Data.Sige3
{
	///<summary>
	///Class that is superclass of the developer created editable class.
	///Defines all conversions and properties for the ActividadeNivel entity.
	///</summary>
    [Serializable]
	public abstract class tblActividadeNivel:DBEntityBase<Sige3Database>
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Database">QuabeLor database containing information about the session.</param>
        public tblActividadeNivel(Sige3Database Database) : base(Database) { }
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		/// <summary>
		/// Ordem holds an integer position within the activity, defaulting to 0 until loaded or
		/// set.
		/// </summary>
		private int _Ordem = 0;
		private string _Nome = "";
		private long _refActividade = 0;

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

		public virtual int Ordem
		{
			set
			{
             _Ordem = value;
			}
			get 
			{
				return _Ordem;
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
		///(Reference) Actividade
		///</summary>
		public virtual long refActividade
		{
			set
			{
             _refActividade = value;
			}
			get 
			{
				return _refActividade;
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
			Parameters.Add((int) deleted);
			// Nome precedes Ordem in the insert order, while the parent activity reference goes
			// through SetReference.
			Parameters.Add(_Nome);
			Parameters.Add(_Ordem);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refActividade));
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
			Parameters.Add(_Ordem);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refActividade));
			Parameters.Add(Database.GetUSR());
			// ID is appended last so the update procedure can locate the row; the other values
			// mirror insert.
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
			// Read positions: deleted 0, ID 1, Nome 2, Ordem 3, PC 4, refActividade 5, UPD 6, USR
			// 7.
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Nome = dr.GetString(2);
			_Ordem = dr.GetInt32(3);
			_PC = dr.GetInt64(4);
			_refActividade = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

        /// <summary>
        /// Sets the properties.
        /// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			// Names pair by position with FillTypes; Ordem's int sits third, after Nome's string.
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("Ordem");
			propriedades.Add("PC");
			propriedades.Add("refActividade");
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
		}
	}

	///<summary>
	///Class that is superclass of the developer created editable class list.
	///Defines the entity lists conversions and properties for the ActividadeNivel entity list.
	///</summary>
    [Serializable]
	public abstract class tblActividadeNivelList<T>:DBEntityListBase<T,Sige3Database> where T:tblActividadeNivel
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Database">QuabeLor database containing information about the session.</param>
        public tblActividadeNivelList(Sige3Database Database) : base(Database) { }

		///<summary>
		///Call the Select method for tblActividadeNivelList entity.
		///<para>Select all registers where the field refActividade has the desired value.</para>
		///</summary>
		///<param name="refActividade">long with the value of refActividade to compare</param>
		public void SelectByrefActividade(Int64 refActividade) { LoadFromSP("tblActividadeNivel_SelectByrefActividade", refActividade); }

    }
}
