/*
 * Maps one row linking a refRefeicaoAgenda to a refRefeitorio between an in-memory object and
 * stored-procedure calls. InitFromReader fills every backing field from a reader by fixed ordinal.
 * FillParametersInsert and FillParametersUpdate build positional parameter lists, and the update
 * list is the insert list plus ID at the end. FillProperties and FillTypes describe the written
 * columns as two parallel lists. On write, PC and USR come from Database at call time rather than
 * from the object, and UPD is only read, never sent.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblRefeicaoAgendaRefeitorio: a further canteen of a meal schedule.
	/// </summary>
	[Serializable]
	public abstract class tblRefeicaoAgendaRefeitorio : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private long _PC = 0;

		private long _refRefeicaoAgenda = 0;

		private long _refRefeitorio = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public tblRefeicaoAgendaRefeitorio(Sige3Database Database) : base(Database)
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

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual long refRefeicaoAgenda
		{
			get {return _refRefeicaoAgenda;}
			set {_refRefeicaoAgenda = value;}
		}

		public virtual long refRefeitorio
		{
			get {return _refRefeitorio;}
			set {_refRefeitorio = value;}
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
		/// Order must match the insert procedure: deleted, PC, refRefeicaoAgenda, refRefeitorio, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// deleted is cast to its integer value here and cast back from GetInt32 in
			// InitFromReader, so the enum's numeric values must stay in step with the column.
			Parameters.Add((int)deleted);
			// The PC property itself is not sent: the value written is whatever Database.GetPC()
			// returns at save time.
			Parameters.Add(Database.GetPC());
			// Both references go through SetReference instead of being added raw, and the backing
			// fields stay unchanged.
			Parameters.Add(SetReference(_refRefeicaoAgenda));
			Parameters.Add(SetReference(_refRefeitorio));
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refRefeicaoAgenda));
			Parameters.Add(SetReference(_refRefeitorio));
			Parameters.Add(Database.GetUSR());
			// ID goes last and is the only addition to the insert list, so the update call takes 6
			// values against 5 for insert.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order deleted, ID, PC, refRefeicaoAgenda, refRefeitorio, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Ordinal 1 is ID and ordinal 5 is UPD, and neither appears in FillProperties; adding
			// a column to the result set shifts every ordinal after it.
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refRefeicaoAgenda = dr.GetInt64(3);
			_refRefeitorio = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			// Names pair with FillTypes entries by position (5 each) and follow the write order
			// without ID, so keep both lists in step when adding a column.
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refRefeicaoAgenda");
			propriedades.Add("refRefeitorio");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
