/*
 * Maps one tblTerceiro row, a party with address, contact, tax and payment fields, to and from
 * stored-procedure calls. InitFromReader reads twenty-six columns by fixed ordinal. The write side
 * sends twenty-four values in the order of FillProperties, and the update adds ID as a
 * twenty-fifth. FillProperties and FillTypes are parallel lists of the same twenty-four entries
 * and exclude ID and UPD. PC and USR are written from Database rather than from the object, and
 * TerceiroID is a second name for the same ID field.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblTerceiro: a client or supplier with its address, tax number, payment terms and ledger account.
	/// </summary>
	[Serializable]
	public abstract class tblTerceiro : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Shared by ID and TerceiroID, so setting either one changes both.
		/// </summary>
		private long _ID = 0;

		/// <summary>
		/// String fields default to empty strings rather than null, so an object whose text fields
		/// were never set sends empty strings for every text column.
		/// </summary>
		private string _Codigo = "";

		private string _CodigoPostal = "";

		private int _ContratoTipo = 0;

		private bool _DebitoDirectoActivo = false;

		/// <summary>
		/// deleted is stored as the Deleteds enum but travels as an int in both directions, cast at
		/// write and at read.
		/// </summary>
		private Deleteds _deleted = Deleteds.NotDeleted;

		private string _email = "";

		private int _Estado = 0;

		private string _Localidade = "";

		private string _Morada = "";

		private string _NIF = "";

		private string _Nome = "";

		private string _Observacoes = "";

		private string _Pais = "";

		private long _PC = 0;

		private bool _ReceberFacturasEmail = false;

		private long _refCondicaoPagamento = 0;

		private string _ReferenciaMB = "";

		private long _refEstablecimento = 0;

		private long _refIBANEntidade = 0;

		private long _refModoPagamentoPorDefeito = 0;

		private long _refPlano = 0;

		private string _Telefone = "";

		private int _Tipo = 0;

		/// <summary>
		/// UPD is only filled from the reader and is never part of a write.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public tblTerceiro(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		/// <summary>
		/// A non-virtual alias that reads _ID directly, so a subclass overriding ID does not change
		/// what TerceiroID returns.
		/// </summary>
		public long TerceiroID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public virtual string Codigo
		{
			get {return _Codigo;}
			set {_Codigo = value;}
		}

		public virtual string CodigoPostal
		{
			get {return _CodigoPostal;}
			set {_CodigoPostal = value;}
		}

		public virtual int ContratoTipo
		{
			get {return _ContratoTipo;}
			set {_ContratoTipo = value;}
		}

		public virtual bool DebitoDirectoActivo
		{
			get {return _DebitoDirectoActivo;}
			set {_DebitoDirectoActivo = value;}
		}

		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}

		public virtual string email
		{
			get {return _email;}
			set {_email = value;}
		}

		public virtual int Estado
		{
			get {return _Estado;}
			set {_Estado = value;}
		}

		public virtual string Localidade
		{
			get {return _Localidade;}
			set {_Localidade = value;}
		}

		public virtual string Morada
		{
			get {return _Morada;}
			set {_Morada = value;}
		}

		public virtual string NIF
		{
			get {return _NIF;}
			set {_NIF = value;}
		}

		public virtual string Nome
		{
			get {return _Nome;}
			set {_Nome = value;}
		}

		public virtual string Observacoes
		{
			get {return _Observacoes;}
			set {_Observacoes = value;}
		}

		public virtual string Pais
		{
			get {return _Pais;}
			set {_Pais = value;}
		}

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual bool ReceberFacturasEmail
		{
			get {return _ReceberFacturasEmail;}
			set {_ReceberFacturasEmail = value;}
		}

		public virtual long refCondicaoPagamento
		{
			get {return _refCondicaoPagamento;}
			set {_refCondicaoPagamento = value;}
		}

		public virtual string ReferenciaMB
		{
			get {return _ReferenciaMB;}
			set {_ReferenciaMB = value;}
		}

		public virtual long refEstablecimento
		{
			get {return _refEstablecimento;}
			set {_refEstablecimento = value;}
		}

		public virtual long refIBANEntidade
		{
			get {return _refIBANEntidade;}
			set {_refIBANEntidade = value;}
		}

		public virtual long refModoPagamentoPorDefeito
		{
			get {return _refModoPagamentoPorDefeito;}
			set {_refModoPagamentoPorDefeito = value;}
		}

		public virtual long refPlano
		{
			get {return _refPlano;}
			set {_refPlano = value;}
		}

		public virtual string Telefone
		{
			get {return _Telefone;}
			set {_Telefone = value;}
		}

		public virtual int Tipo
		{
			get {return _Tipo;}
			set {_Tipo = value;}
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
		/// Order must match the insert procedure: Codigo, CodigoPostal, ContratoTipo, DebitoDirectoActivo, deleted, email, Estado, Localidade, Morada, NIF, Nome, Observacoes, Pais, PC, ReceberFacturasEmail, refCondicaoPagamento, ReferenciaMB, refEstablecimento, refIBANEntidade, refModoPagamentoPorDefeito, refPlano, Telefone, Tipo, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Positions 0 to 23 must match the insert procedure; for example, NIF is at 9, PC at
			// 13 and USR at 23.
			Parameters.Add(_Codigo);
			Parameters.Add(_CodigoPostal);
			Parameters.Add(_ContratoTipo);
			Parameters.Add(_DebitoDirectoActivo);
			Parameters.Add((int)deleted);
			Parameters.Add(_email);
			Parameters.Add(_Estado);
			Parameters.Add(_Localidade);
			Parameters.Add(_Morada);
			Parameters.Add(_NIF);
			Parameters.Add(_Nome);
			Parameters.Add(_Observacoes);
			Parameters.Add(_Pais);
			// Database.GetPC() takes the place of the PC property, so the value set on the object
			// is not sent.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_ReceberFacturasEmail);
			// The five ref fields go through SetReference, while ReferenciaMB, despite its prefix,
			// is a string sent as it is between them.
			Parameters.Add(SetReference(_refCondicaoPagamento));
			Parameters.Add(_ReferenciaMB);
			Parameters.Add(SetReference(_refEstablecimento));
			Parameters.Add(SetReference(_refIBANEntidade));
			Parameters.Add(SetReference(_refModoPagamentoPorDefeito));
			Parameters.Add(SetReference(_refPlano));
			Parameters.Add(_Telefone);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_Codigo);
			Parameters.Add(_CodigoPostal);
			Parameters.Add(_ContratoTipo);
			Parameters.Add(_DebitoDirectoActivo);
			Parameters.Add((int)deleted);
			Parameters.Add(_email);
			Parameters.Add(_Estado);
			Parameters.Add(_Localidade);
			Parameters.Add(_Morada);
			Parameters.Add(_NIF);
			Parameters.Add(_Nome);
			Parameters.Add(_Observacoes);
			Parameters.Add(_Pais);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_ReceberFacturasEmail);
			Parameters.Add(SetReference(_refCondicaoPagamento));
			Parameters.Add(_ReferenciaMB);
			Parameters.Add(SetReference(_refEstablecimento));
			Parameters.Add(SetReference(_refIBANEntidade));
			Parameters.Add(SetReference(_refModoPagamentoPorDefeito));
			Parameters.Add(SetReference(_refPlano));
			Parameters.Add(_Telefone);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
			// ID is the only addition to the insert list, at position 24.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order Codigo, CodigoPostal, ContratoTipo, DebitoDirectoActivo, deleted, email, Estado, ID, Localidade, Morada, NIF, Nome, Observacoes, Pais, PC, ReceberFacturasEmail, refCondicaoPagamento, ReferenciaMB, refEstablecimento, refIBANEntidade, refModoPagamentoPorDefeito, refPlano, Telefone, Tipo, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Reader ordinals insert ID at 7 and UPD at 24 into the written order, so ordinals
			// here are not parameter positions; for example, NIF is ordinal 10 here but parameter
			// 9.
			_Codigo = dr.GetString(0);
			_CodigoPostal = dr.GetString(1);
			_ContratoTipo = dr.GetInt32(2);
			_DebitoDirectoActivo = dr.GetBoolean(3);
			_deleted = (Deleteds) dr.GetInt32(4);
			_email = dr.GetString(5);
			_Estado = dr.GetInt32(6);
			_ID = dr.GetInt64(7);
			_Localidade = dr.GetString(8);
			_Morada = dr.GetString(9);
			_NIF = dr.GetString(10);
			_Nome = dr.GetString(11);
			_Observacoes = dr.GetString(12);
			_Pais = dr.GetString(13);
			_PC = dr.GetInt64(14);
			_ReceberFacturasEmail = dr.GetBoolean(15);
			_refCondicaoPagamento = dr.GetInt64(16);
			_ReferenciaMB = dr.GetString(17);
			_refEstablecimento = dr.GetInt64(18);
			_refIBANEntidade = dr.GetInt64(19);
			_refModoPagamentoPorDefeito = dr.GetInt64(20);
			_refPlano = dr.GetInt64(21);
			_Telefone = dr.GetString(22);
			_Tipo = dr.GetInt32(23);
			_UPD = dr.GetDateTime(24);
			_USR = dr.GetInt64(25);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			// Index i here pairs with FillTypes index i; the list skips ID and UPD and otherwise
			// follows the parameter order.
			propriedades.Add("Codigo");
			propriedades.Add("CodigoPostal");
			propriedades.Add("ContratoTipo");
			propriedades.Add("DebitoDirectoActivo");
			propriedades.Add("deleted");
			propriedades.Add("email");
			propriedades.Add("Estado");
			propriedades.Add("Localidade");
			propriedades.Add("Morada");
			propriedades.Add("NIF");
			propriedades.Add("Nome");
			propriedades.Add("Observacoes");
			propriedades.Add("Pais");
			propriedades.Add("PC");
			propriedades.Add("ReceberFacturasEmail");
			propriedades.Add("refCondicaoPagamento");
			propriedades.Add("ReferenciaMB");
			propriedades.Add("refEstablecimento");
			propriedades.Add("refIBANEntidade");
			propriedades.Add("refModoPagamentoPorDefeito");
			propriedades.Add("refPlano");
			propriedades.Add("Telefone");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			// Twenty-four types; for example, index 4 is Int32 for deleted, because the enum is
			// written as an int, and index 16 is string for ReferenciaMB.
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
		}
	}
}
