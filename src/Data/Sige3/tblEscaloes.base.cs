/*
 * Maps one row of the tiers table onto an object. The row holds a name and three external
 * identifiers as strings, plus the usual ID, deleted, PC, USR and UPD fields. InitFromReader fills
 * nine fields from reader columns 0 to 8. The insert and update methods send seven values, with
 * update appending ID. FillProperties and FillTypes list those seven values by name and type in
 * the same order. EscalaoID exposes the same backing field as ID under a second name.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Data;

	[Serializable]
	public abstract class tblEscaloes : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private string _Nome = "";

		private string _ExternalID = "";

		private string _E360ID = "";

		private string _SIGAID = "";

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		private long _PC = 0;

		public tblEscaloes(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		/// <summary>
		/// This property shares _ID with ID, so setting either one changes both. Unlike the other
		/// properties, it is not virtual.
		/// </summary>
		public long EscalaoID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}

		public virtual string Nome
		{
			get {return _Nome;}
			set {_Nome = value;}
		}

		public virtual string ExternalID
		{
			get {return _ExternalID;}
			set {_ExternalID = value;}
		}

		public virtual string E360ID
		{
			get {return _E360ID;}
			set {_E360ID = value;}
		}

		public virtual string SIGAID
		{
			get {return _SIGAID;}
			set {_SIGAID = value;}
		}

		public virtual DateTime UPD
		{
			get {return _UPD;}
			set {_UPD = value;}
		}

		public virtual long USR
		{
			get {return _USR;}
			set {_USR = value;}
		}

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			// Order: deleted, E360ID, ExternalID, Nome, PC, SIGAID, USR. FillProperties and
			// FillTypes list the same seven entries.
			Parameters.Add(_E360ID);
			Parameters.Add(_ExternalID);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_SIGAID);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_E360ID);
			Parameters.Add(_ExternalID);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_SIGAID);
			Parameters.Add(Database.GetUSR());
			// ID is appended as the eighth value, after the seven insert values.
			Parameters.Add(ID);
		}

		protected override Boolean InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			_E360ID = dr.GetString(1);
			// ID is read at position 2, between E360ID at 1 and ExternalID at 3, so the query has
			// to return the columns in exactly this order.
			_ID = (long)dr.GetInt64(2);
			_ExternalID = dr.GetString(3);
			_Nome = dr.GetString(4);
			_PC = (long)dr.GetInt64(5);
			_SIGAID = dr.GetString(6);
			_UPD = dr.GetDateTime(7);
			_USR = (long)dr.GetInt64(8);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("E360ID");
			propriedades.Add("ExternalID");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("SIGAID");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			// The types alternate to match the names: Int32, then three strings, then long for PC,
			// string for SIGAID and long for USR.
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
		}
	}
}
