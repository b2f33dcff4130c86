using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Class representing an entity of the table 'tblDocumentoNumero'.
	/// </summary>
	[Serializable]
	public abstract class tblDocumentoNumero : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Defaults follow the same pattern as tblDocumentoMultibanco, so a new instance has num 0,
		/// an empty LastHash and LastDate 1800-01-01.
		/// </summary>
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 01, 01);
		/// <summary>
		/// _USR and _PC are filled from the reader only. Saves send GetUSR() and GetPC() from the
		/// database object instead.
		/// </summary>
		private long _USR = 0;
		private long _PC = 0;
		private long _refTipoDocumentoSerie = 0;
		private int _num = 0;
		private string _LastHash = "";
		private DateTime _LastDate = new DateTime(1800, 01, 01);

		/// <summary>
		/// Constructor.
		/// </summary>
		public tblDocumentoNumero(Sige3Database Database)
			: base(Database)
		{
			
		}

		/// <summary>
		/// Public Property to get and set the ID. This is the primary key.
		/// </summary>
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// Public Property to get and set the deleted.
		/// </summary>
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		/// <summary>
		/// Public Property to get and set the UPD.
		/// </summary>
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		/// <summary>
		/// Public Property to get and set the USR.
		/// </summary>
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		/// <summary>
		/// Public Property to get and set the PC.
		/// </summary>
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		/// <summary>
		/// Public Property to get and set the refTipoDocumentoSerie.
		/// </summary>
		public virtual long refTipoDocumentoSerie
		{
			get { return _refTipoDocumentoSerie; }
			set { _refTipoDocumentoSerie = value; }
		}

		/// <summary>
		/// Public Property to get and set the num.
		/// </summary>
		public virtual int num
		{
			get { return _num; }
			set { _num = value; }
		}

		/// <summary>
		/// Public Property to get and set the LastHash.
		/// </summary>
		public virtual string LastHash
		{
			get { return _LastHash; }
			set { _LastHash = value; }
		}

		/// <summary>
		/// Public Property to get and set the LastDate.
		/// </summary>
		public virtual DateTime LastDate
		{
			get { return _LastDate; }
			set { _LastDate = value; }
		}

		/// <summary>
		/// Generated method call for: protected override void FillParametersInsert(List<object> Parameters).
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Properties
			Parameters.Add(((int)deleted)); // deleted
			// This list is in alphabetical order again, case ignored: deleted, LastDate, LastHash,
			// num, PC, refTipoDocumentoSerie, USR. That is 7 values, with ID and UPD excluded.
			Parameters.Add(GetValidDateTime(_LastDate)); // LastDate
			Parameters.Add(_LastHash); // LastHash
			Parameters.Add(_num); // num
			// These are the database object's current values, not the PC and USR properties.
			Parameters.Add(base.Database.GetPC()); // PC
			Parameters.Add(_refTipoDocumentoSerie); // refTipoDocumentoSerie
			Parameters.Add(base.Database.GetUSR()); // USR
		}

		/// <summary>
		/// Generated method call for: protected override void FillParametersUpdate(List<object> Parameters).
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			// Properties
			Parameters.Add(((int)deleted)); // deleted
			Parameters.Add(GetValidDateTime(_LastDate)); // LastDate
			Parameters.Add(_LastHash); // LastHash
			Parameters.Add(_num); // num
			Parameters.Add(base.Database.GetPC()); // PC
			Parameters.Add(_refTipoDocumentoSerie); // refTipoDocumentoSerie
			Parameters.Add(base.Database.GetUSR()); // USR
			// The key is appended as the 8th parameter, after the same 7 values as the insert
			// list.
			Parameters.Add(ID); // ID - Primary Key
		}

		/// <summary>
		/// Generated method call for: protected override bool InitFromReader(IMioDataReader dr).
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Reader ordinals include ID (1) and UPD (7), 9 columns in all. Ordinal 1 is ID, while
			// FillProperties index 1 is LastDate.
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_LastDate = dr.GetDateTime(2);
			_LastHash = dr.GetString(3);
			_num = dr.GetInt32(4);
			_PC = dr.GetInt64(5);
			_refTipoDocumentoSerie = dr.GetInt64(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			return true;
		}

		/// <summary>
		/// Generated method call for: protected override void FillProperties(List<string> propriedades).
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			// These 7 names follow the parameter order. FillTypes must keep the same count and
			// order.
			propriedades.Add("deleted"); // 0
			propriedades.Add("LastDate"); // 1
			propriedades.Add("LastHash"); // 2
			propriedades.Add("num"); // 3
			propriedades.Add("PC"); // 4
			propriedades.Add("refTipoDocumentoSerie"); // 5
			propriedades.Add("USR"); // 6
		}

		/// <summary>
		/// Generated method call for: protected override void FillTypes(List<Type> tipos);
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			// This is index-for-index with FillProperties, and deleted is listed as int to match
			// its insert cast.
			tipos.Add(typeof(int)); // deleted
			tipos.Add(typeof(DateTime)); // LastDate
			tipos.Add(typeof(string)); // LastHash
			tipos.Add(typeof(int)); // num
			tipos.Add(typeof(long)); // PC
			tipos.Add(typeof(long)); // refTipoDocumentoSerie
			tipos.Add(typeof(long)); // USR
		}
	}

	/// <summary>
	/// Table 'tblDocumentoNumero'.
	/// </summary>
	[Serializable()]
	public abstract class tblDocumentoNumeroList<T> : DBEntityListBase<T, Sige3Database> where T : tblDocumentoNumero
	{
        /// <summary>
        /// Constructor.
        /// </summary>
        public tblDocumentoNumeroList(Sige3Database Database)
            : base(Database)
        {
        }

        /// <summary>
        ///  Method 'New'.
        /// </summary>
        public void New(System.Int64 serie)
        {
            // New goes through LoadFromSP like every selector, so whatever the procedure returns
            // lands in this list as rows, and the method itself returns nothing. The series id is
            // its only argument.
            LoadFromSP("tblDocumentoNumero_clist_New", serie);
        }
	}
}
