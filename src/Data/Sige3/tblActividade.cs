using System;
using System.Collections.Generic;
using QuabeLor.Data;
#region usings


#endregion usings


namespace QuabeLor.Data.Sige3
{
	///<summary>
	///Class that is superclass of the developer created editable class.
	///Defines all conversions and properties for the Actividade entity.
	///</summary>
    [Serializable]
	public abstract class tblActividade:DBEntityBase<Sige3Database>
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Database">QuabeLor database containing information about the session.</param>
        public tblActividade(Sige3Database Database) : base(Database) { }
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private string _Nome = "";
		private long _refProdutoInscricao = 0;
		private int _DuracaoAcessoPontual = 0;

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
		///(Reference) ProdutoGenerico
		///</summary>
		public virtual long refProdutoInscricao
		{
			set
			{
             _refProdutoInscricao = value;
			}
			get 
			{
				return _refProdutoInscricao;
			}
		}

		public virtual int DuracaoAcessoPontual
		{
			set
			{
             _DuracaoAcessoPontual = value;
			}
			get 
			{
				return _DuracaoAcessoPontual;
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
			// DuracaoAcessoPontual comes right after deleted in the insert order, unlike the read
			// order where it is column 1 and ID is column 2.
			Parameters.Add((int) deleted);
			Parameters.Add(_DuracaoAcessoPontual);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			// refProdutoInscricao is passed as a raw long, without SetReference, so a value of 0
			// reaches the procedure as 0.
			Parameters.Add(_refProdutoInscricao);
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
			Parameters.Add(_DuracaoAcessoPontual);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refProdutoInscricao);
			Parameters.Add(Database.GetUSR());
			// ID is appended last for update; everything before it mirrors the insert list.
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
			// Read order here begins with deleted and places ID third, so column positions differ
			// from the zone entity and cannot be copied between classes.
			_deleted = (Deleteds)dr.GetInt32(0);
			_DuracaoAcessoPontual = dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_Nome = dr.GetString(3);
			_PC = dr.GetInt64(4);
			_refProdutoInscricao = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

        /// <summary>
        /// Sets the properties.
        /// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			// Six names pair by position with the six types below.
			propriedades.Add("deleted");
			propriedades.Add("DuracaoAcessoPontual");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refProdutoInscricao");
			propriedades.Add("USR");
		}

        /// <summary>
        /// Sets the proprieties types.
        /// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			// Both deleted and DuracaoAcessoPontual are ints, so the first two entries are int.
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}

	///<summary>
	///Class that is superclass of the developer created editable class list.
	///Defines the entity lists conversions and properties for the Actividade entity list.
	///</summary>
    [Serializable]
	public abstract class tblActividadeList<T>:DBEntityListBase<T,Sige3Database> where T:tblActividade
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Database">QuabeLor database containing information about the session.</param>
        public tblActividadeList(Sige3Database Database) : base(Database) { }
    }
}
