namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Data;
	
	/// <summary>
	/// TABLELIST: [tblProduto]
	/// </summary>
	/// <remarks>
	/// Notas:
	/// Esta classe é uma classe base, criada pelo sistema automaticamente, contendo as funcionalidades basicas
	/// Para funcionalidades extra, esta classe deverá ser inherida
	/// </remarks>
	[Serializable()]
	public abstract class tblProduto : DBEntityBase<Sige3Database>
	{
		// PLEASE DO NOT EDIT THIS CODE.. it is auto-generated
		private bool _Activo	= false;
		private long _ID = 0;
		private QuabeLor.Data.Deleteds _deleted = ((QuabeLor.Data.Deleteds)0);
		private DateTime _UPD	= new DateTime(1800,01,01);
		private long _USR = 0;
		private long _PC = 0;
		private string _Descricao	= "";
		private decimal _PrecoBase	= 0;
		private bool _PrecoVariavel	= false;
		private int _SubsidioTotal	= 0;
		private decimal _PrecoSubsidio	= 0;
		private long _refVector = 0;
		private bool _ControlaStock	= false;
		private int _Cor	= 0;
		private string _DescricaoCompleta	= "";
		private long _refIva = 0;
		private bool _IvaIncluido	= false;
		private string _Unidade	= "";
		private bool _NomeLivre	= false;
		private string _Codigo	= "";
		private bool _PodeVender	= false;
		private int _CustoTipo	= 0;
		private bool _IsComposto	= false;
		private long _refImagem = 0;
		private bool _IRS	= false;
		private bool _Finalistas	= false;
		private string _EAN	= "";
		private string _EAN2	= "";
		private int _Tipo	= 0;
		private long _refProdutoPlanoProfile = 0;
		private bool _Sub_Active	= false;
		private long _Sub_refProdutoPlanoProfile = 0;
		private bool _SubLivro_Active	= false;
		private long _SubLivro_refProdutoPlanoProfile = 0;
		private bool _SubLivro_Totalidade	= false;
		private decimal _SubLivro_Preco	= 0;
		private bool _Apoio_Active	= false;
		private long _Apoio_refProdutoPlanoProfile = 0;
		private string _ExternalID	= "";
		private bool _ResticaoActiva	= false;
		private int _RestricaoDefault	= 0;
		private bool _LimiteDiario	= false;
		private int _Viagens	= 0;
		private int _ViagensTipo	= 0;
		private decimal _PrecoCusto	= 0;
		private decimal _PrecoMedioCusto	= 0;
		private long _refFamilia = 0;
		private long _refRetencaoFonte = 0;
		private int _ValidadeDias	= 0;
		private double _StockMinimo	= 0;
		private long _refIvaUltimaEntrada = 0;
		private bool _IsSuplemento	= false;
		private long _Suplementos_refProdutoPlanoProfile = 0;
		private bool _RequerPreparacao	= false;
		private decimal _PrecoTabela	= 0;
		private bool _ContemAlergenicos	= false;
		private int _KCal	= 0;
		private long _refEntidade = 0;
		private long _VisitaEstudo_refProdutoPlanoProfile = 0;
		private bool _VisitaEstudo_Active	= false;
		private bool _IsVisitaestudo	= false;
		private int _ProlongamentoDuracao	= 0;
		private decimal _PrecoUltimaEntrada	= 0;
		private DateTime _DataUltimaEntrada	= new DateTime(1800,01,01);
		
		
		public tblProduto (  Sige3Database Database ) : base( Database  )
		{
		}
		
		
		

		public virtual bool Activo 
		{ 
			get { return _Activo;  } 
			set {
				_Activo = value;
			}
		}

		public override long ID 
		{ 
			get { return _ID;  } 
			set {
				_ID = value;
			}
		}

		public long ProdutoID 
		{ 
			get { return _ID;  } 
			set {
				_ID = value;
			}
		}

		public override Deleteds deleted 
		{ 
			get { return _deleted;  } 
			set {
				_deleted = value;
			}
		}

		public virtual DateTime UPD 
		{ 
			get { return _UPD;  } 
			set {
				_UPD = value;
			}
		}

		public virtual long USR 
		{ 
			get { return _USR;  } 
			set {
				_USR = value;
			}
		}

		public virtual long PC 
		{ 
			get { return _PC;  } 
			set {
				_PC = value;
			}
		}

		public virtual string Descricao 
		{ 
			get { return _Descricao;  } 
			set {
				_Descricao = value;
			}
		}

		public virtual decimal PrecoBase 
		{ 
			get { return _PrecoBase;  } 
			set {
				_PrecoBase = value;
			}
		}

		public virtual bool PrecoVariavel 
		{ 
			get { return _PrecoVariavel;  } 
			set {
				_PrecoVariavel = value;
			}
		}

		public virtual int SubsidioTotal 
		{ 
			get { return _SubsidioTotal;  } 
			set {
				_SubsidioTotal = value;
			}
		}

		public virtual decimal PrecoSubsidio 
		{ 
			get { return _PrecoSubsidio;  } 
			set {
				_PrecoSubsidio = value;
			}
		}

		public virtual long refVector 
		{ 
			get { return _refVector;  } 
			set {
				_refVector = value;
			}
		}

		public virtual bool ControlaStock 
		{ 
			get { return _ControlaStock;  } 
			set {
				_ControlaStock = value;
			}
		}

		public virtual int Cor 
		{ 
			get { return _Cor;  } 
			set {
				_Cor = value;
			}
		}

		public virtual string DescricaoCompleta 
		{ 
			get { return _DescricaoCompleta;  } 
			set {
				_DescricaoCompleta = value;
			}
		}

		public virtual long refIva 
		{ 
			get { return _refIva;  } 
			set {
				_refIva = value;
			}
		}

		public virtual bool IvaIncluido 
		{ 
			get { return _IvaIncluido;  } 
			set {
				_IvaIncluido = value;
			}
		}

		public virtual string Unidade 
		{ 
			get { return _Unidade;  } 
			set {
				_Unidade = value;
			}
		}

		public virtual bool NomeLivre 
		{ 
			get { return _NomeLivre;  } 
			set {
				_NomeLivre = value;
			}
		}

		public virtual string Codigo 
		{ 
			get { return _Codigo;  } 
			set {
				_Codigo = value;
			}
		}

		public virtual bool PodeVender 
		{ 
			get { return _PodeVender;  } 
			set {
				_PodeVender = value;
			}
		}

		public virtual int CustoTipo 
		{ 
			get { return _CustoTipo;  } 
			set {
				_CustoTipo = value;
			}
		}

		public virtual bool IsComposto 
		{ 
			get { return _IsComposto;  } 
			set {
				_IsComposto = value;
			}
		}

		public virtual long refImagem 
		{ 
			get { return _refImagem;  } 
			set {
				_refImagem = value;
			}
		}

		public virtual bool IRS 
		{ 
			get { return _IRS;  } 
			set {
				_IRS = value;
			}
		}

		public virtual bool Finalistas 
		{ 
			get { return _Finalistas;  } 
			set {
				_Finalistas = value;
			}
		}

		public virtual string EAN 
		{ 
			get { return _EAN;  } 
			set {
				_EAN = value;
			}
		}

		public virtual string EAN2 
		{ 
			get { return _EAN2;  } 
			set {
				_EAN2 = value;
			}
		}

		public virtual int Tipo 
		{ 
			get { return _Tipo;  } 
			set {
				_Tipo = value;
			}
		}

		public virtual long refProdutoPlanoProfile 
		{ 
			get { return _refProdutoPlanoProfile;  } 
			set {
				_refProdutoPlanoProfile = value;
			}
		}

		public virtual bool Sub_Active 
		{ 
			get { return _Sub_Active;  } 
			set {
				_Sub_Active = value;
			}
		}

		public virtual long Sub_refProdutoPlanoProfile 
		{ 
			get { return _Sub_refProdutoPlanoProfile;  } 
			set {
				_Sub_refProdutoPlanoProfile = value;
			}
		}

		public virtual bool SubLivro_Active 
		{ 
			get { return _SubLivro_Active;  } 
			set {
				_SubLivro_Active = value;
			}
		}

		public virtual long SubLivro_refProdutoPlanoProfile 
		{ 
			get { return _SubLivro_refProdutoPlanoProfile;  } 
			set {
				_SubLivro_refProdutoPlanoProfile = value;
			}
		}

		public virtual bool SubLivro_Totalidade 
		{ 
			get { return _SubLivro_Totalidade;  } 
			set {
				_SubLivro_Totalidade = value;
			}
		}

		public virtual decimal SubLivro_Preco 
		{ 
			get { return _SubLivro_Preco;  } 
			set {
				_SubLivro_Preco = value;
			}
		}

		public virtual bool Apoio_Active 
		{ 
			get { return _Apoio_Active;  } 
			set {
				_Apoio_Active = value;
			}
		}

		public virtual long Apoio_refProdutoPlanoProfile 
		{ 
			get { return _Apoio_refProdutoPlanoProfile;  } 
			set {
				_Apoio_refProdutoPlanoProfile = value;
			}
		}

		public virtual string ExternalID 
		{ 
			get { return _ExternalID;  } 
			set {
				_ExternalID = value;
			}
		}

		public virtual bool ResticaoActiva 
		{ 
			get { return _ResticaoActiva;  } 
			set {
				_ResticaoActiva = value;
			}
		}

		public virtual int RestricaoDefault 
		{ 
			get { return _RestricaoDefault;  } 
			set {
				_RestricaoDefault = value;
			}
		}

		public virtual bool LimiteDiario 
		{ 
			get { return _LimiteDiario;  } 
			set {
				_LimiteDiario = value;
			}
		}

		public virtual int Viagens 
		{ 
			get { return _Viagens;  } 
			set {
				_Viagens = value;
			}
		}

		public virtual int ViagensTipo 
		{ 
			get { return _ViagensTipo;  } 
			set {
				_ViagensTipo = value;
			}
		}

		public virtual decimal PrecoCusto 
		{ 
			get { return _PrecoCusto;  } 
			set {
				_PrecoCusto = value;
			}
		}

		public virtual decimal PrecoMedioCusto 
		{ 
			get { return _PrecoMedioCusto;  } 
			set {
				_PrecoMedioCusto = value;
			}
		}

		public virtual long refFamilia 
		{ 
			get { return _refFamilia;  } 
			set {
				_refFamilia = value;
			}
		}

		public virtual long refRetencaoFonte 
		{ 
			get { return _refRetencaoFonte;  } 
			set {
				_refRetencaoFonte = value;
			}
		}

		public virtual int ValidadeDias 
		{ 
			get { return _ValidadeDias;  } 
			set {
				_ValidadeDias = value;
			}
		}

		public virtual double StockMinimo 
		{ 
			get { return _StockMinimo;  } 
			set {
				_StockMinimo = value;
			}
		}

		public virtual long refIvaUltimaEntrada 
		{ 
			get { return _refIvaUltimaEntrada;  } 
			set {
				_refIvaUltimaEntrada = value;
			}
		}

		public virtual bool IsSuplemento 
		{ 
			get { return _IsSuplemento;  } 
			set {
				_IsSuplemento = value;
			}
		}

		public virtual long Suplementos_refProdutoPlanoProfile 
		{ 
			get { return _Suplementos_refProdutoPlanoProfile;  } 
			set {
				_Suplementos_refProdutoPlanoProfile = value;
			}
		}

		public virtual bool RequerPreparacao 
		{ 
			get { return _RequerPreparacao;  } 
			set {
				_RequerPreparacao = value;
			}
		}

		public virtual decimal PrecoTabela 
		{ 
			get { return _PrecoTabela;  } 
			set {
				_PrecoTabela = value;
			}
		}

		public virtual bool ContemAlergenicos 
		{ 
			get { return _ContemAlergenicos;  } 
			set {
				_ContemAlergenicos = value;
			}
		}

		public virtual int KCal 
		{ 
			get { return _KCal;  } 
			set {
				_KCal = value;
			}
		}

		public virtual long refEntidade 
		{ 
			get { return _refEntidade;  } 
			set {
				_refEntidade = value;
			}
		}

		public virtual long VisitaEstudo_refProdutoPlanoProfile 
		{ 
			get { return _VisitaEstudo_refProdutoPlanoProfile;  } 
			set {
				_VisitaEstudo_refProdutoPlanoProfile = value;
			}
		}

		public virtual bool VisitaEstudo_Active 
		{ 
			get { return _VisitaEstudo_Active;  } 
			set {
				_VisitaEstudo_Active = value;
			}
		}

		public virtual bool IsVisitaestudo 
		{ 
			get { return _IsVisitaestudo;  } 
			set {
				_IsVisitaestudo = value;
			}
		}

		public virtual int ProlongamentoDuracao 
		{ 
			get { return _ProlongamentoDuracao;  } 
			set {
				_ProlongamentoDuracao = value;
			}
		}

		public virtual decimal PrecoUltimaEntrada 
		{ 
			get { return _PrecoUltimaEntrada;  } 
			set {
				_PrecoUltimaEntrada = value;
			}
		}

		public virtual DateTime DataUltimaEntrada 
		{ 
			get { return _DataUltimaEntrada;  } 
			set {
				_DataUltimaEntrada = value;
			}
		}
		
	
		
		
		
		
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add(_Activo);
			Parameters.Add(_Apoio_Active);
			Parameters.Add(_Apoio_refProdutoPlanoProfile);
			Parameters.Add(_Codigo);
			Parameters.Add(_ContemAlergenicos);
			Parameters.Add(_ControlaStock);
			Parameters.Add(_Cor);
			Parameters.Add(_CustoTipo);
			Parameters.Add(GetValidDateTime(_DataUltimaEntrada));
			Parameters.Add((int)deleted);
			Parameters.Add(_Descricao);
			Parameters.Add(_DescricaoCompleta);
			Parameters.Add(_EAN);
			Parameters.Add(_EAN2);
			Parameters.Add(_ExternalID);
			Parameters.Add(_Finalistas);
			Parameters.Add(_IRS);
			Parameters.Add(_IsComposto);
			Parameters.Add(_IsSuplemento);
			Parameters.Add(_IsVisitaestudo);
			Parameters.Add(_IvaIncluido);
			Parameters.Add(_KCal);
			Parameters.Add(_LimiteDiario);
			Parameters.Add(_NomeLivre);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PodeVender);
			Parameters.Add(_PrecoBase);
			Parameters.Add(_PrecoCusto);
			Parameters.Add(_PrecoMedioCusto);
			Parameters.Add(_PrecoSubsidio);
			Parameters.Add(_PrecoTabela);
			Parameters.Add(_PrecoUltimaEntrada);
			Parameters.Add(_PrecoVariavel);
			Parameters.Add(_ProlongamentoDuracao);
			Parameters.Add(SetReference(_refEntidade));
			Parameters.Add(SetReference(_refFamilia));
			Parameters.Add(SetReference(_refImagem));
			Parameters.Add(SetReference(_refIva));
			Parameters.Add(_refIvaUltimaEntrada);
			Parameters.Add(_refProdutoPlanoProfile);
			Parameters.Add(_refRetencaoFonte);
			Parameters.Add(SetReference(_refVector));
			Parameters.Add(_RequerPreparacao);
			Parameters.Add(_ResticaoActiva);
			Parameters.Add(_RestricaoDefault);
			Parameters.Add(_StockMinimo);
			Parameters.Add(_Sub_Active);
			Parameters.Add(_Sub_refProdutoPlanoProfile);
			Parameters.Add(_SubLivro_Active);
			Parameters.Add(_SubLivro_Preco);
			Parameters.Add(_SubLivro_refProdutoPlanoProfile);
			Parameters.Add(_SubLivro_Totalidade);
			Parameters.Add(_SubsidioTotal);
			Parameters.Add(_Suplementos_refProdutoPlanoProfile);
			Parameters.Add(_Tipo);
			Parameters.Add(_Unidade);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_ValidadeDias);
			Parameters.Add(_Viagens);
			Parameters.Add(_ViagensTipo);
			Parameters.Add(_VisitaEstudo_Active);
			Parameters.Add(_VisitaEstudo_refProdutoPlanoProfile);
		}
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add(_Activo);
			Parameters.Add(_Apoio_Active);
			Parameters.Add(_Apoio_refProdutoPlanoProfile);
			Parameters.Add(_Codigo);
			Parameters.Add(_ContemAlergenicos);
			Parameters.Add(_ControlaStock);
			Parameters.Add(_Cor);
			Parameters.Add(_CustoTipo);
			Parameters.Add(GetValidDateTime(_DataUltimaEntrada));
			Parameters.Add((int)deleted);
			Parameters.Add(_Descricao);
			Parameters.Add(_DescricaoCompleta);
			Parameters.Add(_EAN);
			Parameters.Add(_EAN2);
			Parameters.Add(_ExternalID);
			Parameters.Add(_Finalistas);
			Parameters.Add(_IRS);
			Parameters.Add(_IsComposto);
			Parameters.Add(_IsSuplemento);
			Parameters.Add(_IsVisitaestudo);
			Parameters.Add(_IvaIncluido);
			Parameters.Add(_KCal);
			Parameters.Add(_LimiteDiario);
			Parameters.Add(_NomeLivre);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_PodeVender);
			Parameters.Add(_PrecoBase);
			Parameters.Add(_PrecoCusto);
			Parameters.Add(_PrecoMedioCusto);
			Parameters.Add(_PrecoSubsidio);
			Parameters.Add(_PrecoTabela);
			Parameters.Add(_PrecoUltimaEntrada);
			Parameters.Add(_PrecoVariavel);
			Parameters.Add(_ProlongamentoDuracao);
			Parameters.Add(SetReference(_refEntidade));
			Parameters.Add(SetReference(_refFamilia));
			Parameters.Add(SetReference(_refImagem));
			Parameters.Add(SetReference(_refIva));
			Parameters.Add(_refIvaUltimaEntrada);
			Parameters.Add(_refProdutoPlanoProfile);
			Parameters.Add(_refRetencaoFonte);
			Parameters.Add(SetReference(_refVector));
			Parameters.Add(_RequerPreparacao);
			Parameters.Add(_ResticaoActiva);
			Parameters.Add(_RestricaoDefault);
			Parameters.Add(_StockMinimo);
			Parameters.Add(_Sub_Active);
			Parameters.Add(_Sub_refProdutoPlanoProfile);
			Parameters.Add(_SubLivro_Active);
			Parameters.Add(_SubLivro_Preco);
			Parameters.Add(_SubLivro_refProdutoPlanoProfile);
			Parameters.Add(_SubLivro_Totalidade);
			Parameters.Add(_SubsidioTotal);
			Parameters.Add(_Suplementos_refProdutoPlanoProfile);
			Parameters.Add(_Tipo);
			Parameters.Add(_Unidade);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_ValidadeDias);
			Parameters.Add(_Viagens);
			Parameters.Add(_ViagensTipo);
			Parameters.Add(_VisitaEstudo_Active);
			Parameters.Add(_VisitaEstudo_refProdutoPlanoProfile);
			Parameters.Add(this.ID);
		}

		/// <summary>
		/// Inicia os parametros da Class, a partir do leitor
		/// </summary>
		/// <param name="dr">Leitor de dados</param>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Activo = dr.GetBoolean(0);
			_Apoio_Active = dr.GetBoolean(1);
			_Apoio_refProdutoPlanoProfile = dr.GetInt64(2);
			_Codigo = dr.GetString(3);
			_ContemAlergenicos = dr.GetBoolean(4);
			_ControlaStock = dr.GetBoolean(5);
			_Cor = dr.GetInt32(6);
			_CustoTipo = dr.GetInt32(7);
			_DataUltimaEntrada = dr.GetDateTime(8);
			_deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(9);
			_Descricao = dr.GetString(10);
			_DescricaoCompleta = dr.GetString(11);
			_EAN = dr.GetString(12);
			_EAN2 = dr.GetString(13);
			_ExternalID = dr.GetString(14);
			_Finalistas = dr.GetBoolean(15);
			_IRS = dr.GetBoolean(16);
			_IsComposto = dr.GetBoolean(17);
			_IsSuplemento = dr.GetBoolean(18);
			_IsVisitaestudo = dr.GetBoolean(19);
			_IvaIncluido = dr.GetBoolean(20);
			_KCal = dr.GetInt32(21);
			_LimiteDiario = dr.GetBoolean(22);
			_NomeLivre = dr.GetBoolean(23);
			_PC = dr.GetInt64(24);
			_PodeVender = dr.GetBoolean(25);
			_PrecoBase = dr.GetDecimal(26);
			_PrecoCusto = dr.GetDecimal(27);
			_PrecoMedioCusto = dr.GetDecimal(28);
			_PrecoSubsidio = dr.GetDecimal(29);
			_PrecoTabela = dr.GetDecimal(30);
			_PrecoUltimaEntrada = dr.GetDecimal(31);
			_PrecoVariavel = dr.GetBoolean(32);
			_ID = dr.GetInt64(33);
			_ProlongamentoDuracao = dr.GetInt32(34);
			_refEntidade = dr.GetInt64(35);
			_refFamilia = dr.GetInt64(36);
			_refImagem = dr.GetInt64(37);
			_refIva = dr.GetInt64(38);
			_refIvaUltimaEntrada = dr.GetInt64(39);
			_refProdutoPlanoProfile = dr.GetInt64(40);
			_refRetencaoFonte = dr.GetInt64(41);
			_refVector = dr.GetInt64(42);
			_RequerPreparacao = dr.GetBoolean(43);
			_ResticaoActiva = dr.GetBoolean(44);
			_RestricaoDefault = dr.GetInt32(45);
			_StockMinimo = dr.GetDouble(46);
			_Sub_Active = dr.GetBoolean(47);
			_Sub_refProdutoPlanoProfile = dr.GetInt64(48);
			_SubLivro_Active = dr.GetBoolean(49);
			_SubLivro_Preco = dr.GetDecimal(50);
			_SubLivro_refProdutoPlanoProfile = dr.GetInt64(51);
			_SubLivro_Totalidade = dr.GetBoolean(52);
			_SubsidioTotal = dr.GetInt32(53);
			_Suplementos_refProdutoPlanoProfile = dr.GetInt64(54);
			_Tipo = dr.GetInt32(55);
			_Unidade = dr.GetString(56);
			_UPD = dr.GetDateTime(57);
			_USR = dr.GetInt64(58);
			_ValidadeDias = dr.GetInt32(59);
			_Viagens = dr.GetInt32(60);
			_ViagensTipo = dr.GetInt32(61);
			_VisitaEstudo_Active = dr.GetBoolean(62);
			_VisitaEstudo_refProdutoPlanoProfile = dr.GetInt64(63);

			return true;
		}
		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			propriedades.Add("Activo");
			propriedades.Add("Apoio_Active");
			propriedades.Add("Apoio_refProdutoPlanoProfile");
			propriedades.Add("Codigo");
			propriedades.Add("ContemAlergenicos");
			propriedades.Add("ControlaStock");
			propriedades.Add("Cor");
			propriedades.Add("CustoTipo");
			propriedades.Add("DataUltimaEntrada");
			propriedades.Add("deleted");
			propriedades.Add("Descricao");
			propriedades.Add("DescricaoCompleta");
			propriedades.Add("EAN");
			propriedades.Add("EAN2");
			propriedades.Add("ExternalID");
			propriedades.Add("Finalistas");
			propriedades.Add("IRS");
			propriedades.Add("IsComposto");
			propriedades.Add("IsSuplemento");
			propriedades.Add("IsVisitaestudo");
			propriedades.Add("IvaIncluido");
			propriedades.Add("KCal");
			propriedades.Add("LimiteDiario");
			propriedades.Add("NomeLivre");
			propriedades.Add("PC");
			propriedades.Add("PodeVender");
			propriedades.Add("PrecoBase");
			propriedades.Add("PrecoCusto");
			propriedades.Add("PrecoMedioCusto");
			propriedades.Add("PrecoSubsidio");
			propriedades.Add("PrecoTabela");
			propriedades.Add("PrecoUltimaEntrada");
			propriedades.Add("PrecoVariavel");
			propriedades.Add("ProlongamentoDuracao");
			propriedades.Add("refEntidade");
			propriedades.Add("refFamilia");
			propriedades.Add("refImagem");
			propriedades.Add("refIva");
			propriedades.Add("refIvaUltimaEntrada");
			propriedades.Add("refProdutoPlanoProfile");
			propriedades.Add("refRetencaoFonte");
			propriedades.Add("refVector");
			propriedades.Add("RequerPreparacao");
			propriedades.Add("ResticaoActiva");
			propriedades.Add("RestricaoDefault");
			propriedades.Add("StockMinimo");
			propriedades.Add("Sub_Active");
			propriedades.Add("Sub_refProdutoPlanoProfile");
			propriedades.Add("SubLivro_Active");
			propriedades.Add("SubLivro_Preco");
			propriedades.Add("SubLivro_refProdutoPlanoProfile");
			propriedades.Add("SubLivro_Totalidade");
			propriedades.Add("SubsidioTotal");
			propriedades.Add("Suplementos_refProdutoPlanoProfile");
			propriedades.Add("Tipo");
			propriedades.Add("Unidade");
			propriedades.Add("USR");
			propriedades.Add("ValidadeDias");
			propriedades.Add("Viagens");
			propriedades.Add("ViagensTipo");
			propriedades.Add("VisitaEstudo_Active");
			propriedades.Add("VisitaEstudo_refProdutoPlanoProfile");
		}
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(int));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(int));
			tipos.Add(typeof(double));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
		}
	}
}
