/*
 * Maps one tblDocumentoLinha row, the widest entity here, between its fields and the data layer.
 * InitFromReader reads 49 columns by fixed ordinal, with ID at 7 and UPD at 47.
 * FillParametersInsert sends 47 values, FillParametersUpdate sends the same 47 plus ID, and
 * FillProperties and FillTypes name and type those 47 in the same order. PC and USR are taken from
 * Database on each write, dates go through GetValidDateTime, ref-prefixed ids go through
 * SetReference, and UPD is never written.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblDocumentoLinha: one line of a document (product, quantity, prices, VAT and totals).
	/// </summary>
	[Serializable]
	public abstract class tblDocumentoLinha : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// 0 on a new instance; it is read from ordinal 7 and sent only as the 48th and final
		/// update parameter.
		/// </summary>
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		/// <summary>
		/// Rates and quantities such as DescontoTaxa, IvaTaxa, PercentagemRetencao, Quant and
		/// EncQuantEntregue are double, while Multa, the unit prices and the totals are decimal;
		/// FillTypes and the reader calls follow the same split.
		/// </summary>
		private double _DescontoTaxa = 0;

		/// <summary>
		/// Text fields start as empty strings, so a new row sends an empty string rather than null
		/// for any text left unset.
		/// </summary>
		private string _Descricao = "";

		private string _DescricaoProduto = "";

		/// <summary>
		/// All four DateTime fields start at 1800-01-01; EncData, MarcacaoFim and MarcacaoInicio
		/// pass through GetValidDateTime on write, and UPD is not written at all.
		/// </summary>
		private DateTime _EncData = new DateTime(1800, 1, 1);

		/// <summary>
		/// Encomenda, IsMulta, IvaIncluido and the two Marcacao flags are bools read with
		/// GetBoolean and sent as bool values.
		/// </summary>
		private bool _Encomenda = false;

		private double _EncQuantEntregue = 0;

		/// <summary>
		/// IsMulta is a flag kept beside the Multa amount; this class does not tie one to the
		/// other.
		/// </summary>
		private bool _IsMulta = false;

		private bool _IvaIncluido = false;

		private double _IvaTaxa = 0;

		private int _IvaTipoCodigo = 0;

		private bool _MarcacaoActiva = false;

		private bool _MarcacaoAutomatica = false;

		private DateTime _MarcacaoFim = new DateTime(1800, 1, 1);

		private DateTime _MarcacaoInicio = new DateTime(1800, 1, 1);

		/// <summary>
		/// MarcacaoSemana is an int read at ordinal 16 and typed Int32 at index 15 of FillTypes.
		/// </summary>
		private int _MarcacaoSemana = 0;

		private string _MotivoCodigoIva = "";

		private string _MotivoIva = "";

		private decimal _Multa = 0;

		private int _Ordem = 0;

		private long _PC = 0;

		/// <summary>
		/// PercentagemRetencao is a double rate stored beside refRetencaoFonte; neither is derived
		/// from the other here.
		/// </summary>
		private double _PercentagemRetencao = 0;

		private decimal _PrecoUnitario = 0;

		/// <summary>
		/// PrecoUnitario2 and Total2SemIva are separate stored values; nothing here derives them
		/// from PrecoUnitario or TotalSemIva.
		/// </summary>
		private decimal _PrecoUnitario2 = 0;

		private double _Quant = 0;

		/// <summary>
		/// RecRefDocumento is an id-like long but is written as its raw value, not through
		/// SetReference as the ref-prefixed fields are.
		/// </summary>
		private long _RecRefDocumento = 0;

		/// <summary>
		/// Each ref-prefixed long defaults to 0 and is wrapped by SetReference on every write.
		/// </summary>
		private long _refAcessoRegraUtilizador = 0;

		private long _refBusPasse = 0;

		private long _refBusPeriodo = 0;

		private long _refBusZona = 0;

		private long _refCiclo = 0;

		private long _refDocumento = 0;

		private long _refEncomendaOrder = 0;

		private string _Referencia = "";

		private long _refEscalao = 0;

		private long _refPeriodo = 0;

		private long _refPlano = 0;

		private long _refProduto = 0;

		private long _refRefeitorio = 0;

		private long _refRetencaoFonte = 0;

		private long _refUtilizador = 0;

		private int _Tipo = 0;

		/// <summary>
		/// The totals are stored as given; this class never multiplies Quant by a price or applies
		/// IvaTaxa, so whatever the caller assigns is written as is.
		/// </summary>
		private decimal _Total2SemIva = 0;

		private decimal _TotalIva = 0;

		private decimal _TotalSemIva = 0;

		private string _Unidade = "";

		/// <summary>
		/// Set only by InitFromReader from ordinal 47; changing it has no effect on writes.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);

		/// <summary>
		/// Read from ordinal 48, but writes send Database.GetUSR() instead, so this value is not
		/// what gets stored.
		/// </summary>
		private long _USR = 0;

		public tblDocumentoLinha(Sige3Database Database) : base(Database)
		{
		}

		/// <summary>
		/// ID and deleted override members of DBEntityBase; the other properties are virtual so
		/// subclasses can replace them.
		/// </summary>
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

		public virtual double DescontoTaxa
		{
			get {return _DescontoTaxa;}
			set {_DescontoTaxa = value;}
		}

		public virtual string Descricao
		{
			get {return _Descricao;}
			set {_Descricao = value;}
		}

		public virtual string DescricaoProduto
		{
			get {return _DescricaoProduto;}
			set {_DescricaoProduto = value;}
		}

		public virtual DateTime EncData
		{
			get {return _EncData;}
			set {_EncData = value;}
		}

		public virtual bool Encomenda
		{
			get {return _Encomenda;}
			set {_Encomenda = value;}
		}

		public virtual double EncQuantEntregue
		{
			get {return _EncQuantEntregue;}
			set {_EncQuantEntregue = value;}
		}

		public virtual bool IsMulta
		{
			get {return _IsMulta;}
			set {_IsMulta = value;}
		}

		public virtual bool IvaIncluido
		{
			get {return _IvaIncluido;}
			set {_IvaIncluido = value;}
		}

		public virtual double IvaTaxa
		{
			get {return _IvaTaxa;}
			set {_IvaTaxa = value;}
		}

		public virtual int IvaTipoCodigo
		{
			get {return _IvaTipoCodigo;}
			set {_IvaTipoCodigo = value;}
		}

		public virtual bool MarcacaoActiva
		{
			get {return _MarcacaoActiva;}
			set {_MarcacaoActiva = value;}
		}

		public virtual bool MarcacaoAutomatica
		{
			get {return _MarcacaoAutomatica;}
			set {_MarcacaoAutomatica = value;}
		}

		public virtual DateTime MarcacaoFim
		{
			get {return _MarcacaoFim;}
			set {_MarcacaoFim = value;}
		}

		public virtual DateTime MarcacaoInicio
		{
			get {return _MarcacaoInicio;}
			set {_MarcacaoInicio = value;}
		}

		public virtual int MarcacaoSemana
		{
			get {return _MarcacaoSemana;}
			set {_MarcacaoSemana = value;}
		}

		public virtual string MotivoCodigoIva
		{
			get {return _MotivoCodigoIva;}
			set {_MotivoCodigoIva = value;}
		}

		public virtual string MotivoIva
		{
			get {return _MotivoIva;}
			set {_MotivoIva = value;}
		}

		public virtual decimal Multa
		{
			get {return _Multa;}
			set {_Multa = value;}
		}

		public virtual int Ordem
		{
			get {return _Ordem;}
			set {_Ordem = value;}
		}

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual double PercentagemRetencao
		{
			get {return _PercentagemRetencao;}
			set {_PercentagemRetencao = value;}
		}

		public virtual decimal PrecoUnitario
		{
			get {return _PrecoUnitario;}
			set {_PrecoUnitario = value;}
		}

		public virtual decimal PrecoUnitario2
		{
			get {return _PrecoUnitario2;}
			set {_PrecoUnitario2 = value;}
		}

		public virtual double Quant
		{
			get {return _Quant;}
			set {_Quant = value;}
		}

		public virtual long RecRefDocumento
		{
			get {return _RecRefDocumento;}
			set {_RecRefDocumento = value;}
		}

		public virtual long refAcessoRegraUtilizador
		{
			get {return _refAcessoRegraUtilizador;}
			set {_refAcessoRegraUtilizador = value;}
		}

		public virtual long refBusPasse
		{
			get {return _refBusPasse;}
			set {_refBusPasse = value;}
		}

		public virtual long refBusPeriodo
		{
			get {return _refBusPeriodo;}
			set {_refBusPeriodo = value;}
		}

		public virtual long refBusZona
		{
			get {return _refBusZona;}
			set {_refBusZona = value;}
		}

		public virtual long refCiclo
		{
			get {return _refCiclo;}
			set {_refCiclo = value;}
		}

		public virtual long refDocumento
		{
			get {return _refDocumento;}
			set {_refDocumento = value;}
		}

		public virtual long refEncomendaOrder
		{
			get {return _refEncomendaOrder;}
			set {_refEncomendaOrder = value;}
		}

		public virtual string Referencia
		{
			get {return _Referencia;}
			set {_Referencia = value;}
		}

		public virtual long refEscalao
		{
			get {return _refEscalao;}
			set {_refEscalao = value;}
		}

		public virtual long refPeriodo
		{
			get {return _refPeriodo;}
			set {_refPeriodo = value;}
		}

		public virtual long refPlano
		{
			get {return _refPlano;}
			set {_refPlano = value;}
		}

		public virtual long refProduto
		{
			get {return _refProduto;}
			set {_refProduto = value;}
		}

		public virtual long refRefeitorio
		{
			get {return _refRefeitorio;}
			set {_refRefeitorio = value;}
		}

		public virtual long refRetencaoFonte
		{
			get {return _refRetencaoFonte;}
			set {_refRetencaoFonte = value;}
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

		public virtual decimal Total2SemIva
		{
			get {return _Total2SemIva;}
			set {_Total2SemIva = value;}
		}

		public virtual decimal TotalIva
		{
			get {return _TotalIva;}
			set {_TotalIva = value;}
		}

		public virtual decimal TotalSemIva
		{
			get {return _TotalSemIva;}
			set {_TotalSemIva = value;}
		}

		public virtual string Unidade
		{
			get {return _Unidade;}
			set {_Unidade = value;}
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
		/// Order must match the insert procedure: deleted, DescontoTaxa, Descricao, DescricaoProduto, EncData, Encomenda, EncQuantEntregue, IsMulta, IvaIncluido, IvaTaxa, IvaTipoCodigo, MarcacaoActiva, MarcacaoAutomatica, MarcacaoFim, MarcacaoInicio, MarcacaoSemana, MotivoCodigoIva, MotivoIva, Multa, Ordem, PC, PercentagemRetencao, PrecoUnitario, PrecoUnitario2, Quant, RecRefDocumento, refAcessoRegraUtilizador, refBusPasse, refBusPeriodo, refBusZona, refCiclo, refDocumento, refEncomendaOrder, Referencia, refEscalao, refPeriodo, refPlano, refProduto, refRefeitorio, refRetencaoFonte, refUtilizador, Tipo, Total2SemIva, TotalIva, TotalSemIva, Unidade, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// deleted is sent as its int value, matching the Int32 type FillTypes gives it.
			Parameters.Add((int)deleted);
			// From here on, values follow the summary's order one field per line; no value is
			// computed, only copied from a field or fetched from Database.
			Parameters.Add(_DescontoTaxa);
			Parameters.Add(_Descricao);
			Parameters.Add(_DescricaoProduto);
			// Each of the three writable dates passes through GetValidDateTime, in both insert and
			// update.
			Parameters.Add(GetValidDateTime(_EncData));
			Parameters.Add(_Encomenda);
			Parameters.Add(_EncQuantEntregue);
			Parameters.Add(_IsMulta);
			Parameters.Add(_IvaIncluido);
			Parameters.Add(_IvaTaxa);
			Parameters.Add(_IvaTipoCodigo);
			Parameters.Add(_MarcacaoActiva);
			Parameters.Add(_MarcacaoAutomatica);
			Parameters.Add(GetValidDateTime(_MarcacaoFim));
			Parameters.Add(GetValidDateTime(_MarcacaoInicio));
			Parameters.Add(_MarcacaoSemana);
			Parameters.Add(_MotivoCodigoIva);
			Parameters.Add(_MotivoIva);
			Parameters.Add(_Multa);
			Parameters.Add(_Ordem);
			// Position 21 of 47: the live Database.GetPC() value is sent, so an assigned PC
			// property is ignored on write.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PercentagemRetencao);
			Parameters.Add(_PrecoUnitario);
			Parameters.Add(_PrecoUnitario2);
			Parameters.Add(_Quant);
			// RecRefDocumento is added raw, unlike the SetReference-wrapped ids that follow.
			Parameters.Add(_RecRefDocumento);
			Parameters.Add(SetReference(_refAcessoRegraUtilizador));
			Parameters.Add(SetReference(_refBusPasse));
			Parameters.Add(SetReference(_refBusPeriodo));
			Parameters.Add(SetReference(_refBusZona));
			Parameters.Add(SetReference(_refCiclo));
			Parameters.Add(SetReference(_refDocumento));
			Parameters.Add(SetReference(_refEncomendaOrder));
			// Referencia is a string, which is why it sits among the reference ids without
			// SetReference.
			Parameters.Add(_Referencia);
			Parameters.Add(SetReference(_refEscalao));
			Parameters.Add(SetReference(_refPeriodo));
			Parameters.Add(SetReference(_refPlano));
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(SetReference(_refRefeitorio));
			Parameters.Add(SetReference(_refRetencaoFonte));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_Tipo);
			Parameters.Add(_Total2SemIva);
			Parameters.Add(_TotalIva);
			Parameters.Add(_TotalSemIva);
			Parameters.Add(_Unidade);
			// USR comes from Database.GetUSR(), closing the 47 insert values.
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Sends exactly the insert values in the same order, then ID as the 48th, so a change to
		/// one builder has to be mirrored in the other.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_DescontoTaxa);
			Parameters.Add(_Descricao);
			Parameters.Add(_DescricaoProduto);
			Parameters.Add(GetValidDateTime(_EncData));
			Parameters.Add(_Encomenda);
			Parameters.Add(_EncQuantEntregue);
			Parameters.Add(_IsMulta);
			Parameters.Add(_IvaIncluido);
			Parameters.Add(_IvaTaxa);
			Parameters.Add(_IvaTipoCodigo);
			Parameters.Add(_MarcacaoActiva);
			Parameters.Add(_MarcacaoAutomatica);
			Parameters.Add(GetValidDateTime(_MarcacaoFim));
			Parameters.Add(GetValidDateTime(_MarcacaoInicio));
			Parameters.Add(_MarcacaoSemana);
			Parameters.Add(_MotivoCodigoIva);
			Parameters.Add(_MotivoIva);
			Parameters.Add(_Multa);
			Parameters.Add(_Ordem);
			// PC is again Database.GetPC(), at the same position 21 as in insert.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PercentagemRetencao);
			Parameters.Add(_PrecoUnitario);
			Parameters.Add(_PrecoUnitario2);
			Parameters.Add(_Quant);
			Parameters.Add(_RecRefDocumento);
			Parameters.Add(SetReference(_refAcessoRegraUtilizador));
			Parameters.Add(SetReference(_refBusPasse));
			Parameters.Add(SetReference(_refBusPeriodo));
			Parameters.Add(SetReference(_refBusZona));
			Parameters.Add(SetReference(_refCiclo));
			Parameters.Add(SetReference(_refDocumento));
			Parameters.Add(SetReference(_refEncomendaOrder));
			Parameters.Add(_Referencia);
			Parameters.Add(SetReference(_refEscalao));
			Parameters.Add(SetReference(_refPeriodo));
			Parameters.Add(SetReference(_refPlano));
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(SetReference(_refRefeitorio));
			Parameters.Add(SetReference(_refRetencaoFonte));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_Tipo);
			Parameters.Add(_Total2SemIva);
			Parameters.Add(_TotalIva);
			Parameters.Add(_TotalSemIva);
			Parameters.Add(_Unidade);
			Parameters.Add(Database.GetUSR());
			// ID is last, so the procedure's key parameter follows every column value.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order deleted, DescontoTaxa, Descricao, DescricaoProduto, EncData, Encomenda, EncQuantEntregue, ID, IsMulta, IvaIncluido, IvaTaxa, IvaTipoCodigo, MarcacaoActiva, MarcacaoAutomatica, MarcacaoFim, MarcacaoInicio, MarcacaoSemana, MotivoCodigoIva, MotivoIva, Multa, Ordem, PC, PercentagemRetencao, PrecoUnitario, PrecoUnitario2, Quant, RecRefDocumento, refAcessoRegraUtilizador, refBusPasse, refBusPeriodo, refBusZona, refCiclo, refDocumento, refEncomendaOrder, Referencia, refEscalao, refPeriodo, refPlano, refProduto, refRefeitorio, refRetencaoFonte, refUtilizador, Tipo, Total2SemIva, TotalIva, TotalSemIva, Unidade, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Ordinals are fixed: adding a column alphabetically before ID, for example, moves ID
			// from 7 to 8 and USR from 48 to 49, and every later Get call must shift with it.
			_deleted = (Deleteds) dr.GetInt32(0);
			_DescontoTaxa = dr.GetDouble(1);
			_Descricao = dr.GetString(2);
			_DescricaoProduto = dr.GetString(3);
			_EncData = dr.GetDateTime(4);
			_Encomenda = dr.GetBoolean(5);
			_EncQuantEntregue = dr.GetDouble(6);
			// ID sits at ordinal 7 here but is absent from the write lists, so reader ordinals run
			// one ahead of parameter positions from IsMulta on.
			_ID = dr.GetInt64(7);
			_IsMulta = dr.GetBoolean(8);
			_IvaIncluido = dr.GetBoolean(9);
			_IvaTaxa = dr.GetDouble(10);
			_IvaTipoCodigo = dr.GetInt32(11);
			_MarcacaoActiva = dr.GetBoolean(12);
			_MarcacaoAutomatica = dr.GetBoolean(13);
			_MarcacaoFim = dr.GetDateTime(14);
			_MarcacaoInicio = dr.GetDateTime(15);
			_MarcacaoSemana = dr.GetInt32(16);
			_MotivoCodigoIva = dr.GetString(17);
			_MotivoIva = dr.GetString(18);
			_Multa = dr.GetDecimal(19);
			_Ordem = dr.GetInt32(20);
			_PC = dr.GetInt64(21);
			_PercentagemRetencao = dr.GetDouble(22);
			_PrecoUnitario = dr.GetDecimal(23);
			_PrecoUnitario2 = dr.GetDecimal(24);
			// Quant is read with GetDouble at ordinal 25, the same double type FillTypes gives it
			// at index 24.
			_Quant = dr.GetDouble(25);
			_RecRefDocumento = dr.GetInt64(26);
			_refAcessoRegraUtilizador = dr.GetInt64(27);
			_refBusPasse = dr.GetInt64(28);
			_refBusPeriodo = dr.GetInt64(29);
			_refBusZona = dr.GetInt64(30);
			_refCiclo = dr.GetInt64(31);
			_refDocumento = dr.GetInt64(32);
			_refEncomendaOrder = dr.GetInt64(33);
			// Referencia at ordinal 34 is read with GetString, the one text column among the
			// reference ids.
			_Referencia = dr.GetString(34);
			_refEscalao = dr.GetInt64(35);
			_refPeriodo = dr.GetInt64(36);
			_refPlano = dr.GetInt64(37);
			_refProduto = dr.GetInt64(38);
			_refRefeitorio = dr.GetInt64(39);
			_refRetencaoFonte = dr.GetInt64(40);
			_refUtilizador = dr.GetInt64(41);
			_Tipo = dr.GetInt32(42);
			_Total2SemIva = dr.GetDecimal(43);
			_TotalIva = dr.GetDecimal(44);
			_TotalSemIva = dr.GetDecimal(45);
			_Unidade = dr.GetString(46);
			_UPD = dr.GetDateTime(47);
			_USR = dr.GetInt64(48);
			// Returns true once all 49 reads have run; nothing here checks the values read.
			return true;
		}

		/// <summary>
		/// Lists the same 47 names as the insert builder in the same order, leaving out ID and UPD,
		/// so index i here, in FillTypes and in FillParametersInsert refers to one column.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("DescontoTaxa");
			propriedades.Add("Descricao");
			propriedades.Add("DescricaoProduto");
			propriedades.Add("EncData");
			propriedades.Add("Encomenda");
			propriedades.Add("EncQuantEntregue");
			propriedades.Add("IsMulta");
			propriedades.Add("IvaIncluido");
			propriedades.Add("IvaTaxa");
			propriedades.Add("IvaTipoCodigo");
			propriedades.Add("MarcacaoActiva");
			propriedades.Add("MarcacaoAutomatica");
			propriedades.Add("MarcacaoFim");
			propriedades.Add("MarcacaoInicio");
			propriedades.Add("MarcacaoSemana");
			propriedades.Add("MotivoCodigoIva");
			propriedades.Add("MotivoIva");
			propriedades.Add("Multa");
			propriedades.Add("Ordem");
			propriedades.Add("PC");
			propriedades.Add("PercentagemRetencao");
			propriedades.Add("PrecoUnitario");
			propriedades.Add("PrecoUnitario2");
			propriedades.Add("Quant");
			propriedades.Add("RecRefDocumento");
			propriedades.Add("refAcessoRegraUtilizador");
			propriedades.Add("refBusPasse");
			propriedades.Add("refBusPeriodo");
			propriedades.Add("refBusZona");
			propriedades.Add("refCiclo");
			propriedades.Add("refDocumento");
			propriedades.Add("refEncomendaOrder");
			propriedades.Add("Referencia");
			propriedades.Add("refEscalao");
			propriedades.Add("refPeriodo");
			propriedades.Add("refPlano");
			propriedades.Add("refProduto");
			propriedades.Add("refRefeitorio");
			propriedades.Add("refRetencaoFonte");
			propriedades.Add("refUtilizador");
			propriedades.Add("Tipo");
			propriedades.Add("Total2SemIva");
			propriedades.Add("TotalIva");
			propriedades.Add("TotalSemIva");
			propriedades.Add("Unidade");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Each entry types the name at the same index in FillProperties; for instance, index 20 is
		/// long for PC and index 24 is double for Quant.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(double));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(double));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(double));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(double));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(double));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			// Int32 at index 41 pairs with Tipo, after the seven long reference ids at indexes 34
			// to 40.
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(string));
			// The final long is USR; the list ends at index 46, giving 47 entries to match the
			// insert values.
			tipos.Add(typeof(long));
		}
	}
}
