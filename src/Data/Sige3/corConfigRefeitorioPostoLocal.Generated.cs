/*
 * Holds one row that pairs a posto id with a refeitorio id, with key, deleted flag and audit
 * fields. The base entity overrides map it to the database in one shared column order. The list
 * class loads all rows, or the rows for one posto or one refeitorio.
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
	public abstract class corConfigRefeitorioPostoLocal : DBEntityBase<Sige3Database>
	{
		#region Fields

		/// <summary>
		/// Backing field for both ID and ConfigRefeitorioPostoLocalID.
		/// </summary>
		long _ID = 0;
		Deleteds _deleted = Deleteds.NotDeleted;
		DateTime _UPD = DateTime.Parse("1800-01-01");
		long _USR = 0;
		long _PC = 0;
		long _refPosto = 0;
		long _refRefeitorio = 0;
		#endregion

		#region Contructors

		public corConfigRefeitorioPostoLocal(Sige3Database Database) : base(Database) {}

		#endregion

		#region Properties

		public override long ID 
		{ 
			get { return _ID; }
			set { _ID = value; }
		}

		public long ConfigRefeitorioPostoLocalID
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


		public virtual long refRefeitorio
		{
			get { return _refRefeitorio; }
			set { _refRefeitorio = value; }
		}



		#endregion

		#region Methods
		/// <summary>
		/// Appends five values by position, matching FillProperties and FillTypes. Both ids are
		/// sent as raw longs without SetReference, and PC and USR come from Database.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) 
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refPosto);
			Parameters.Add(_refRefeitorio);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Sends the insert values in the same order, with ID appended as the sixth value.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters) 
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refPosto);
			Parameters.Add(_refRefeitorio);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Reads seven columns by ordinal, with the key first at 0 and USR last at 6. UPD at 5 is
		/// read but never written.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ID = dr.GetInt64(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_PC = dr.GetInt64(2);
			_refPosto = dr.GetInt64(3);
			_refRefeitorio = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);

			return true;
		}

        protected override void FillProperties(List<string> propriedades)
        {
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refPosto");
			propriedades.Add("refRefeitorio");
			propriedades.Add("USR");
        }

        /// <summary>
        /// Index 0 is Int32 for the int-cast deleted value, followed by Int64 for PC, the two ids
        /// and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
        }
		#endregion
	}

	[Serializable()]
	public abstract class corConfigRefeitorioPostoLocalList<T> : DBEntityListBase<T, Sige3Database> where T : corConfigRefeitorioPostoLocal
	{
		#region Constructors

		public corConfigRefeitorioPostoLocalList(Sige3Database Database) : base(Database) {}

		#endregion

		#region Methods

		public void SelectRowAll1()
		{
			LoadFromSP("corConfigRefeitorioPostoLocal_clist_SelectRowAll1");
		}

		/// <summary>
		/// Passes the posto id as the procedure's single argument.
		/// </summary>
		public void SelectRowAllByPosto(long Posto)
		{
			LoadFromSP("corConfigRefeitorioPostoLocal_clist_SelectRowAllByPosto", Posto);
		}

		/// <summary>
		/// Passes the refeitorio id as the procedure's single argument.
		/// </summary>
		public void SelectRowAllByRefeitorio(long Refeitorio)
		{
			LoadFromSP("corConfigRefeitorioPostoLocal_clist_SelectRowAllByRefeitorio", Refeitorio);
		}
		#endregion

	}

}
