/*
 * Holds an abstract entity with two numeric fields, chave and ordem, plus the deleted and audit
 * fields, and an abstract list that loads these records for one operator or all at once. Writes
 * send chave, deleted and ordem, then PC and USR from Database, in the same order as
 * FillProperties and FillTypes; updates add ID at the end. InitFromReader reads seven columns by
 * position in alphabetical order of name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	#region corGestorTop
	[Serializable()]
	public abstract class corGestorTop : DBEntityBase<Sige3Database>
	{
		public corGestorTop(Sige3Database Database) : base (Database)
		{
		}

		#region "Data Members"
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private Int64 _chave = 0;
		private Int64 _ordem = 0;
		private DateTime _UPD = DateTime.Parse("1800-01-01");
		private Int64 _USR = 0;
		private Int64 _PC = 0;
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
		public long GestorTopID
		{
			get {return _ID;}
			set {_ID = value;}
		}
		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}
		public virtual Int64 chave
		{
			get {return _chave;}
			set {_chave = value;}
		}
		public virtual Int64 ordem
		{
			get {return _ordem;}
			set {_ordem = value;}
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
		#endregion

		#region "Collections"
		#endregion

		#region "Procedures"
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_chave);
			Parameters.Add((int)deleted);
			Parameters.Add(_ordem);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// Same five values as the insert, followed by ID as the sixth, which must stay last.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_chave);
			Parameters.Add((int)deleted);
			Parameters.Add(_ordem);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());

			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Columns 0 to 6 are chave, deleted, ID, ordem, PC, UPD and USR. The stored PC and USR are
		/// loaded here, although writes take those values from Database. It always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_chave = dr.GetInt64(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_ordem = dr.GetInt64(3);
			_PC = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);

			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("chave");
			propriedades.Add("deleted");
			propriedades.Add("ordem");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// One type for each name in FillProperties: deleted is int and the other four are long.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
		#endregion
	}
	#endregion

	#region corGestorTopList
	[Serializable()]
	public abstract class corGestorTopList<T> : DBEntityListBase<T, Sige3Database> where T : corGestorTop
	{

		public corGestorTopList(Sige3Database Database) : base (Database)
		{
		}

		#region "Methods"
		/// <summary>
		/// The entity has no OperadorID field; the id is only passed to LoadFromSP together with
		/// the procedure name.
		/// </summary>
		public void SelectByOperador(long OperadorID)
		{
			LoadFromSP("corGestorTop_clist_SelectByOperador", OperadorID);
		}
		
		public void SelectRowAll1()
		{
			LoadFromSP("corGestorTop_clist_SelectRowAll1");
		}
		#endregion
	}
	#endregion
}
