/*
 * Maps a BioTerminalFinger row, which links refTerminal and refUtilizador with a Data timestamp,
 * between fields and the database. InitFromReader reads eight columns. The insert builder sends
 * six values and the update builder sends the same six plus ID. FillProperties and FillTypes
 * describe the six written values in insert order. PC and USR are written from the database
 * context, and UPD is only read.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of BioTerminalFinger: when a terminal last sent a user's fingerprint template.
	/// </summary>
	[Serializable]
	public abstract class BioTerminalFinger : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private DateTime _Data = new DateTime(1800, 1, 1);

		private Deleteds _deleted = Deleteds.NotDeleted;

		private long _PC = 0;

		private long _refTerminal = 0;

		private long _refUtilizador = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public BioTerminalFinger(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public virtual DateTime Data
		{
			get {return _Data;}
			set {_Data = value;}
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

		public virtual long refTerminal
		{
			get {return _refTerminal;}
			set {_refTerminal = value;}
		}

		public virtual long refUtilizador
		{
			get {return _refUtilizador;}
			set {_refUtilizador = value;}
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
		/// Order must match the insert procedure: Data, deleted, PC, refTerminal, refUtilizador, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Data passes through GetValidDateTime on both insert and update, so the two builders
			// treat the date identically.
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			// refTerminal precedes refUtilizador here, the reverse of the argument order of
			// SelectByUtilizadorTerminal in BioTerminalFingerList, so the two orders must not be
			// mixed up.
			Parameters.Add(SetReference(_refTerminal));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refTerminal));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(Database.GetUSR());
			// Six values plus ID make seven update parameters, with ID last.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order Data, deleted, ID, PC, refTerminal, refUtilizador, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Ordinals shift after deleted because ID is column 2: PC is parameter 2 but ordinal
			// 3, and the two references are ordinals 4 and 5.
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_refTerminal = dr.GetInt64(4);
			_refUtilizador = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refTerminal");
			propriedades.Add("refUtilizador");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			// One type per FillProperties entry, in the same order: Data as DateTime, deleted as
			// Int32, and PC, both references and USR as long.
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
