/*
 * Holds one BioTerminalTransferAux row and maps it to and from the database through the same
 * overrides as BioTerminalTransfer. The columns match that row's, except that IDTerminal is
 * dropped and refBioTerminalTransfer is added between PC and refFeriado. Insert sends sixteen
 * values, and update sends the same ones with ID last. The reader takes eighteen ordinals,
 * including ID and UPD. FillProperties and FillTypes repeat the insert order and must be kept in
 * step with it. There is no Purge here.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of BioTerminalTransferAux: a finished terminal job moved out of BioTerminalTransfer (refBioTerminalTransfer).
	/// </summary>
	[Serializable]
	public abstract class BioTerminalTransferAux : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		/// <summary>
		/// Dates default to 1800-01-01 and pass through GetValidDateTime when saved.
		/// </summary>
		private DateTime _data = new DateTime(1800, 1, 1);

		private Deleteds _deleted = Deleteds.NotDeleted;

		private DateTime _df = new DateTime(1800, 1, 1);

		private DateTime _di = new DateTime(1800, 1, 1);

		private string _Info = "";

		private long _mascara = 0;

		/// <summary>
		/// Only set by the reader; insert and update write Database.GetPC() in its place.
		/// </summary>
		private long _PC = 0;

		/// <summary>
		/// Stored as a plain long; it is sent through SetReference like the other ref fields.
		/// </summary>
		private long _refBioTerminalTransfer = 0;

		private long _refFeriado = 0;

		private long _refGrupoAcesso = 0;

		private long _refHorario = 0;

		private long _refTerminal = 0;

		private long _refutilizador = 0;

		private int _Tipo = 0;

		private int _Transferido = 0;

		/// <summary>
		/// Loaded from ordinal 16, but never sent back to the database.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);

		/// <summary>
		/// Overwritten on save by Database.GetUSR(), so assigning it has no effect on the stored
		/// row.
		/// </summary>
		private long _USR = 0;

		public BioTerminalTransferAux(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public virtual DateTime data
		{
			get {return _data;}
			set {_data = value;}
		}

		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}

		public virtual DateTime df
		{
			get {return _df;}
			set {_df = value;}
		}

		public virtual DateTime di
		{
			get {return _di;}
			set {_di = value;}
		}

		public virtual string Info
		{
			get {return _Info;}
			set {_Info = value;}
		}

		public virtual long mascara
		{
			get {return _mascara;}
			set {_mascara = value;}
		}

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual long refBioTerminalTransfer
		{
			get {return _refBioTerminalTransfer;}
			set {_refBioTerminalTransfer = value;}
		}

		public virtual long refFeriado
		{
			get {return _refFeriado;}
			set {_refFeriado = value;}
		}

		public virtual long refGrupoAcesso
		{
			get {return _refGrupoAcesso;}
			set {_refGrupoAcesso = value;}
		}

		public virtual long refHorario
		{
			get {return _refHorario;}
			set {_refHorario = value;}
		}

		public virtual long refTerminal
		{
			get {return _refTerminal;}
			set {_refTerminal = value;}
		}

		public virtual long refutilizador
		{
			get {return _refutilizador;}
			set {_refutilizador = value;}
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
		/// Order must match the insert procedure: data, deleted, df, di, Info, mascara, PC, refBioTerminalTransfer, refFeriado, refGrupoAcesso, refHorario, refTerminal, refutilizador, Tipo, Transferido, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_data));
			// The deleted flag is sent as an int and restored by casting in InitFromReader.
			Parameters.Add((int)deleted);
			Parameters.Add(GetValidDateTime(_df));
			Parameters.Add(GetValidDateTime(_di));
			Parameters.Add(_Info);
			Parameters.Add(_mascara);
			// Workstation from the database object; 0 when PostoID fails or GetPC is re-entered.
			Parameters.Add(Database.GetPC());
			// The link to the originating transfer row comes right after PC; the procedures take
			// it positionally, so moving it breaks both calls.
			Parameters.Add(SetReference(_refBioTerminalTransfer));
			Parameters.Add(SetReference(_refFeriado));
			Parameters.Add(SetReference(_refGrupoAcesso));
			Parameters.Add(SetReference(_refHorario));
			Parameters.Add(SetReference(_refTerminal));
			Parameters.Add(SetReference(_refutilizador));
			Parameters.Add(_Tipo);
			Parameters.Add(_Transferido);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Mirrors the insert parameters, then adds ID as the last value to select the row to
		/// change.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_data));
			Parameters.Add((int)deleted);
			Parameters.Add(GetValidDateTime(_df));
			Parameters.Add(GetValidDateTime(_di));
			Parameters.Add(_Info);
			Parameters.Add(_mascara);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refBioTerminalTransfer));
			Parameters.Add(SetReference(_refFeriado));
			Parameters.Add(SetReference(_refGrupoAcesso));
			Parameters.Add(SetReference(_refHorario));
			Parameters.Add(SetReference(_refTerminal));
			Parameters.Add(SetReference(_refutilizador));
			Parameters.Add(_Tipo);
			Parameters.Add(_Transferido);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order data, deleted, df, di, ID, Info, mascara, PC, refBioTerminalTransfer, refFeriado, refGrupoAcesso, refHorario, refTerminal, refutilizador, Tipo, Transferido, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_data = dr.GetDateTime(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_df = dr.GetDateTime(2);
			_di = dr.GetDateTime(3);
			_ID = dr.GetInt64(4);
			// Info is at ordinal 5 here, one lower than in BioTerminalTransfer, because this table
			// has no IDTerminal column.
			_Info = dr.GetString(5);
			_mascara = dr.GetInt64(6);
			_PC = dr.GetInt64(7);
			// Ordinal 8; every ordinal from refFeriado on matches BioTerminalTransfer again.
			_refBioTerminalTransfer = dr.GetInt64(8);
			_refFeriado = dr.GetInt64(9);
			_refGrupoAcesso = dr.GetInt64(10);
			_refHorario = dr.GetInt64(11);
			_refTerminal = dr.GetInt64(12);
			_refutilizador = dr.GetInt64(13);
			_Tipo = dr.GetInt32(14);
			_Transferido = dr.GetInt32(15);
			_UPD = dr.GetDateTime(16);
			_USR = dr.GetInt64(17);
			// Returns true unconditionally, so each row read is taken as valid.
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			// Sixteen names in insert order, without ID and UPD; they must pair one to one with
			// FillTypes.
			propriedades.Add("data");
			propriedades.Add("deleted");
			propriedades.Add("df");
			propriedades.Add("di");
			propriedades.Add("Info");
			propriedades.Add("mascara");
			propriedades.Add("PC");
			propriedades.Add("refBioTerminalTransfer");
			propriedades.Add("refFeriado");
			propriedades.Add("refGrupoAcesso");
			propriedades.Add("refHorario");
			propriedades.Add("refTerminal");
			propriedades.Add("refutilizador");
			propriedades.Add("Tipo");
			propriedades.Add("Transferido");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			// Types follow FillProperties entry by entry; deleted is Int32 because it is saved as
			// an int.
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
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
