/*
 * Maps a school-cycle row, with a Nome and an ExternalID string, to an entity that the base class
 * saves and loads. Both strings start as empty text, not null, and are written as given. PC and
 * USR come from Database at save time rather than from the fields. FillProperties and FillTypes
 * must line up position by position with the insert parameters.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblTurmaCiclo: a school cycle that classes belong to.
	/// </summary>
	[Serializable]
	public abstract class tblTurmaCiclo : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private string _ExternalID = "";

		private string _Nome = "";

		private long _PC = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public tblTurmaCiclo(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}

		public virtual string ExternalID
		{
			get {return _ExternalID;}
			set {_ExternalID = value;}
		}

		public virtual string Nome
		{
			get {return _Nome;}
			set {_Nome = value;}
		}

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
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

		/// <summary>
		/// Order must match the insert procedure: deleted, ExternalID, Nome, PC, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			// ExternalID comes before Nome here and in FillProperties. Both are strings, so
			// FillTypes would not reveal a swap, which would write each value into the other
			// column.
			Parameters.Add(_ExternalID);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Same as the insert with ID appended last.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_ExternalID);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order deleted, ExternalID, ID, Nome, PC, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			_ExternalID = dr.GetString(1);
			// In the row, ID sits between ExternalID and Nome, so these ordinals do not match the
			// parameter positions.
			_ID = dr.GetInt64(2);
			_Nome = dr.GetString(3);
			_PC = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("ExternalID");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			// There is one entry for each FillProperties name, in the same position. deleted is
			// Int32 because the enum is cast to int in the parameters.
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
