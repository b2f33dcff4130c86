/*
 * Maps a tblMxReaderUPD row to an object through the overrides DBEntityBase uses to write and read
 * it. The row holds one refMxReader reference and four written timestamps: GrupoAcessoUPD,
 * LogAcessoUPD, PerfilHorarioUPD and UtilizadorUPD. Insert sends eight values, update adds ID as a
 * ninth, and the reader takes ten columns by ordinal. Every list keeps case-insensitive
 * alphabetical order, so GrupoAcessoUPD comes before ID among the columns.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblMxReaderUPD: when users, access groups, timetables and logs were last synchronised with a card reader.
	/// </summary>
	[Serializable]
	public abstract class tblMxReaderUPD : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		/// <summary>
		/// Each of the four written timestamps starts at 1800-01-01 and keeps that value until it
		/// is set or loaded.
		/// </summary>
		private DateTime _GrupoAcessoUPD = new DateTime(1800, 1, 1);

		private DateTime _LogAcessoUPD = new DateTime(1800, 1, 1);

		private long _PC = 0;

		private DateTime _PerfilHorarioUPD = new DateTime(1800, 1, 1);

		private long _refMxReader = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		private DateTime _UtilizadorUPD = new DateTime(1800, 1, 1);

		public tblMxReaderUPD(Sige3Database Database) : base(Database)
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

		public virtual DateTime GrupoAcessoUPD
		{
			get {return _GrupoAcessoUPD;}
			set {_GrupoAcessoUPD = value;}
		}

		public virtual DateTime LogAcessoUPD
		{
			get {return _LogAcessoUPD;}
			set {_LogAcessoUPD = value;}
		}

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual DateTime PerfilHorarioUPD
		{
			get {return _PerfilHorarioUPD;}
			set {_PerfilHorarioUPD = value;}
		}

		public virtual long refMxReader
		{
			get {return _refMxReader;}
			set {_refMxReader = value;}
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

		public virtual DateTime UtilizadorUPD
		{
			get {return _UtilizadorUPD;}
			set {_UtilizadorUPD = value;}
		}

		/// <summary>
		/// Order must match the insert procedure: deleted, GrupoAcessoUPD, LogAcessoUPD, PC, PerfilHorarioUPD, refMxReader, USR, UtilizadorUPD.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			// The four timestamps each pass through GetValidDateTime, while UPD is never written.
			// The row's UPD and these four fields are therefore separate values.
			Parameters.Add(GetValidDateTime(_GrupoAcessoUPD));
			Parameters.Add(GetValidDateTime(_LogAcessoUPD));
			Parameters.Add(Database.GetPC());
			Parameters.Add(GetValidDateTime(_PerfilHorarioUPD));
			// refMxReader goes through SetReference; it is the only reference on this row.
			Parameters.Add(SetReference(_refMxReader));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(GetValidDateTime(_UtilizadorUPD));
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(GetValidDateTime(_GrupoAcessoUPD));
			Parameters.Add(GetValidDateTime(_LogAcessoUPD));
			Parameters.Add(Database.GetPC());
			Parameters.Add(GetValidDateTime(_PerfilHorarioUPD));
			Parameters.Add(SetReference(_refMxReader));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(GetValidDateTime(_UtilizadorUPD));
			// ID is the ninth and last update argument.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order deleted, GrupoAcessoUPD, ID, LogAcessoUPD, PC, PerfilHorarioUPD, refMxReader, UPD, USR, UtilizadorUPD.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds) dr.GetInt32(0);
			// GrupoAcessoUPD at ordinal 1 comes before ID at ordinal 2, and the UPD column at
			// ordinal 7 lies between refMxReader and USR.
			_GrupoAcessoUPD = dr.GetDateTime(1);
			_ID = dr.GetInt64(2);
			_LogAcessoUPD = dr.GetDateTime(3);
			_PC = dr.GetInt64(4);
			_PerfilHorarioUPD = dr.GetDateTime(5);
			_refMxReader = dr.GetInt64(6);
			// UPD is filled only here, from ordinal 7; no parameter list carries it.
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			_UtilizadorUPD = dr.GetDateTime(9);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("GrupoAcessoUPD");
			propriedades.Add("LogAcessoUPD");
			propriedades.Add("PC");
			propriedades.Add("PerfilHorarioUPD");
			propriedades.Add("refMxReader");
			propriedades.Add("USR");
			propriedades.Add("UtilizadorUPD");
		}

		/// <summary>
		/// Aligned by index with FillProperties: Int32 for deleted, DateTime for the four
		/// timestamps, and long for PC, refMxReader and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(long));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(DateTime));
		}
	}
}
