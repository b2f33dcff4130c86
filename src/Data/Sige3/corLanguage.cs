/*
 * Defines two abstract entities on Sige3Database, one with a name and a short code and one with a
 * single key string, and an abstract list type for each that loads all rows. Both entities follow
 * the same pattern. FillProperties, FillTypes and the two parameter methods list the writable
 * columns in one alphabetical order, updates add ID last, and InitFromReader reads a row by
 * position with ID and UPD included. PC and USR are taken from Database on every write, so the
 * values held in those fields are never sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	#region corLanguage
	[Serializable()]
	public abstract class corLanguage : DBEntityBase<Sige3Database>
	{
		public corLanguage(Sige3Database Database) : base (Database)
		{
		}

		#region "Data Members"
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = DateTime.Parse("1800-01-01");
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private string _Nome = "";
		private string _Sigla = "";
		#endregion

		#region "Properties"
		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}
		/// <summary>
		/// Alias of ID; both properties read and write _ID.
		/// </summary>
		public long LanguageID
		{
			get {return _ID;}
			set {_ID = value;}
		}
		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}
		public virtual DateTime UPD
		{
			get {return _UPD;}
			set {_UPD = value;}
		}
		public virtual Int64 USR
		{
			get {return _USR;}
			set {_USR = value;}
		}
		public virtual Int64 PC
		{
			get {return _PC;}
			set {_PC = value;}
		}
		public virtual string Nome
		{
			get {return _Nome;}
			set {_Nome = value;}
		}
		public virtual string Sigla
		{
			get {return _Sigla;}
			set {_Sigla = value;}
		}
		#endregion

		#region "Collections"
		#endregion

		#region "Procedures"
		/// <summary>
		/// The order is deleted, Nome, PC, Sigla, USR, matching FillProperties. PC falls between
		/// Nome and Sigla because of the alphabetical order, so a new column has to be placed by
		/// name in every list.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Sigla);
			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// Same five values as the insert, then ID as the sixth parameter.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Sigla);
			Parameters.Add(Database.GetUSR());

			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Columns 0 to 6 are deleted, ID, Nome, PC, Sigla, UPD and USR. Sigla follows PC here too.
		/// It always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Nome = dr.GetString(2);
			_PC = dr.GetInt64(3);
			_Sigla = dr.GetString(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);

			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("Sigla");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// One type for each FillProperties entry: int for deleted, string for Nome and Sigla, and
		/// long for PC and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
		}
		#endregion
	}
	#endregion

	#region corLanguageKey
	/// <summary>
	/// A separate entity with its own ID field and one Chave string, built on the same pattern as
	/// corLanguage.
	/// </summary>
	[Serializable()]
	public abstract class corLanguageKey : DBEntityBase<Sige3Database>
	{
		public corLanguageKey(Sige3Database Database) : base (Database)
		{
		}

		#region "Data Members"
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = DateTime.Parse("1800-01-01");
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private string _Chave = "";
		#endregion

		#region "Properties"
		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}
		/// <summary>
		/// Alias of ID; both properties read and write _ID.
		/// </summary>
		public long LanguageKeyID
		{
			get {return _ID;}
			set {_ID = value;}
		}
		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}
		public virtual DateTime UPD
		{
			get {return _UPD;}
			set {_UPD = value;}
		}
		public virtual Int64 USR
		{
			get {return _USR;}
			set {_USR = value;}
		}
		public virtual Int64 PC
		{
			get {return _PC;}
			set {_PC = value;}
		}
		public virtual string Chave
		{
			get {return _Chave;}
			set {_Chave = value;}
		}
		#endregion

		#region "Collections"
		#endregion

		#region "Procedures"
		/// <summary>
		/// Chave goes first, then deleted, then PC and USR from Database, matching FillProperties
		/// and FillTypes.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_Chave);
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}
		
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_Chave);
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());

			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Columns 0 to 5 are Chave, deleted, ID, PC, UPD and USR. It always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Chave = dr.GetString(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_UPD = dr.GetDateTime(4);
			_USR = dr.GetInt64(5);

			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Chave");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}
		
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
		#endregion
	}
	#endregion

	#region corLanguageKeyList
	/// <summary>
	/// The element type must derive from corLanguageKey; SelectRowAll1 passes only the procedure
	/// name to LoadFromSP.
	/// </summary>
	[Serializable()]
	public abstract class corLanguageKeyList<T> : DBEntityListBase<T, Sige3Database> where T : corLanguageKey
	{

		public corLanguageKeyList(Sige3Database Database) : base (Database)
		{
		}

		#region "Methods"
		public void SelectRowAll1()
		{
			LoadFromSP("corLanguageKey_clist_SelectRowAll1");
		}
		#endregion
	}
	#endregion

	#region corLanguageList
	/// <summary>
	/// The element type must derive from corLanguage; SelectRowAll1 passes only the procedure name
	/// to LoadFromSP.
	/// </summary>
	[Serializable()]
	public abstract class corLanguageList<T> : DBEntityListBase<T, Sige3Database> where T : corLanguage
	{

		public corLanguageList(Sige3Database Database) : base (Database)
		{
		}

		#region "Methods"
		public void SelectRowAll1()
		{
			LoadFromSP("corLanguage_clist_SelectRowAll1");
		}
		#endregion
	}
	#endregion
}
