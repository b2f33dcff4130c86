/*
 * Holds one row that ties a posto id to a local id and a refeitorio id, with key, deleted flag and
 * audit fields. The base entity overrides map it to the database in one shared column order. The
 * list class loads either all rows or rows filtered by one id, each through its own stored
 * procedure.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Newtonsoft.Json;
using QuabeLor.Data;
using System.Data.SqlClient;



namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class corConfigPorteiroPostoLocal : DBEntityBase<Sige3Database>
	{
		#region Fields

		/// <summary>
		/// Backing field for both ID and ConfigPorteiroPostoLocalID. Setting either property
		/// changes both.
		/// </summary>
		long _ID = 0;
		Deleteds _deleted = Deleteds.NotDeleted;
		DateTime _UPD = DateTime.Parse("1800-01-01");
		long _USR = 0;
		long _PC = 0;
		long _refPosto = 0;
		long _refLocal = 0;
		long _refRefeitorio = 0;
		#endregion

		#region Contructors

		public corConfigPorteiroPostoLocal(Sige3Database Database) : base(Database) {}

		#endregion

		#region Properties

		public override long ID 
		{ 
			get { return _ID; }
			set { _ID = value; }
		}

		public long ConfigPorteiroPostoLocalID
		{
			get { return _ID; }
			set { _ID = value; }
		}


		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}


		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}


		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}


		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}


		public virtual long refPosto
		{
			get { return _refPosto; }
			set { _refPosto = value; }
		}


		public virtual long refLocal
		{
			get { return _refLocal; }
			set { _refLocal = value; }
		}


		public virtual long refRefeitorio
		{
			get { return _refRefeitorio; }
			set { _refRefeitorio = value; }
		}



		#endregion

		#region Methods
		/// <summary>
		/// Appends six values by position, lined up with FillProperties and FillTypes. Of the three
		/// ids, only refPosto goes through SetReference; refLocal and refRefeitorio are sent as raw
		/// longs.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) 
		{
			Parameters.Add((int)deleted);
			// PC and USR are taken from Database at save time, not from the _PC and _USR fields.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refLocal);
			Parameters.Add(SetReference(_refPosto));
			Parameters.Add(_refRefeitorio);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Sends the same six values in the same order, plus ID last so the row can be matched.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters) 
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refLocal);
			Parameters.Add(SetReference(_refPosto));
			Parameters.Add(_refRefeitorio);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Reads eight columns by ordinal: the key at 0, then the five written columns, then UPD at
		/// 6 and USR at 7.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ID = dr.GetInt64(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_PC = dr.GetInt64(2);
			_refLocal = dr.GetInt64(3);
			_refPosto = dr.GetInt64(4);
			_refRefeitorio = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);

			return true;
		}

        protected override void FillProperties(List<string> propriedades)
        {
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refLocal");
			propriedades.Add("refPosto");
			propriedades.Add("refRefeitorio");
			propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
			// Index 0 is Int32 for the int-cast deleted value, and the rest are Int64 for PC, the
			// three ids and USR.
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
        }
		#endregion
	}

	[Serializable()]
	public abstract class corConfigPorteiroPostoLocalList<T> : DBEntityListBase<T, Sige3Database> where T : corConfigPorteiroPostoLocal
	{
		#region Constructors

		public corConfigPorteiroPostoLocalList(Sige3Database Database) : base(Database) {}

		#endregion

		#region Methods

		/// <summary>
		/// SelectByrefPosto and SelectRowByPosto both take a posto id but call different
		/// procedures.
		/// </summary>
		public void SelectByrefPosto(long refPosto)
		{
			LoadFromSP("corConfigPorteiroPostoLocal_SelectByrefPosto", refPosto);
		}
		public void SelectRowAll1()
		{
			LoadFromSP("corConfigPorteiroPostoLocal_clist_SelectRowAll1");
		}

		/// <summary>
		/// Each SelectRowBy method forwards its single long argument, named ID, to its own
		/// procedure. What that id matches is decided by the procedure.
		/// </summary>
		public void SelectRowByLocal(long ID)
		{
			LoadFromSP("corConfigPorteiroPostoLocal_clist_SelectRowByLocal", ID);
		}

		public void SelectRowByPosto(long ID)
		{
			LoadFromSP("corConfigPorteiroPostoLocal_clist_SelectRowByPosto", ID);
		}

		public void SelectRowByPostoPorteiro(long ID)
		{
			LoadFromSP("corConfigPorteiroPostoLocal_clist_SelectRowByPostoPorteiro", ID);
		}

		public void SelectRowByPostoRefeitorio(long ID)
		{
			LoadFromSP("corConfigPorteiroPostoLocal_clist_SelectRowByPostoRefeitorio", ID);
		}
		#endregion

	}

}
