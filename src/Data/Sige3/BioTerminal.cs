/*
 * Maps a BioTerminal row between its fields and the database. InitFromReader reads eighteen
 * columns by ordinal, while FillParametersInsert sends sixteen values and FillParametersUpdate
 * sends the same sixteen followed by ID. FillProperties and FillTypes describe those sixteen
 * values in the same order, so adding a column means changing all five methods in step. ID and UPD
 * are read but never sent, and PC and USR are sent from the database context rather than from the
 * fields.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of BioTerminal: a biometric terminal (address, model, mode, access point, how user ids map).
	/// </summary>
	[Serializable]
	public abstract class BioTerminal : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private bool _BypassCard = false;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private bool _ImportaAutenticacaoTerminal = false;

		private string _IP = "";

		private int _Modo = 0;

		private string _Nome = "";

		private long _PC = 0;

		private int _Porto = 0;

		private long _refAcessoPonto = 0;

		private long _refPosto = 0;

		private long _refRefeitorio = 0;

		private int _Sentido = 0;

		private int _Tipo = 0;

		private int _TipoSincronizacao = 0;

		private bool _TransfereTodosAcessos = false;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public BioTerminal(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		/// <summary>
		/// TerminalID shares _ID with ID, so setting either one changes both; unlike ID it is
		/// neither an override nor virtual.
		/// </summary>
		public long TerminalID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public virtual bool BypassCard
		{
			get {return _BypassCard;}
			set {_BypassCard = value;}
		}

		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}

		public virtual bool ImportaAutenticacaoTerminal
		{
			get {return _ImportaAutenticacaoTerminal;}
			set {_ImportaAutenticacaoTerminal = value;}
		}

		public virtual string IP
		{
			get {return _IP;}
			set {_IP = value;}
		}

		public virtual int Modo
		{
			get {return _Modo;}
			set {_Modo = value;}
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

		public virtual int Porto
		{
			get {return _Porto;}
			set {_Porto = value;}
		}

		public virtual long refAcessoPonto
		{
			get {return _refAcessoPonto;}
			set {_refAcessoPonto = value;}
		}

		public virtual long refPosto
		{
			get {return _refPosto;}
			set {_refPosto = value;}
		}

		public virtual long refRefeitorio
		{
			get {return _refRefeitorio;}
			set {_refRefeitorio = value;}
		}

		public virtual int Sentido
		{
			get {return _Sentido;}
			set {_Sentido = value;}
		}

		public virtual int Tipo
		{
			get {return _Tipo;}
			set {_Tipo = value;}
		}

		public virtual int TipoSincronizacao
		{
			get {return _TipoSincronizacao;}
			set {_TipoSincronizacao = value;}
		}

		public virtual bool TransfereTodosAcessos
		{
			get {return _TransfereTodosAcessos;}
			set {_TransfereTodosAcessos = value;}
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
		/// Order must match the insert procedure: BypassCard, deleted, ImportaAutenticacaoTerminal, IP, Modo, Nome, PC, Porto, refAcessoPonto, refPosto, refRefeitorio, Sentido, Tipo, TipoSincronizacao, TransfereTodosAcessos, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_BypassCard);
			Parameters.Add((int)deleted);
			Parameters.Add(_ImportaAutenticacaoTerminal);
			Parameters.Add(_IP);
			Parameters.Add(_Modo);
			Parameters.Add(_Nome);
			// The PC value comes from Database.GetPC() when saving, so whatever the PC property
			// holds is ignored on write.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Porto);
			// All three references go through SetReference rather than as raw longs; a reference
			// never assigned or read keeps the field's initial 0.
			Parameters.Add(SetReference(_refAcessoPonto));
			Parameters.Add(SetReference(_refPosto));
			Parameters.Add(SetReference(_refRefeitorio));
			Parameters.Add(_Sentido);
			Parameters.Add(_Tipo);
			Parameters.Add(_TipoSincronizacao);
			Parameters.Add(_TransfereTodosAcessos);
			// USR closes the list at zero-based position 15, so the insert procedure gets sixteen
			// values, BypassCard at 0 through USR at 15.
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_BypassCard);
			Parameters.Add((int)deleted);
			Parameters.Add(_ImportaAutenticacaoTerminal);
			Parameters.Add(_IP);
			Parameters.Add(_Modo);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Porto);
			Parameters.Add(SetReference(_refAcessoPonto));
			Parameters.Add(SetReference(_refPosto));
			Parameters.Add(SetReference(_refRefeitorio));
			Parameters.Add(_Sentido);
			Parameters.Add(_Tipo);
			Parameters.Add(_TipoSincronizacao);
			Parameters.Add(_TransfereTodosAcessos);
			Parameters.Add(Database.GetUSR());
			// ID is appended after USR, making seventeen update parameters; keeping it last lets
			// the update list reuse the insert order unchanged.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order BypassCard, deleted, ID, ImportaAutenticacaoTerminal, IP, Modo, Nome, PC, Porto, refAcessoPonto, refPosto, refRefeitorio, Sentido, Tipo, TipoSincronizacao, TransfereTodosAcessos, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Reader positions run ahead of parameter positions once ID is passed: IP is parameter
			// 3 but ordinal 4, and USR is parameter 15 but ordinal 17 because UPD also comes
			// before it.
			_BypassCard = dr.GetBoolean(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_ImportaAutenticacaoTerminal = dr.GetBoolean(3);
			_IP = dr.GetString(4);
			_Modo = dr.GetInt32(5);
			_Nome = dr.GetString(6);
			_PC = dr.GetInt64(7);
			_Porto = dr.GetInt32(8);
			_refAcessoPonto = dr.GetInt64(9);
			_refPosto = dr.GetInt64(10);
			_refRefeitorio = dr.GetInt64(11);
			_Sentido = dr.GetInt32(12);
			_Tipo = dr.GetInt32(13);
			_TipoSincronizacao = dr.GetInt32(14);
			_TransfereTodosAcessos = dr.GetBoolean(15);
			// UPD is only ever loaded here; neither parameter builder sends it, so setting the UPD
			// property has no effect on what is saved.
			_UPD = dr.GetDateTime(16);
			_USR = dr.GetInt64(17);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("BypassCard");
			propriedades.Add("deleted");
			propriedades.Add("ImportaAutenticacaoTerminal");
			propriedades.Add("IP");
			propriedades.Add("Modo");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("Porto");
			propriedades.Add("refAcessoPonto");
			propriedades.Add("refPosto");
			propriedades.Add("refRefeitorio");
			propriedades.Add("Sentido");
			propriedades.Add("Tipo");
			propriedades.Add("TipoSincronizacao");
			propriedades.Add("TransfereTodosAcessos");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			// Each type matches the value at the same index in FillProperties: the three flags are
			// bool, IP and Nome are string, PC, USR and the three references are long, and the
			// rest are Int32.
			tipos.Add(typeof(bool));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
		}
	}
}
