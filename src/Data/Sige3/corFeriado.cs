/*
 * Stores a named date record as an abstract entity on Sige3Database, with an abstract list type
 * that loads sets of these records. The base class gets column names and types from FillProperties
 * and FillTypes, and it gets values from the two parameter methods; all four use the order Data,
 * deleted, Nome, PC, USR. InitFromReader maps a row back by position in alphabetical column order,
 * including ID and UPD.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	#region corFeriado
	[Serializable()]
	public abstract class corFeriado : DBEntityBase<Sige3Database>
	{
		public corFeriado(Sige3Database Database) : base (Database)
		{
		}

		#region "Data Members"
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = DateTime.Parse("1800-01-01");
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private string _Nome = "";
		/// <summary>
		/// Defaults to 1800-01-01 and goes through GetValidDateTime before every insert or update,
		/// unlike UPD, which is never written.
		/// </summary>
		private DateTime _Data = DateTime.Parse("1800-01-01");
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
		public long FeriadoID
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
		public virtual DateTime Data
		{
			get {return _Data;}
			set {_Data = value;}
		}
		#endregion

		#region "Collections"
		#endregion

		#region "Procedures"
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// Sends the five insert values and then ID, six in all, so ID is always the last
		/// parameter.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());

			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Columns 0 to 6 are Data, deleted, ID, Nome, PC, UPD and USR. It always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_Nome = dr.GetString(3);
			_PC = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);

			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}
		
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
		#endregion
	}
	#endregion

	#region corFeriadoList
	[Serializable()]
	public abstract class corFeriadoList<T> : DBEntityListBase<T, Sige3Database> where T : corFeriado
	{

		public corFeriadoList(Sige3Database Database) : base (Database)
		{
		}

		#region "Methods"
		public void SelectRowAll1()
		{
			LoadFromSP("corFeriado_clist_SelectRowAll1");
		}
		
		public void SelectRowAllOrderByDataDesc()
		{
			LoadFromSP("corFeriado_clist_SelectRowAllOrderByDataDesc");
		}
		
		/// <summary>
		/// Passes the date straight to LoadFromSP, without GetValidDateTime, unlike the entity's
		/// own writes.
		/// </summary>
		public void SelectRowByDate(DateTime Data)
		{
			LoadFromSP("corFeriado_clist_SelectRowByDate", Data);
		}
		#endregion
	}
	#endregion
}
