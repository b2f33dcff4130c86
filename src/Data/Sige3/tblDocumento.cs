using System;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Construtor para manipulação de dados de Documento
    /// </summary>
    [Serializable()]
    public abstract class tblDocumento : DBEntityBase<Sige3Database>
    {


        /// <summary>
        /// A 1 quando estiver um documento totalmente estornado
        /// </summary>
        private bool _TotalmenteEstornado = false;
        #region Campos de Tabela tblDocumento

        /// <summary>
        /// ID da tabela tblDocumento
        /// </summary>
        private long _ID = 0;

        /// <summary>
        /// Controlo de registos (0 - Activo, 4 - Cancelado)
        /// </summary>
        private Deleteds _deleted = default(Deleteds);

        /// <summary>
        /// Data da última actualização (sistema)
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);

        /// <summary>
        /// Utilizador da última actualização (sistema)
        /// </summary>
        private long _USR = 0;

        /// <summary>
        /// Posto da última actualização (sistema)
        /// </summary>
        private long _PC = 0;

        /// <summary>
        /// Ref. ao registo em tblTipoDocumentoSerie
        /// </summary>
        private long _refTipoDocumentoSerie = 0;

        /// <summary>
        /// Descriçao
        /// </summary>
        private String _Descricao = "";

        /// <summary>
        /// Data
        /// </summary>
        private DateTime _Data = new DateTime(1800, 1, 1);

        /// <summary>
        /// Número
        /// </summary>
        private int _Num = 0;

        /// <summary>
        /// Ref. ao registo em tblTerceiro
        /// </summary>
        private long _refTerceiro = 0;

        /// <summary>
        /// Ref. ao Utilizador
        /// </summary>
        private long _refUtilizador = 0;

        /// <summary>
        /// Ref. ao registo em tblUtilizador
        /// </summary>
        private long _refUtilizadorConta = 0;

        /// <summary>
        /// Nome
        /// </summary>
        private String _Nome = "";

        /// <summary>
        /// Morada
        /// </summary>
        private String _Morada = "";

        /// <summary>
        /// NIF
        /// </summary>
        private String _NIF = "";

        /// <summary>
        /// Estado actual do Documento
        /// </summary>
        private int _Status = (int)0;

        /// <summary>
        /// Carga Local
        /// </summary>
        private String _CargaLocal = "";

        /// <summary>
        /// Carga Data
        /// </summary>
        private String _CargaData = "";

        /// <summary>
        /// Carga Hora
        /// </summary>
        private String _CargaHora = "";

        /// <summary>
        /// Descarga Local
        /// </summary>
        private String _DescargaLocal = "";

        /// <summary>
        /// Descarga Data
        /// </summary>
        private String _DescargaData = "";

        /// <summary>
        /// Descarga Hora
        /// </summary>
        private String _DescargaHora = "";

        /// <summary>
        /// Viatura
        /// </summary>
        private String _Viatura = "";

        /// <summary>
        /// Modo Entrega
        /// </summary>
        private String _ModoEntrega = "";

        /// <summary>
        /// Ref Condição Pagamento
        /// </summary>
        private long _refCondicaoPagamento = 0;

        /// <summary>
        /// Data de Vencimento
        /// </summary>
        private DateTime _DataVencimento = new DateTime(1800, 1, 1);

        /// <summary>
        /// Valor Entregue
        /// </summary>
        private decimal _ValorEntregue = 0;

        /// <summary>
        /// Valor do Troco
        /// </summary>
        private decimal _Troco = 0;

        /// <summary>
        /// Ref ao Documento de Extorno
        /// </summary>
        private long _refDocumentoExtorno = 0;

        /// <summary>
        /// Extorno
        /// </summary>
        private bool _Extorno = false;

        /// <summary>
        /// Ref ao Registo em tblFechoCaixa
        /// </summary>
        private long _refFechoCaixa = 0;

        /// <summary>
        /// Ref ao Registo em tblListagemZ
        /// </summary>
        private long _refListagemZ = 0;

        /// <summary>
        /// Ref Posto
        /// </summary>
        private long _refPosto = 0;

        /// <summary>
        /// Ref Operador
        /// </summary>
        private long _refOperador = 0;

        /// <summary>
        /// Ref Vending
        /// </summary>
        private long _refVending = 0;

        /// <summary>
        /// É para ser Integrado em contabilidade
        /// </summary>
        private bool _IsPendente = false;

        /// <summary>
        /// Está blockadosem ordens de Débitos
        /// </summary>
        private bool _DDLocked = false;

        /// <summary>
        /// Indica se já foi processado na ordem de débitos
        /// </summary>
        private bool _DDProcessado = false;

        /// <summary>
        /// Indica se é venda de Apoio
        /// </summary>
        private bool _VendaApoio = false;

        /// <summary>
        /// Ref a tblEscalao
        /// </summary>
        private long _refEscalao = 0;

        /// <summary>
        /// Campo de Observações
        /// </summary>
        private String _Obs = "";

        /// <summary>
        /// Ref ou ID do {20 - Pedido Cliente} a que este documento pertence
        /// </summary>
        private long _refDocumentoPreparacao = 0;

        /// <summary>
        /// Nome do Documento a Exportar
        /// </summary>
        private String _NomeDocumento = "";

        /// <summary>
        /// Total do Documento
        /// </summary>
        private decimal _Total = 0;

        /// <summary>
        /// Hash do Documento
        /// </summary>
        private String _Hash = "";

        /// <summary>
        /// Data da Criação do Documento
        /// </summary>
        private DateTime _DataCriacao = new DateTime(1800, 1, 1);

        /// <summary>
        /// Número do Documento
        /// </summary>
        private String _InvoiceNo = "";

        /// <summary>
        /// Hash do Controle do Documento
        /// </summary>
        private String _HashControl = "";

        /// <summary>
        /// Indica se é Segunda VIA
        /// </summary>
        private bool _SegundaVia = false;

        /// <summary>
        /// Indica se está Anulado
        /// </summary>
        private bool _Anulado = false;

        /// <summary>
        /// Tipo do documento
        /// </summary>
        private int _TipoDocumentoTipo = 0;

        /// <summary>
        /// Ref ao Armazem
        /// </summary>
        private long _refArmazem = 0;

        /// <summary>
        /// Indica se é Factura Recibo
        /// </summary>
        private bool _IsFacturaRecibo = false;

        /// <summary>
        /// Integra Vendas
        /// </summary>
        private bool _IntegraVendas = false;

        /// <summary>
        /// Data de Anulação
        /// </summary>
        private DateTime _DataAnulacao = new DateTime(1800, 1, 1);

        /// <summary>
        /// Não Usar.
        /// </summary>
        private long _refUtilizadorClasse = 0;

        /// <summary>
        /// Saldo em Divida
        /// </summary>
        private decimal _Saldo = 0;

        /// <summary>
        /// Saldo em Divida do Subsidio
        /// </summary>
        private decimal _SaldoSubsidiado = 0;

        /// <summary>
        /// Ref Centro Custo
        /// </summary>
        private long _refCentroCusto = 0;

        /// <summary>
        /// Ano Lectivo da Venda
        /// </summary>
        private long _refAnoLectivo = 0;

        /// <summary>
        /// CAE da Empresa do Cliente
        /// </summary>
        private String _CAE = "";

        /// <summary>
        /// A qual Projecto ou Fundo se deve atribuir esta venda.
        /// </summary>
        private long _refEntidade = 0;


        #endregion
        #region Construtor
        /// <summary>
        /// The database connection is handed to the base class, which supplies GetPC, GetUSR,
        /// GetValidDateTime and SetReference for the save methods.
        /// </summary>
        public tblDocumento(Sige3Database Database) : base(Database) { }
        #endregion

        /// <summary>
        /// A 1 quando estiver um documento totalmente estornado
        /// </summary>

        public virtual bool TotalmenteEstornado
		{
			get
			{
				// This field is saved and read with the table columns even though it is declared
				// outside the table region.
				return _TotalmenteEstornado;
            }
			set
			{
				_TotalmenteEstornado = value;
            }
		}
        #region Propriedades da tabela tblDocumento

 		/// <summary>
		/// ID da tabela tblDocumento
		/// </summary>
		public override long ID
		{
			get
			{
				return _ID;
			}
			set
			{
				_ID = value;
			}
        }
        /// <summary>
        /// Alias para ID
        /// </summary>
        public long DocumentoID
        {
            // DocumentoID reads and writes the same field as ID, so a change through either name
            // is seen by both.
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

		/// <summary>
		/// Controlo de registos (0 - Activo, 4 - Cancelado)
		/// </summary>
		public override Deleteds deleted
		{
			get
			{
				return _deleted;
			}
			set
			{
				_deleted = value;
			}
        }

		/// <summary>
		/// Data da última actualização (sistema)
		/// </summary>
		public virtual DateTime UPD
		{
			get
			{
				return _UPD;
			}
			set
			{
				_UPD = value;
			}
        }

		/// <summary>
		/// Utilizador da última actualização (sistema)
		/// </summary>
		public virtual long USR
		{
			get
			{
				return _USR;
			}
			set
			{
				_USR = value;
			}
        }

		/// <summary>
		/// Posto da última actualização (sistema)
		/// </summary>
		public virtual long PC
		{
			get
			{
				return _PC;
			}
			set
			{
				_PC = value;
			}
        }

		/// <summary>
		/// Ref. ao registo em tblTipoDocumentoSerie
		/// </summary>
		public virtual long refTipoDocumentoSerie
		{
			get
			{
				return _refTipoDocumentoSerie;
			}
			set
			{
				_refTipoDocumentoSerie = value;
			}
        }

		/// <summary>
		/// Descriçao
		/// </summary>
		public virtual String Descricao
		{
			get
			{
				return _Descricao;
			}
			set
			{
				_Descricao = value;
			}
        }

		/// <summary>
		/// Data
		/// </summary>
		public virtual DateTime Data
		{
			get
			{
				return _Data;
			}
			set
			{
				_Data = value;
			}
        }

		/// <summary>
		/// Número
		/// </summary>
		public virtual int Num
		{
			get
			{
				return _Num;
			}
			set
			{
				_Num = value;
			}
        }

		/// <summary>
		/// Ref. ao registo em tblTerceiro
		/// </summary>
		public virtual long refTerceiro
		{
			get
			{
				return _refTerceiro;
			}
			set
			{
				_refTerceiro = value;
			}
        }

		/// <summary>
		/// Ref. ao Utilizador
		/// </summary>
		public virtual long refUtilizador
		{
			get
			{
				return _refUtilizador;
			}
			set
			{
				_refUtilizador = value;
			}
        }

		/// <summary>
		/// Ref. ao registo em tblUtilizador
		/// </summary>
		public virtual long refUtilizadorConta
		{
			get
			{
				return _refUtilizadorConta;
			}
			set
			{
				_refUtilizadorConta = value;
			}
        }

		/// <summary>
		/// Nome
		/// </summary>
		public virtual String Nome
		{
			get
			{
				return _Nome;
			}
			set
			{
				_Nome = value;
			}
        }

		/// <summary>
		/// Morada
		/// </summary>
		public virtual String Morada
		{
			get
			{
				return _Morada;
			}
			set
			{
				_Morada = value;
			}
        }

		/// <summary>
		/// NIF
		/// </summary>
		public virtual String NIF
		{
			get
			{
				return _NIF;
			}
			set
			{
				_NIF = value;
			}
        }

		/// <summary>
		/// Estado actual do Documento
		/// </summary>
		public virtual int Status
		{
			get
			{
				return _Status;
			}
			set
			{
				_Status = value;
			}
        }

		/// <summary>
		/// Carga Local
		/// </summary>
		public virtual String CargaLocal
		{
			get
			{
				return _CargaLocal;
			}
			set
			{
				_CargaLocal = value;
			}
        }

		/// <summary>
		/// Carga Data
		/// </summary>
		public virtual String CargaData
		{
			get
			{
				return _CargaData;
			}
			set
			{
				_CargaData = value;
			}
        }

		/// <summary>
		/// Carga Hora
		/// </summary>
		public virtual String CargaHora
		{
			get
			{
				return _CargaHora;
			}
			set
			{
				_CargaHora = value;
			}
        }

		/// <summary>
		/// Descarga Local
		/// </summary>
		public virtual String DescargaLocal
		{
			get
			{
				return _DescargaLocal;
			}
			set
			{
				_DescargaLocal = value;
			}
        }

		/// <summary>
		/// Descarga Data
		/// </summary>
		public virtual String DescargaData
		{
			get
			{
				return _DescargaData;
			}
			set
			{
				_DescargaData = value;
			}
        }

		/// <summary>
		/// Descarga Hora
		/// </summary>
		public virtual String DescargaHora
		{
			get
			{
				return _DescargaHora;
			}
			set
			{
				_DescargaHora = value;
			}
        }

		/// <summary>
		/// Viatura
		/// </summary>
		public virtual String Viatura
		{
			get
			{
				return _Viatura;
			}
			set
			{
				_Viatura = value;
			}
        }

		/// <summary>
		/// Modo Entrega
		/// </summary>
		public virtual String ModoEntrega
		{
			get
			{
				return _ModoEntrega;
			}
			set
			{
				_ModoEntrega = value;
			}
        }

		/// <summary>
		/// Ref Condição Pagamento
		/// </summary>
		public virtual long refCondicaoPagamento
		{
			get
			{
				return _refCondicaoPagamento;
			}
			set
			{
				_refCondicaoPagamento = value;
			}
        }

		/// <summary>
		/// Data de Vencimento
		/// </summary>
		public virtual DateTime DataVencimento
		{
			get
			{
				return _DataVencimento;
			}
			set
			{
				_DataVencimento = value;
			}
        }

		/// <summary>
		/// Valor Entregue
		/// </summary>
		public virtual decimal ValorEntregue
		{
			get
			{
				return _ValorEntregue;
			}
			set
			{
				_ValorEntregue = value;
			}
        }

		/// <summary>
		/// Valor do Troco
		/// </summary>
		public virtual decimal Troco
		{
			get
			{
				return _Troco;
			}
			set
			{
				_Troco = value;
			}
        }

		/// <summary>
		/// Ref ao Documento de Extorno
		/// </summary>
		public virtual long refDocumentoExtorno
		{
			get
			{
				return _refDocumentoExtorno;
			}
			set
			{
				_refDocumentoExtorno = value;
			}
        }

		/// <summary>
		/// Extorno
		/// </summary>
		public virtual bool Extorno
		{
			get
			{
				return _Extorno;
			}
			set
			{
				_Extorno = value;
			}
        }

		/// <summary>
		/// Ref ao Registo em tblFechoCaixa
		/// </summary>
		public virtual long refFechoCaixa
		{
			get
			{
				return _refFechoCaixa;
			}
			set
			{
				_refFechoCaixa = value;
			}
        }

		/// <summary>
		/// Ref ao Registo em tblListagemZ
		/// </summary>
		public virtual long refListagemZ
		{
			get
			{
				return _refListagemZ;
			}
			set
			{
				_refListagemZ = value;
			}
        }

		/// <summary>
		/// Ref Posto
		/// </summary>
		public virtual long refPosto
		{
			get
			{
				return _refPosto;
			}
			set
			{
				_refPosto = value;
			}
        }

		/// <summary>
		/// Ref Operador
		/// </summary>
		public virtual long refOperador
		{
			get
			{
				return _refOperador;
			}
			set
			{
				_refOperador = value;
			}
        }

		/// <summary>
		/// Ref Vending
		/// </summary>
		public virtual long refVending
		{
			get
			{
				return _refVending;
			}
			set
			{
				_refVending = value;
			}
        }

		/// <summary>
		/// É para ser Integrado em contabilidade
		/// </summary>
		public virtual bool IsPendente
		{
			get
			{
				return _IsPendente;
			}
			set
			{
				_IsPendente = value;
			}
        }

		/// <summary>
		/// Está blockadosem ordens de Débitos
		/// </summary>
		public virtual bool DDLocked
		{
			get
			{
				return _DDLocked;
			}
			set
			{
				_DDLocked = value;
			}
        }

		/// <summary>
		/// Indica se já foi processado na ordem de débitos
		/// </summary>
		public virtual bool DDProcessado
		{
			get
			{
				return _DDProcessado;
			}
			set
			{
				_DDProcessado = value;
			}
        }

		/// <summary>
		/// Indica se é venda de Apoio
		/// </summary>
		public virtual bool VendaApoio
		{
			get
			{
				return _VendaApoio;
			}
			set
			{
				_VendaApoio = value;
			}
        }

		/// <summary>
		/// Ref a tblEscalao
		/// </summary>
		public virtual long refEscalao
		{
			get
			{
				return _refEscalao;
			}
			set
			{
				_refEscalao = value;
			}
        }

		/// <summary>
		/// Campo de Observações
		/// </summary>
		public virtual String Obs
		{
			get
			{
				return _Obs;
			}
			set
			{
				_Obs = value;
			}
        }

		/// <summary>
		/// Ref ou ID do {20 - Pedido Cliente} a que este documento pertence
		/// </summary>
		public virtual long refDocumentoPreparacao
		{
			get
			{
				return _refDocumentoPreparacao;
			}
			set
			{
				_refDocumentoPreparacao = value;
			}
        }

		/// <summary>
		/// Nome do Documento a Exportar
		/// </summary>
		public virtual String NomeDocumento
		{
			get
			{
				return _NomeDocumento;
			}
			set
			{
				_NomeDocumento = value;
			}
        }

		/// <summary>
		/// Total do Documento
		/// </summary>
		public virtual decimal Total
		{
			get
			{
				return _Total;
			}
			set
			{
				_Total = value;
			}
        }

		/// <summary>
		/// Hash do Documento
		/// </summary>
		public virtual String Hash
		{
			get
			{
				return _Hash;
			}
			set
			{
				_Hash = value;
			}
        }

		/// <summary>
		/// Data da Criação do Documento
		/// </summary>
		public virtual DateTime DataCriacao
		{
			get
			{
				return _DataCriacao;
			}
			set
			{
				_DataCriacao = value;
			}
        }

		/// <summary>
		/// Número do Documento
		/// </summary>
		public virtual String InvoiceNo
		{
			get
			{
				return _InvoiceNo;
			}
			set
			{
				_InvoiceNo = value;
			}
        }

		/// <summary>
		/// Hash do Controle do Documento
		/// </summary>
		public virtual String HashControl
		{
			get
			{
				return _HashControl;
			}
			set
			{
				_HashControl = value;
			}
        }

		/// <summary>
		/// Indica se é Segunda VIA
		/// </summary>
		public virtual bool SegundaVia
		{
			get
			{
				return _SegundaVia;
			}
			set
			{
				_SegundaVia = value;
			}
        }

		/// <summary>
		/// Indica se está Anulado
		/// </summary>
		public virtual bool Anulado
		{
			get
			{
				return _Anulado;
			}
			set
			{
				_Anulado = value;
			}
        }

		/// <summary>
		/// Tipo do documento
		/// </summary>
		public virtual int TipoDocumentoTipo
		{
			get
			{
				return _TipoDocumentoTipo;
			}
			set
			{
				_TipoDocumentoTipo = value;
			}
        }

		/// <summary>
		/// Ref ao Armazem
		/// </summary>
		public virtual long refArmazem
		{
			get
			{
				return _refArmazem;
			}
			set
			{
				_refArmazem = value;
			}
        }

		/// <summary>
		/// Indica se é Factura Recibo
		/// </summary>
		public virtual bool IsFacturaRecibo
		{
			get
			{
				return _IsFacturaRecibo;
			}
			set
			{
				_IsFacturaRecibo = value;
			}
        }

		/// <summary>
		/// Integra Vendas
		/// </summary>
		public virtual bool IntegraVendas
		{
			get
			{
				return _IntegraVendas;
			}
			set
			{
				_IntegraVendas = value;
			}
        }

		/// <summary>
		/// Data de Anulação
		/// </summary>
		public virtual DateTime DataAnulacao
		{
			get
			{
				return _DataAnulacao;
			}
			set
			{
				_DataAnulacao = value;
			}
        }

		/// <summary>
		/// Não Usar.
		/// </summary>
		public virtual long refUtilizadorClasse
		{
			get
			{
				return _refUtilizadorClasse;
			}
			set
			{
				_refUtilizadorClasse = value;
			}
        }

		/// <summary>
		/// Saldo em Divida
		/// </summary>
		public virtual decimal Saldo
		{
			get
			{
				return _Saldo;
			}
			set
			{
				_Saldo = value;
			}
        }

		/// <summary>
		/// Saldo em Divida do Subsidio
		/// </summary>
		public virtual decimal SaldoSubsidiado
		{
			get
			{
				return _SaldoSubsidiado;
			}
			set
			{
				_SaldoSubsidiado = value;
			}
        }

		/// <summary>
		/// Ref Centro Custo
		/// </summary>
		public virtual long refCentroCusto
		{
			get
			{
				return _refCentroCusto;
			}
			set
			{
				_refCentroCusto = value;
			}
        }

		/// <summary>
		/// Ano Lectivo da Venda
		/// </summary>
		public virtual long refAnoLectivo
		{
			get
			{
				return _refAnoLectivo;
			}
			set
			{
				_refAnoLectivo = value;
			}
        }

		/// <summary>
		/// CAE da Empresa do Cliente
		/// </summary>
		public virtual String CAE
		{
			get
			{
				return _CAE;
			}
			set
			{
				_CAE = value;
			}
        }

		/// <summary>
		/// A qual Projecto ou Fundo se deve atribuir esta venda.
		/// </summary>
		public virtual long refEntidade
		{
			get
			{
				return _refEntidade;
			}
			set
			{
				_refEntidade = value;
			}
        }
        #endregion

        /// <summary>
        /// Preenche a lista de parametros para a query de insert
        /// </summary>
        /// <param name="Parameters">Lista e parametros</param>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // The parameters are positional and in alphabetical order of field name. This list has
            // no ID and no UPD, and PC and USR come from the Database and not from the fields.
            // Adding, removing or reordering an entry here also requires the same change in
            // FillParametersUpdate and in the matching statement.
            Parameters.Add(_Anulado);
            Parameters.Add(_CAE);
            Parameters.Add(_CargaData);
            Parameters.Add(_CargaHora);
            Parameters.Add(_CargaLocal);
            // Every DateTime field starts at 1800-01-01 and passes through GetValidDateTime before
            // it is sent. Any conversion of out-of-range dates for the database happens there, so
            // this order of fields must stay aligned with the column order the insert statement
            // expects.
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add(GetValidDateTime(_DataAnulacao));
            Parameters.Add(GetValidDateTime(_DataCriacao));
            Parameters.Add(GetValidDateTime(_DataVencimento));
            Parameters.Add(_DDLocked);
            Parameters.Add(_DDProcessado);
            Parameters.Add(deleted);
            Parameters.Add(_DescargaData);
            Parameters.Add(_DescargaHora);
            Parameters.Add(_DescargaLocal);
            Parameters.Add(_Descricao);
            Parameters.Add(_Extorno);
            Parameters.Add(_Hash);
            Parameters.Add(_HashControl);
            Parameters.Add(_IntegraVendas);
            Parameters.Add(_InvoiceNo);
            Parameters.Add(_IsFacturaRecibo);
            Parameters.Add(_IsPendente);
            Parameters.Add(_ModoEntrega);
            Parameters.Add(_Morada);
            Parameters.Add(_NIF);
            Parameters.Add(_Nome);
            Parameters.Add(_NomeDocumento);
            Parameters.Add(_Num);
            Parameters.Add(_Obs);
            // The workstation is taken from the Database at the time of saving and not from _PC.
            // Setting the PC property before insert has no effect on the stored value.
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refAnoLectivo);
            Parameters.Add(_refArmazem);
            Parameters.Add(_refCentroCusto);
            // The references wrapped in SetReference are converted before they are sent, while
            // _refAnoLectivo, _refArmazem, _refCentroCusto, _refDocumentoExtorno,
            // _refDocumentoPreparacao, _refEscalao and _refUtilizadorClasse are sent as raw
            // numbers. Moving a field between the two groups changes how a value of 0 is stored.
            Parameters.Add(SetReference(_refCondicaoPagamento));
            Parameters.Add(_refDocumentoExtorno);
            Parameters.Add(_refDocumentoPreparacao);
            Parameters.Add(SetReference(_refEntidade));
            Parameters.Add(_refEscalao);
            Parameters.Add(SetReference(_refFechoCaixa));
            Parameters.Add(SetReference(_refListagemZ));
            Parameters.Add(SetReference(_refOperador));
            Parameters.Add(SetReference(_refPosto));
            Parameters.Add(SetReference(_refTerceiro));
            Parameters.Add(SetReference(_refTipoDocumentoSerie));
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(_refUtilizadorClasse);
            Parameters.Add(SetReference(_refUtilizadorConta));
            Parameters.Add(SetReference(_refVending));
            Parameters.Add(_Saldo);
            Parameters.Add(_SaldoSubsidiado);
            Parameters.Add(_SegundaVia);
            Parameters.Add(_Status);
            Parameters.Add(_TipoDocumentoTipo);
            Parameters.Add(_Total);
            // The TotalmenteEstornado flag is stored even though it is kept apart from the table
            // fields region.
            Parameters.Add(_TotalmenteEstornado);
            Parameters.Add(_Troco);
            // The user is taken from the Database at the time of saving and not from _USR, in the
            // same way as PC.
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_ValorEntregue);
            Parameters.Add(_VendaApoio);
            Parameters.Add(_Viatura);
        }

        /// <summary>
        /// Preenche a lista de parametros para a query de update
        /// </summary>
        /// <param name="Parameters">Lista e parametros</param>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            // This list must match FillParametersInsert entry for entry, plus a trailing ID. A
            // change made in one list and not the other shifts every value that follows it.
            Parameters.Add(_Anulado);
            Parameters.Add(_CAE);
            Parameters.Add(_CargaData);
            Parameters.Add(_CargaHora);
            Parameters.Add(_CargaLocal);
            Parameters.Add(GetValidDateTime(_Data));
            Parameters.Add(GetValidDateTime(_DataAnulacao));
            Parameters.Add(GetValidDateTime(_DataCriacao));
            Parameters.Add(GetValidDateTime(_DataVencimento));
            Parameters.Add(_DDLocked);
            Parameters.Add(_DDProcessado);
            Parameters.Add(deleted);
            Parameters.Add(_DescargaData);
            Parameters.Add(_DescargaHora);
            Parameters.Add(_DescargaLocal);
            Parameters.Add(_Descricao);
            Parameters.Add(_Extorno);
            Parameters.Add(_Hash);
            Parameters.Add(_HashControl);
            Parameters.Add(_IntegraVendas);
            Parameters.Add(_InvoiceNo);
            Parameters.Add(_IsFacturaRecibo);
            Parameters.Add(_IsPendente);
            Parameters.Add(_ModoEntrega);
            Parameters.Add(_Morada);
            Parameters.Add(_NIF);
            Parameters.Add(_Nome);
            Parameters.Add(_NomeDocumento);
            Parameters.Add(_Num);
            Parameters.Add(_Obs);
            // PC and USR are refreshed from the current session on every update, so the stored
            // record always shows whoever saved it last.
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refAnoLectivo);
            Parameters.Add(_refArmazem);
            Parameters.Add(_refCentroCusto);
            Parameters.Add(SetReference(_refCondicaoPagamento));
            Parameters.Add(_refDocumentoExtorno);
            Parameters.Add(_refDocumentoPreparacao);
            Parameters.Add(SetReference(_refEntidade));
            Parameters.Add(_refEscalao);
            Parameters.Add(SetReference(_refFechoCaixa));
            Parameters.Add(SetReference(_refListagemZ));
            Parameters.Add(SetReference(_refOperador));
            Parameters.Add(SetReference(_refPosto));
            Parameters.Add(SetReference(_refTerceiro));
            Parameters.Add(SetReference(_refTipoDocumentoSerie));
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(_refUtilizadorClasse);
            Parameters.Add(SetReference(_refUtilizadorConta));
            Parameters.Add(SetReference(_refVending));
            Parameters.Add(_Saldo);
            Parameters.Add(_SaldoSubsidiado);
            Parameters.Add(_SegundaVia);
            Parameters.Add(_Status);
            Parameters.Add(_TipoDocumentoTipo);
            Parameters.Add(_Total);
            Parameters.Add(_TotalmenteEstornado);
            Parameters.Add(_Troco);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_ValorEntregue);
            Parameters.Add(_VendaApoio);
            Parameters.Add(_Viatura);
            // ID goes last, presumably for the row filter of the update statement. It has to stay
            // after all the column values.
            Parameters.Add(ID);
        }

        /// <summary>
        /// Preenche os campos a partir do registo lido
        /// </summary>
        /// <param name="dr">Leitor de dados</param>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // The reader is read by ordinal, so the select statement must return exactly these 63
            // columns in this order. These are the alphabetical names with ID placed after
            // Descricao and with UPD and USR at the end. A column added or moved in the query
            // without a change here shifts every field that follows it.
            _Anulado = dr.GetBoolean(0);
            _CAE = dr.GetString(1);
            _CargaData = dr.GetString(2);
            _CargaHora = dr.GetString(3);
            _CargaLocal = dr.GetString(4);
            // The dates are read without a null check, so the columns are expected to hold a
            // value. GetDateTime on a null column would fail rather than fall back to 1800-01-01.
            _Data = dr.GetDateTime(5);
            _DataAnulacao = dr.GetDateTime(6);
            _DataCriacao = dr.GetDateTime(7);
            _DataVencimento = dr.GetDateTime(8);
            _DDLocked = dr.GetBoolean(9);
            _DDProcessado = dr.GetBoolean(10);
            // The stored integer is cast to Deleteds unchecked, so a value with no matching member
            // still loads and compares unequal to every named member.
            _deleted = (Deleteds)dr.GetInt32(11);
            _DescargaData = dr.GetString(12);
            _DescargaHora = dr.GetString(13);
            _DescargaLocal = dr.GetString(14);
            _Descricao = dr.GetString(15);
            // The reader places ID at position 16, between Descricao and Extorno, while
            // FillProperties and FillTypes have no ID entry. Index 16 of the reader is therefore
            // not index 16 of the property and type lists, and every reader column from 16 onward
            // is one higher than its place in those lists.
            _ID = dr.GetInt64(16);
            _Extorno = dr.GetBoolean(17);
            _Hash = dr.GetString(18);
            _HashControl = dr.GetString(19);
            _IntegraVendas = dr.GetBoolean(20);
            _InvoiceNo = dr.GetString(21);
            _IsFacturaRecibo = dr.GetBoolean(22);
            _IsPendente = dr.GetBoolean(23);
            _ModoEntrega = dr.GetString(24);
            _Morada = dr.GetString(25);
            _NIF = dr.GetString(26);
            _Nome = dr.GetString(27);
            _NomeDocumento = dr.GetString(28);
            _Num = dr.GetInt32(29);
            _Obs = dr.GetString(30);
            _PC = dr.GetInt64(31);
            _refAnoLectivo = dr.GetInt64(32);
            _refArmazem = dr.GetInt64(33);
            _refCentroCusto = dr.GetInt64(34);
            _refCondicaoPagamento = dr.GetInt64(35);
            _refDocumentoExtorno = dr.GetInt64(36);
            _refDocumentoPreparacao = dr.GetInt64(37);
            _refEntidade = dr.GetInt64(38);
            _refEscalao = dr.GetInt64(39);
            _refFechoCaixa = dr.GetInt64(40);
            _refListagemZ = dr.GetInt64(41);
            _refOperador = dr.GetInt64(42);
            _refPosto = dr.GetInt64(43);
            _refTerceiro = dr.GetInt64(44);
            _refTipoDocumentoSerie = dr.GetInt64(45);
            _refUtilizador = dr.GetInt64(46);
            _refUtilizadorClasse = dr.GetInt64(47);
            _refUtilizadorConta = dr.GetInt64(48);
            _refVending = dr.GetInt64(49);
            _Saldo = dr.GetDecimal(50);
            _SaldoSubsidiado = dr.GetDecimal(51);
            _SegundaVia = dr.GetBoolean(52);
            _Status = dr.GetInt32(53);
            _TipoDocumentoTipo = dr.GetInt32(54);
            _Total = dr.GetDecimal(55);
            _TotalmenteEstornado = dr.GetBoolean(56);
            _Troco = dr.GetDecimal(57);
            // UPD is read from the record but never sent on insert or update, and neither
            // parameter list has a slot for it, so the value held in this object never reaches the
            // database through these methods.
            _UPD = dr.GetDateTime(58);
            _USR = dr.GetInt64(59);
            _ValorEntregue = dr.GetDecimal(60);
            _VendaApoio = dr.GetBoolean(61);
            _Viatura = dr.GetString(62);
            // The method always returns true once every read succeeds. A failing read throws and
            // does not return false.
            return true;
        }

        /// <summary>
        /// Preenche a lista de propriedades para os erros
        /// </summary>
        /// <param name="propriedades"></param>
        protected override void FillProperties(List<string> propriedades)
        {
            // The names are in the same alphabetical order as the parameter lists, including PC
            // and USR but without ID and UPD. Each index pairs with the type at the same index in
            // FillTypes.
            propriedades.Add("Anulado");
            propriedades.Add("CAE");
            propriedades.Add("CargaData");
            propriedades.Add("CargaHora");
            propriedades.Add("CargaLocal");
            propriedades.Add("Data");
            propriedades.Add("DataAnulacao");
            propriedades.Add("DataCriacao");
            propriedades.Add("DataVencimento");
            propriedades.Add("DDLocked");
            propriedades.Add("DDProcessado");
            // The deleted flag is listed under its property name with type int, matching the int
            // read from the reader, although the property itself is typed Deleteds.
            propriedades.Add("deleted");
            propriedades.Add("DescargaData");
            propriedades.Add("DescargaHora");
            propriedades.Add("DescargaLocal");
            propriedades.Add("Descricao");
            propriedades.Add("Extorno");
            propriedades.Add("Hash");
            propriedades.Add("HashControl");
            propriedades.Add("IntegraVendas");
            propriedades.Add("InvoiceNo");
            propriedades.Add("IsFacturaRecibo");
            propriedades.Add("IsPendente");
            propriedades.Add("ModoEntrega");
            propriedades.Add("Morada");
            propriedades.Add("NIF");
            propriedades.Add("Nome");
            propriedades.Add("NomeDocumento");
            propriedades.Add("Num");
            propriedades.Add("Obs");
            propriedades.Add("PC");
            propriedades.Add("refAnoLectivo");
            propriedades.Add("refArmazem");
            propriedades.Add("refCentroCusto");
            propriedades.Add("refCondicaoPagamento");
            propriedades.Add("refDocumentoExtorno");
            propriedades.Add("refDocumentoPreparacao");
            propriedades.Add("refEntidade");
            propriedades.Add("refEscalao");
            propriedades.Add("refFechoCaixa");
            propriedades.Add("refListagemZ");
            propriedades.Add("refOperador");
            propriedades.Add("refPosto");
            propriedades.Add("refTerceiro");
            propriedades.Add("refTipoDocumentoSerie");
            propriedades.Add("refUtilizador");
            propriedades.Add("refUtilizadorClasse");
            propriedades.Add("refUtilizadorConta");
            propriedades.Add("refVending");
            propriedades.Add("Saldo");
            propriedades.Add("SaldoSubsidiado");
            propriedades.Add("SegundaVia");
            propriedades.Add("Status");
            propriedades.Add("TipoDocumentoTipo");
            propriedades.Add("Total");
            propriedades.Add("TotalmenteEstornado");
            propriedades.Add("Troco");
            propriedades.Add("USR");
            propriedades.Add("ValorEntregue");
            propriedades.Add("VendaApoio");
            propriedades.Add("Viatura");
        }

        /// <summary>
        /// Preenche a lista de tipos para os erros
        /// </summary>
        /// <param name="tipos"></param>
        protected override void FillTypes(List<Type> tipos)
        {
            // This list must keep the same order and count as FillProperties, one type per name.
            // The two lists have 61 entries each, while InitFromReader reads 63 columns and
            // FillParametersInsert adds 61 values.
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            // This is the int type of the deleted entry.
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            // The 19 long entries from here run from PC through refVending, in the same order as
            // the names in FillProperties.
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));                        
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));            
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));            
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(decimal));
            // This is the long type of USR, placed between the decimal of Troco and the decimal of
            // ValorEntregue.
            tipos.Add(typeof(long));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
        }
    }
}
