using System;
using System.Collections.Generic;
using QuabeLor.Data;
#region usings


#endregion usings


namespace QuabeLor.Data.Sige3
{
	///<summary>
	///Class that is superclass of the developer created editable class.
	///Defines all conversions and properties for the AcessoZona entity.
	///</summary>
    [Serializable]
	public abstract class tblAcessoZona:DBEntityBase<Sige3Database>
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Database">QuabeLor database containing information about the session.</param>
        public tblAcessoZona(Sige3Database Database) : base(Database) { }
		/// <summary>
		/// Field defaults describe a record never loaded from the database; ID 0 together with the
		/// 1800-01-01 timestamp marks that state.
		/// </summary>
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private string _Nome = "";
		private long _refAcessoZonaParent = 0;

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
		///ID of entity table
		///</summary>
		public long AcessoZonaID 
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
		///(Reference) AcessoZona
		///</summary>
		public virtual long refAcessoZonaParent
		{
			set
			{
             _refAcessoZonaParent = value;
			}
			get 
			{
				return _refAcessoZonaParent;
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
			// Insert values follow the stored procedure's parameter order, with Nome after
			// deleted; adding a field means changing this list, the update list and the procedure
			// together.
			Parameters.Add((int) deleted);
			Parameters.Add(_Nome);
			// PC and USR are taken from the session at save time, not from the loaded properties,
			// so the stored values always reflect the current device and user.
			Parameters.Add(Database.GetPC());
			// The parent zone passes through SetReference, so an unset parent of 0 is written
			// however SetReference maps it rather than as a raw 0.
			Parameters.Add(SetReference(_refAcessoZonaParent));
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
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refAcessoZonaParent));
			Parameters.Add(Database.GetUSR());
			// Update takes the same values as insert plus the record ID last, so the two lists
			// must stay aligned position by position.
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
			// Columns are read by position; this order starts with ID and differs from the insert
			// order, so it must match the select procedure's column list.
			_ID = dr.GetInt64(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_Nome = dr.GetString(2);
			_PC = dr.GetInt64(3);
			_refAcessoZonaParent = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			return true;
		}

        /// <summary>
        /// Sets the properties.
        /// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			// Names here pair by position with the types in FillTypes and leave out ID and UPD,
			// matching the insert values without the session stamps' sources.
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refAcessoZonaParent");
			propriedades.Add("USR");
		}

        /// <summary>
        /// Sets the proprieties types.
        /// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			// Five types for five property names: deleted is an int, Nome a string, the rest
			// longs.
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}

	///<summary>
	///Class that is superclass of the developer created editable class list.
	///Defines the entity lists conversions and properties for the AcessoZona entity list.
	///</summary>
    [Serializable]
	public abstract class tblAcessoZonaList<T>:DBEntityListBase<T,Sige3Database> where T:tblAcessoZona
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Database">QuabeLor database containing information about the session.</param>
        public tblAcessoZonaList(Sige3Database Database) : base(Database) { }

		///<summary>
		///Call the Select method for tblAcessoZonaList entity.
		///<para>Select all registers where the field refAcessoZonaParent has the desired value.</para>
		///</summary>
		///<param name="refAcessoZonaParent">long with the value of refAcessoZonaParent to compare</param>
		public void SelectByrefAcessoZonaParent(Int64 refAcessoZonaParent) { LoadFromSP("tblAcessoZona_SelectByrefAcessoZonaParent", refAcessoZonaParent); }

		///<summary>
		///Call the clist_Select method for tblAcessoZonaList entity.
		///<para>Select all Rows</para>
		///</summary>
		public void SelectRowAll1() { LoadFromSP("tblAcessoZona_clist_SelectRowAll1"); }

    }
}
