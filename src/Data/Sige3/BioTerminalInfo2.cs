/*
 * Maps a BioTerminalInfo2 row, a status record tied to a terminal through refTerminal, between
 * fields and the database. InitFromReader reads fourteen columns by ordinal, while
 * FillParametersInsert sends twelve values and FillParametersUpdate sends the same twelve followed
 * by ID. FillProperties and FillTypes list those twelve values in the same order and must change
 * together with both builders. PC and USR come from the database context on save, and UPD is only
 * read.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of BioTerminalInfo2: the state of a terminal (online, users, rules, last send, recovered events).
	/// </summary>
	[Serializable]
	public abstract class BioTerminalInfo2 : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private int _Enviado = 0;

		private int _EventosRecuperados = 0;

		private DateTime _EventosRecuperadosData = new DateTime(1800, 1, 1);

		private bool _FullAccess = false;

		private int _NumUtilizadores = 0;

		private string _Obs = "";

		private bool _Online = false;

		private long _PC = 0;

		private long _refTerminal = 0;

		private string _Regras = "";

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public BioTerminalInfo2(Sige3Database Database) : base(Database)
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

		public virtual int Enviado
		{
			get {return _Enviado;}
			set {_Enviado = value;}
		}

		public virtual int EventosRecuperados
		{
			get {return _EventosRecuperados;}
			set {_EventosRecuperados = value;}
		}

		public virtual DateTime EventosRecuperadosData
		{
			get {return _EventosRecuperadosData;}
			set {_EventosRecuperadosData = value;}
		}

		public virtual bool FullAccess
		{
			get {return _FullAccess;}
			set {_FullAccess = value;}
		}

		public virtual int NumUtilizadores
		{
			get {return _NumUtilizadores;}
			set {_NumUtilizadores = value;}
		}

		public virtual string Obs
		{
			get {return _Obs;}
			set {_Obs = value;}
		}

		public virtual bool Online
		{
			get {return _Online;}
			set {_Online = value;}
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

		public virtual string Regras
		{
			get {return _Regras;}
			set {_Regras = value;}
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
		/// Order must match the insert procedure: deleted, Enviado, EventosRecuperados, EventosRecuperadosData, FullAccess, NumUtilizadores, Obs, Online, PC, refTerminal, Regras, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Enviado);
			Parameters.Add(_EventosRecuperados);
			// EventosRecuperadosData is the only date written and goes through GetValidDateTime,
			// like the date fields of BioFeriado and BioTerminalFinger.
			Parameters.Add(GetValidDateTime(_EventosRecuperadosData));
			Parameters.Add(_FullAccess);
			Parameters.Add(_NumUtilizadores);
			Parameters.Add(_Obs);
			// Online, like FullAccess, is sent as bool, matching typeof(bool) at the same position
			// in FillTypes.
			Parameters.Add(_Online);
			Parameters.Add(Database.GetPC());
			// The terminal reference is passed through SetReference, while PC, sent just before
			// it, is taken from Database.GetPC() and not from _PC.
			Parameters.Add(SetReference(_refTerminal));
			// Regras and Obs are sent as the strings held, and both start empty rather than null
			// on a new object.
			Parameters.Add(_Regras);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Enviado);
			Parameters.Add(_EventosRecuperados);
			Parameters.Add(GetValidDateTime(_EventosRecuperadosData));
			Parameters.Add(_FullAccess);
			Parameters.Add(_NumUtilizadores);
			Parameters.Add(_Obs);
			Parameters.Add(_Online);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refTerminal));
			Parameters.Add(_Regras);
			Parameters.Add(Database.GetUSR());
			// ID is the thirteenth and last update parameter, after USR.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order deleted, Enviado, EventosRecuperados, EventosRecuperadosData, FullAccess, ID, NumUtilizadores, Obs, Online, PC, refTerminal, Regras, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Here ID sits at ordinal 5, between FullAccess and NumUtilizadores, so from
			// NumUtilizadores on each ordinal is one above its parameter position, and USR is two
			// above, at ordinal 13, because UPD comes before it.
			_deleted = (Deleteds) dr.GetInt32(0);
			_Enviado = dr.GetInt32(1);
			_EventosRecuperados = dr.GetInt32(2);
			_EventosRecuperadosData = dr.GetDateTime(3);
			_FullAccess = dr.GetBoolean(4);
			_ID = dr.GetInt64(5);
			_NumUtilizadores = dr.GetInt32(6);
			_Obs = dr.GetString(7);
			_Online = dr.GetBoolean(8);
			_PC = dr.GetInt64(9);
			_refTerminal = dr.GetInt64(10);
			_Regras = dr.GetString(11);
			_UPD = dr.GetDateTime(12);
			_USR = dr.GetInt64(13);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Enviado");
			propriedades.Add("EventosRecuperados");
			propriedades.Add("EventosRecuperadosData");
			propriedades.Add("FullAccess");
			propriedades.Add("NumUtilizadores");
			propriedades.Add("Obs");
			propriedades.Add("Online");
			propriedades.Add("PC");
			propriedades.Add("refTerminal");
			propriedades.Add("Regras");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			// Index by index this matches FillProperties: deleted, Enviado, EventosRecuperados and
			// NumUtilizadores are Int32, the date is DateTime, FullAccess and Online are bool, Obs
			// and Regras are string, and PC, refTerminal and USR are long.
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
		}
	}
}
