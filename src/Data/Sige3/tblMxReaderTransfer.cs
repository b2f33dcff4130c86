/*
 * Maps a tblMxReaderTransfer row to an object through the overrides DBEntityBase uses to write and
 * read it. The row holds a Data timestamp, int Tipo and Transferido values, and three references
 * to a group, a reader and a user. Nine values go to insert and ten to update, and eleven columns
 * come back from the reader. In every list the names run in case-insensitive alphabetical order,
 * which is why Data precedes deleted.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblMxReaderTransfer: a pending transfer of a user or access group to a card reader.
	/// </summary>
	[Serializable]
	public abstract class tblMxReaderTransfer : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		/// <summary>
		/// Data starts at 1800-01-01 and passes through GetValidDateTime in both the insert and the
		/// update list before being written.
		/// </summary>
		private DateTime _Data = new DateTime(1800, 1, 1);

		private Deleteds _deleted = Deleteds.NotDeleted;

		private long _PC = 0;

		private long _refGrupo = 0;

		private long _refMxReader = 0;

		private long _refUtilizador = 0;

		private int _Tipo = 0;

		private int _Transferido = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public tblMxReaderTransfer(Sige3Database Database) : base(Database)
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

		public virtual long refGrupo
		{
			get {return _refGrupo;}
			set {_refGrupo = value;}
		}

		public virtual long refMxReader
		{
			get {return _refMxReader;}
			set {_refMxReader = value;}
		}

		public virtual long refUtilizador
		{
			get {return _refUtilizador;}
			set {_refUtilizador = value;}
		}

		public virtual int Tipo
		{
			get {return _Tipo;}
			set {_Tipo = value;}
		}

		public virtual int Transferido
		{
			get {return _Transferido;}
			set {_Transferido = value;}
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
		/// Order must match the insert procedure: Data, deleted, PC, refGrupo, refMxReader, refUtilizador, Tipo, Transferido, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Data comes first because it sorts before deleted, and it is sent through
			// GetValidDateTime rather than raw.
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			// All three references pass through SetReference in the order refGrupo, refMxReader,
			// refUtilizador. Nothing here clears one when another is set, so a row can carry a
			// group and a user together.
			Parameters.Add(SetReference(_refGrupo));
			Parameters.Add(SetReference(_refMxReader));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_Tipo);
			// Transferido is written exactly as the caller left it; this class never changes it.
			Parameters.Add(_Transferido);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refGrupo));
			Parameters.Add(SetReference(_refMxReader));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_Tipo);
			Parameters.Add(_Transferido);
			Parameters.Add(Database.GetUSR());
			// ID is appended tenth, after USR.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order Data, deleted, ID, PC, refGrupo, refMxReader, refUtilizador, Tipo, Transferido, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Data at ordinal 0 shifts deleted to ordinal 1 and ID to ordinal 2.
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_refGrupo = dr.GetInt64(4);
			_refMxReader = dr.GetInt64(5);
			_refUtilizador = dr.GetInt64(6);
			_Tipo = dr.GetInt32(7);
			_Transferido = dr.GetInt32(8);
			_UPD = dr.GetDateTime(9);
			_USR = dr.GetInt64(10);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refGrupo");
			propriedades.Add("refMxReader");
			propriedades.Add("refUtilizador");
			propriedades.Add("Tipo");
			propriedades.Add("Transferido");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Aligned by index with FillProperties: DateTime for Data, Int32 for deleted, Tipo and
		/// Transferido, and long for PC, the three references and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
		}
	}
}
