/*
 * Models a sales, receipt or accounting document. It holds the header fields and lazily loads
 * related records such as series, customer, user, account, lines, receipts and reversals, caching
 * each one until its reference changes. Saving goes through Insert or Update: both validate with
 * CanUpdate, then HashAndNumber settles the final series, takes the next number from
 * DocumentoNumero and chains a hash to the previous document of the series, and only then are
 * lines, payments and extras written. The InsertAndIntegrate, UpdateAndIntegrate and reversal
 * methods wrap saving and Integracao posting in one transaction and roll both back when either
 * step fails. Paid and outstanding amounts are derived from linked receipts and reversals, and
 * static helpers build receipts and account transfers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor;
using System.Globalization;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Pos;
using QuabeLor.Applications;
using QuabeLor.BusinessLayer;
using QuabeLor.Business.Terceiros;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Utils;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Business.Documentos.ListagensZ;
using QuabeLor.Business.Config;
using QuabeLor.Business.Terceiros.CondicoesPagamentos;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business.EntradaProdutoDocumentos;
using QuabeLor.Business.Documentos.Recibos;
using QuabeLor.Strings;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Business.Config.RedeSIGE.Vendings;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Documentos.FechosCaixa;
using QuabeLor.Business.CestoCompras;
using QuabeLor.Types;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Documentos.Extornos;
using QuabeLor.Business.Licences;
using QuabeLor.Business.Multibanco;
using QuabeLor.Business.Entidades;
using QuabeLor.Business.Senhas;
using QuabeLor.Business.EntregaIncrementals;
using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Business.CAES;
using NLog;
using QuabeLor.Business.SIGADocumentoS;
using QuabeLor.Business.CentroCustos;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.DocumentoNumeros;

namespace QuabeLor.Business.Documentos
{
    public class Documento : tblDocumento, ItblDocumento, ItblDocumentoBase, IDBEntityBase, IParsable, IWebObject, IDBList
    {
        /// <summary>
        /// Shared class logger; SetTerceiro uses it to trace the one-document-per-dependant rule.
        /// </summary>
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Default false
        /// </summary>
        public bool IsCaucao { get; set; }

        /// <summary>
        /// Default false
        /// </summary>
        public bool ForceDocumentoInterno { get; set; }

        /// <summary>
        /// Default false
        /// </summary>
        public bool ImportacaoSIGE2 { get; set; }

        /// <summary>
        /// Carrinho de compras, contem produtos de material escolar.
        /// Quando tem valor, e apos a criacao do documento serao criados novos CestoCompraProdutos ligados ao documento.
        /// </summary>
        public CestoCompra Cesto { get; set; }

        /// <summary>
        /// Mostrar Hash nos documentos?
        /// </summary>
        /// <returns></returns>
        public bool ShowHash()
        {
            // The hash is printed for every type except the recharge, requisition and
            // receipt-style types listed here, so any type not named, including new ones, shows
            // it.
            return (TipoDocumentoTipo != TiposDocumento.Recargas
                && TipoDocumentoTipo != TiposDocumento.Requisição
                && TipoDocumentoTipo != TiposDocumento.RecargaEstorno
                && TipoDocumentoTipo != TiposDocumento.Recibo
                && TipoDocumentoTipo != TiposDocumento.FaturaReciboEstornado
                && TipoDocumentoTipo != TiposDocumento.ReciboExtornado
                && TipoDocumentoTipo != TiposDocumento.NotaCreditoExtornado
                 );
        }


        /// <summary>
        /// Para importacao do sige 2
        /// </summary>
        public bool DocumentoManual { get; set; }
        /// <summary>
        /// With DocumentoManual set, CalculaHashEGravaNumero writes these into HashControl and the
        /// description; e.g. code "FT", SerieManual "A" and NumeroManual "5" give "FTM A/5".
        /// </summary>
        public string NumeroManual { get; set; }
        public string SerieManual { get; set; }

        /// <summary>
        /// Devolve a entidade relacionada com este documento.
        /// </summary>
        public QuabeLor.Business.Entidades.Entidade Entidade
        {
            get
            {
                // Queried again on every access, unlike the cached relations below; refEntidade is
                // copied from the final series in HashAndNumber.
                return QuabeLor.Business.Entidades.Entidade.GetByID(this.refEntidade);
            }
        }

        /// <summary>
        /// Se o documento que esta carregado e manual, obtem a descricao do numero do documento.
        /// </summary>
        /// <returns></returns>
        public string GetDescricaoCurtaManual()
        {
            // HashControl holds "1", or "1-" followed by the manual number; e.g. "1-FTM A/5"
            // yields "FTM A/5". Only the text between the first and second dash is returned, so a
            // dash inside the manual series would cut it short.
            if (!this.HashControl.Contains("-")) return "";
            return this.HashControl.Split('-')[1];
        }

        /// <summary>
        /// Indica se este documento tem seriaria e nummeracao manual
        /// </summary>
        /// <returns></returns>
        public bool IsManual()
        {
            // Manual numbering is recognised only by the dash that CalculaHashEGravaNumero appends
            // to HashControl; an empty or null HashControl means not manual.
            return !string.IsNullOrEmpty(this.HashControl) && this.HashControl.Contains("-");
        }





        /// <summary>
        /// Shared, lazily created format with "." as decimal separator and no currency symbol, so
        /// hash input such as a Total of 12.5 renders as "12.50" whatever the machine culture.
        /// </summary>
        private static System.Globalization.NumberFormatInfo numberFormater;
        public static System.Globalization.NumberFormatInfo NumberFormater
        {
            get
            {
                if (Documento.numberFormater != null) return Documento.numberFormater;

                Documento.numberFormater = new NumberFormatInfo();
                Documento.numberFormater.CurrencyDecimalDigits = 2;
                Documento.numberFormater.CurrencySymbol = "";
                Documento.numberFormater.NumberDecimalSeparator = ".";
                return Documento.numberFormater;
            }
        }

        public bool IsExtornado()
        {
            // Asks the database provider on every call; a null or DBNull result is read as not
            // reversed.
            object o = Sige3AppBase.Database.PropertiesProvider.Documento_IsExtornado(this.DocumentoID);
            return o != null && o != DBNull.Value && Convert.ToBoolean(o);
        }

        /// <summary>
        /// Usado na importacao do SIGE 2
        /// </summary>
        private bool DataSeted = false;

        /// <summary>
        /// Correcao de documentos
        /// </summary>
        private bool _Correcao = false;

        /// <summary>
        /// true if the user don't change the descricao.
        /// </summary>
        private bool _descricaoAutomatica = true;

        /// <summary>
        /// Aux usado para a numeracao do documento
        /// </summary>
        private int _NumTemp;

        /// <summary>
        /// This documenta have the details on edit mode.
        /// </summary>
        private bool DetalheChecked = false;

        /// <summary>
        /// Resultado da busca da proxima serie guardado antes de fazer insert, qunao este documento e
        /// remocao do material escolar.
        /// </summary>
        private Int64 DocumentoNumeroID = 0;

        /// <summary>
        /// Numeracao da serie usada na emissao do documento.
        /// </summary>
        private DocumentoNumero documentoNumero;

        /// <summary>
        /// Hash do documento anterior da serie.
        /// </summary>
        private string PreviousHash;

        /// <summary>
        /// Last validation failure; CanUpdate and CanDelete reset it to none before checking, and
        /// ErrorMsg turns it into text.
        /// </summary>
        public Errors Error;

        /// <summary>
        /// Starts with empty strings, zero references, Normal status, due date and UPD at the
        /// current time and IntegraVendas on, so a new document can be filled field by field before
        /// Insert.
        /// </summary>
        public Documento(Sige3Database db) : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.refTipoDocumentoSerie = 0;
            this.Descricao = "";
            this.Num = 0;
            this.refTerceiro = 0;
            this.refUtilizador = 0;
            this.refUtilizadorConta = 0;
            this.Nome = "";
            this.Morada = "";
            this.NIF = "";
            this.Status = DocumentoStatus.Normal;
            this.CargaLocal = "";
            this.CargaData = "";
            this.CargaHora = "";
            this.DescargaLocal = "";
            this.DescargaData = "";
            this.DescargaHora = "";
            this.Viatura = "";
            this.ModoEntrega = "";
            this.refCondicaoPagamento = 0;
            this.DataVencimento = MioTime.Now;
            this.ValorEntregue = 0m;
            this.Troco = 0m;
            this.refDocumentoExtorno = 0;
            this.Extorno = false;
            this.refListagemZ = 0;
            this.refPosto = 0;
            this.refOperador = 0;
            this.refVending = 0;
            this.IntegraVendas = true;
        }

        public override DateTime Data
        {
            get
            {
                return base.Data;
            }
            set
            {
                // Marks the date as chosen by the caller; Insert and InsertTemp stamp the current
                // time only while this flag is still false, so an assigned date survives
                // insertion.
                this.DataSeted = true;
                base.Data = value;
            }
        }

        public TiposDocumento TipoDocumentoTipo
        {
            get
            {
                // A stored type of zero or less is treated as unknown and is filled from the
                // series type on first read, then kept; with no series it stays unknown.
                if (base.TipoDocumentoTipo <= 0)
                {
                    if (this.TipoDocumento != null)
                        base.TipoDocumentoTipo = (int)this.TipoDocumento.Tipo;
                }
                return (TiposDocumento)base.TipoDocumentoTipo;
            }
            set
            {
               base.TipoDocumentoTipo = (int)value;
            }
        }
       

        public string PropNomeEntidade
        {
            get
            {
                // The customer name wins over the user name; empty when neither loads.
                if (this.Terceiro != null)
                    return this.Terceiro.Nome;

                else if (this.Utilizador != null)
                    return this.Utilizador.Nome;
                else
                    return "";
                
            }
        }

        public long PropProcessoEntidade
        {
            get
            {
                // Only a user has a process number; without one this is zero.
                if (this.Utilizador != null)
                    return this.Utilizador.Processo;
                else
                    return 0;
            }
        }


        /// <summary>
        /// Carrinho de compras do aluno associado a este documento
        /// </summary>
        public CestoCompraProdutosList ProdutosCesto
        {
            get
            {
                // Loaded once per instance; Insert marks these cart products as invoiced and
                // Delete sets them back to pending.
                if (this._ProdutosCesto != null) return this._ProdutosCesto;
                this._ProdutosCesto = CestoCompraProdutosList.GetByDocumento(this);
                return this._ProdutosCesto;
            }
        }

        private CestoCompraProdutosList _ProdutosCesto;

        /// <summary>
        /// Produtos do cesto de compras que estao a ser faturados actualmente, um por utilizador.
        /// </summary>
        public List<CestoCompraProdutos> ProdutosParaFaturcao { get; } = new List<CestoCompraProdutos>();


        /// <summary>
        /// Default false
        /// </summary>
        public bool Correcao
        {
            get
            {
                return this._Correcao;
            }
            set
            {
                this._Correcao = value;
            }
        }

        /// <summary>
        /// Temporariamente armazena o numero do documento.
        /// Na importacao do sige2, o documento e importado depois de gerarmos o numero,
        /// mas quero passar esse numero de forma separada..
        /// </summary>
        public int NumTemp
        {
            get
            {
                // Num wins once assigned; the temporary value only fills the gap before numbering,
                // e.g. Num 0 with NumTemp set to 7 reads 7, which GetAutoDescricao then uses.
                if (this.Num != 0) return this.Num;
                return this._NumTemp;
            }
            set 
            { 
                this._NumTemp = value; 
            }
        }


        private QuabeLor.Sige3.Documentos.DocumentoBusiness _business;
        public DocumentoBusinessBase GetBusiness()
        {
            // Built once and reused; every Fill method delegates to this object.
            if (this._business != null) return this._business;
            this._business = new QuabeLor.Sige3.Documentos.DocumentoBusiness(this);
            return this._business;
        }


        /// <summary>
        /// Perminte usar a estrutura generica da entidade base - eventos que necessnitam do serial
        /// </summary>
        public long ID
        {
            get { return this.DocumentoID; }
            set { this.DocumentoID = value; }
        }

        public QuabeLor.Business.Documentos.Tipos.TipoDocumento TipoDocumento
        {
            get { return this.GetTipoDocumento(); }
        }

        private QuabeLor.Business.Documentos.Tipos.TipoDocumento GetTipoDocumento()
        {
            // No series means no type; GetPago, IsExtorno and similar checks treat a null type as
            // their neutral case.
            if (this.Serie == null) return null;
            return this.Serie.TipoDocumento;
        }

        public string TipoDocumentoNome
        {
            get { return this.GetTipoDocumentoNome(); }
        }
        private string GetTipoDocumentoNome()
        {
            // Returns the stored NomeDocumento, which HashAndNumber copies from the type name at
            // numbering, not the live series type.
            return this.NomeDocumento;
        } 

        public QuabeLor.Business.Documentos.Tipos.TipoDocumentoSerie Serie
        {
            get
            {
                return this.GetSerie();
            }
            set
            {
                this.SetSerie(value);
            }
        }
        private TipoDocumentoSerie _serie;

        private QuabeLor.Business.Documentos.Tipos.TipoDocumentoSerie GetSerie()
        {
            // Cached until refTipoDocumentoSerie changes; when the select fails the cache stays
            // null, so each later read queries again.
            if (this._serie != null) return this._serie;
            this._serie = new QuabeLor.Business.Documentos.Tipos.TipoDocumentoSerie(this.Database);
            if (!this._serie.Select(this.refTipoDocumentoSerie)) this._serie = null;
            return this._serie;
        }
        public void  SetSerie(QuabeLor.Business.Documentos.Tipos.TipoDocumentoSerie value)
        {
            // The reference is assigned first because its setter clears _serie; the instance is
            // cached only afterwards, so it survives.
            if (value == null) this.refTipoDocumentoSerie = 0;
            else this.refTipoDocumentoSerie = value.TipoDocumentoSerieID;
            this._serie = value;
            if (value != null && value.TipoDocumento != null)
            {
                // Keeps TipoDocumentoTipo in step with the series; HashAndNumber swaps series
                // through this setter, so its later type checks see the new type.
                this.TipoDocumentoTipo = value.TipoDocumento.Tipo;
            }
        }

        public override long refTipoDocumentoSerie
        {
            get
            {
                return base.refTipoDocumentoSerie;
            }
            set
            {
                base.refTipoDocumentoSerie = value;
                // Any assignment, even of the same value, drops the cached series.
                this._serie = null;
            }
        }



        public string SerieNome
        {
            get
            {
                return this.GetSerieNome();
            }
        }
        private string GetSerieNome()
        {
            if (this.Serie == null) return "";
            return this.Serie.Nome;
        }

        public string TerceiroNome
        {
            get
            {
                if(this.Terceiro == null) return "";
                return this.Terceiro.Nome;
            }
        }

        public QuabeLor.Business.Terceiros.Terceiro Terceiro
        {
            get
            {
                return this.GetTerceiro();
            }
            set
            {
                this.SetTerceiro(value);
            }
        }
        private QuabeLor.Business.Terceiros.Terceiro _terceiro;
        private QuabeLor.Business.Terceiros.Terceiro GetTerceiro()
        {
            // A zero reference returns null without querying, unlike the other getters here, which
            // select even for zero.
            if (this.refTerceiro == 0) return null;
            if (this._terceiro != null) return this._terceiro;

            this._terceiro = new QuabeLor.Business.Terceiros.Terceiro(this.Database);
            if (!this._terceiro.Select(this.refTerceiro)) this._terceiro = null;
            return this._terceiro;
        }
        private void SetTerceiro(QuabeLor.Business.Terceiros.Terceiro value)
        {
            // Clearing the customer also gives a blank NIF the final-consumer text.
            if (value == null)
            {
                this.refTerceiro = 0;
                if(Validacao.EVazio(this.NIF)) this.NIF = "Consumidor Final";
            }
            else
            {
                // Same order as SetSerie: the reference setter clears _terceiro, then the given
                // instance is cached.
                this.refTerceiro = value.TerceiroID;
                _terceiro = value;
                // For the configured ClientePublico the document's name, address and NIF are left
                // as they are, so details typed for that sale are not replaced by the generic
                // customer's.
                if (MioApplication.SIGE.Params.ClientePublico == null || this.refTerceiro != MioApplication.SIGE.Params.ClientePublico.ID)
                {
                    this.Nome = value.Nome;
                    this.Morada = value.GetMoradaCompleta();
                    this.NIF = value.NIF;
                }
                if (Validacao.EVazio(this.NIF)) this.NIF = "Consumidor Final";
                if(value != null)
                    Logger.Debug("Documento | SetTerceiro |UmDocumentoPorDependente: " + MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente.ToString() + " | Cliente: " + value.Codigo + ", " + value.Nome + " | Dependentes: " + value.Dependentes.Count.ToString());
                else
                    Logger.Debug("Documento | SetTerceiro |UmDocumentoPorDependente: " + MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente.ToString() + " | Cliente: NULL");
                // With one document per dependant and exactly one dependant, the user is taken
                // from that dependant; two or more dependants leave refUtilizador untouched.
                if (MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente && value.Dependentes.Count == 1)
                {
                    this.refUtilizador = value.Dependentes[0].UtilizadorID;
                }

            }
        }

        public override long refTerceiro
        {
            get
            {
                return base.refTerceiro;
            }
            set
            {
                base.refTerceiro = value;
                this._terceiro = null;
            }
        }

        public void SetTerceiroFill(QuabeLor.Business.Terceiros.Terceiro value)
        {
            // Unlike SetTerceiro, always copies name, address and NIF, even for ClientePublico; a
            // null customer is ignored rather than cleared.
            if (value == null) return;
            this.SetTerceiro(value);
            this.Nome = value.Nome;
            this.Morada = value.GetMoradaCompleta();
            this.NIF = value.NIF;
        }


        public QuabeLor.Business.Utilizadores.Utilizador Utilizador
        {
            get
            {
                return this.GetUtilizador();
            }
            set
            {
                this.SetUtilizador(value);
            }
        }
        private QuabeLor.Business.Utilizadores.Utilizador _utilizador;
        private QuabeLor.Business.Utilizadores.Utilizador GetUtilizador()
        {
            // Cached until refUtilizador changes; a failed select leaves it null and retries on
            // the next read.
            if (this._utilizador != null) return this._utilizador;
            this._utilizador = new QuabeLor.Business.Utilizadores.Utilizador(this.Database);
            if (!this._utilizador.Select(this.refUtilizador)) this._utilizador = null;
            return this._utilizador;
        }
        private void SetUtilizador(QuabeLor.Business.Utilizadores.Utilizador value)
        {
            if (value == null)
                this.refUtilizador = 0;
            else
                this.refUtilizador = value.UtilizadorID;
            this._utilizador = value;
            // Setting or clearing the user also gives a blank NIF the final-consumer text.
            if (Validacao.EVazio(this.NIF)) this.NIF = "Consumidor Final";
        }

        public override long refUtilizador
        {
            get
            {
                return base.refUtilizador;
            }
            set
            {
                base.refUtilizador = value;
                this._utilizador = null;
            }
        }

        public ItblUtilizador GetUtilizadorBase()
        {
            return this.Utilizador;
        }



        public QuabeLor.Business.Utilizadores.Contas.UtilizadorConta Conta
        {
            get
            {
                return GetConta();
            }
            set
            {
                SetConta(value);
            }
        }
        private QuabeLor.Business.Utilizadores.Contas.UtilizadorConta _conta;
        private QuabeLor.Business.Utilizadores.Contas.UtilizadorConta GetConta()
        {
            if (this._conta != null) return this._conta;
            this._conta = new QuabeLor.Business.Utilizadores.Contas.UtilizadorConta(this.Database);
            if (!this._conta.Select(this.refUtilizadorConta)) this._conta = null;
            return this._conta;
        }
        private void SetConta(QuabeLor.Business.Utilizadores.Contas.UtilizadorConta value)
        {
            // Only the reference is stored; the next read of Conta loads a fresh instance from the
            // database.
            if (value == null)
                this.refUtilizadorConta = 0;
            else
                this.refUtilizadorConta = value.ContaUtilizadorID;
        }

        public override long refUtilizadorConta
        {
            get
            {
                return base.refUtilizadorConta;
            }
            set
            {
                base.refUtilizadorConta = value;
                this._conta = null;
            }
        }
        

        /// <summary>
        /// Devolve a data no formato dd-MM-yyyy ou ""
        /// </summary>
        public string DataAsStr
        {
            get
            {
                return MioConv.DateToStr(this.Data,"");
            }
        }

        /// <summary>
        /// Devolve a hora no formato hh:mm ou ""
        /// </summary>
        public string HoraAsStr
        {
            get
            {
                return MioConv.TimeToStr(this.Data);
            }
        }

        

        public DocumentoStatus Status
        {
            get
            {
                return (DocumentoStatus)base.Status;
            }
            set
            {
                base.Status = (int)value;
            }
        }

        public int StatusAsInt
        {
            get
            {
                return base.Status;
            }
            set
            {
                base.Status = value;
            }
        }

        /// <summary>
        /// Apaga os planos e mete o anulado a true. Usado na usembly POS de momento.
        /// </summary>
        /// <returns></returns>
        public QuabeLor.Result Apagar()
        {
            // Removes this document's PlanoCC rows and marks it cancelled inside a transaction
            // that is always started here; an exception rolls back both. Unlike Anular it does not
            // go through Integracao.
            try
            {
                Sige3AppBase.Database.StartTransaction();
                PlanoCCList pcs = new PlanoCCList(Sige3AppBase.Database);
                pcs.SelectByDocumento(this);
                pcs.ForEach(p => p.Delete());
                this.Anulado = true;
                this.DataAnulacao = Sige3AppBase.Now;
                Status = DocumentoStatus.Anulado;
                this.Update();
                Sige3AppBase.Database.Commit();
                return Result.NewOk();
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.Rollback();
                return Result.Error(ex);            
            }
        
        }

        

        public QuabeLor.Business.Terceiros.CondicoesPagamentos.CondicaoPagamento CondicaoPagamento
        {
            get
            {
                return GetCondicaoPagamento();
            }
            set
            {
                SetCondicaoPagamento(value);
            }
        }
        private QuabeLor.Business.Terceiros.CondicoesPagamentos.CondicaoPagamento _condicaoPagamento;
        private QuabeLor.Business.Terceiros.CondicoesPagamentos.CondicaoPagamento GetCondicaoPagamento()
        {
            // Same cache pattern as the other relations: kept until refCondicaoPagamento changes,
            // and requeried while not found.
            if (this._condicaoPagamento != null) return this._condicaoPagamento;
            this._condicaoPagamento = new QuabeLor.Business.Terceiros.CondicoesPagamentos.CondicaoPagamento(this.Database);
            if (!this._condicaoPagamento.Select(this.refCondicaoPagamento)) this._condicaoPagamento = null;
            return this._condicaoPagamento;
        }
        private void SetCondicaoPagamento(QuabeLor.Business.Terceiros.CondicoesPagamentos.CondicaoPagamento value)
        {
            if (value == null) this.refCondicaoPagamento = 0;
            else this.refCondicaoPagamento = value.CondicaoPagamentoID;
        }

        public override long refCondicaoPagamento
        {
            get
            {
                return base.refCondicaoPagamento;
            }
            set
            {
                base.refCondicaoPagamento = value;
                this._condicaoPagamento = null;
            }
        }

        public Documento DocumentoOrigem
        {
            get
            {
                return this.GetDocumentoOrigem();
            }
        }
        private Documento GetDocumentoOrigem()
        {
            // refDocumentoExtorno points to the document this one reverses; zero or a missing row
            // makes the select fail and null is returned.
            if (this._documentoOrigem != null)
            {
                return this._documentoOrigem;
            }
            this._documentoOrigem = new Documento(this.Database);
            if (!this._documentoOrigem.Select(this.refDocumentoExtorno))
            {
                this._documentoOrigem = null;
            }
            return this._documentoOrigem;
        }
        private Documento _documentoOrigem;

        public string DocumentoOrigemDescricao
        {
            get
            {
                return this.DocumentoOrigem != null ? this.DocumentoOrigem.Descricao: "";
            }
        }

        public DocumentoLinhaList Linhas
        {
            get
            {
                return this.GetLinhas();
            }
        }
        private DocumentoLinhaList _linhas;
        /// <summary>
        /// Devolve a lista de linhas do documento.
        /// Obtem da base de dados na primeira vez.
        /// </summary>
        private DocumentoLinhaList GetLinhas()
        {
            // On first access creates the list, loads the saved lines, then refreshes the VAT
            // totals so Totais matches what was loaded.
            if (this._linhas != null) return this._linhas;
            
            this.InitLinhas();

            this._linhas.SelectByDocumento(this);
            this.Totais.Iva.Refresh();
            return this._linhas;
        }

        /// <summary>
        /// Filtrar as linhas deste documento.
        /// todaaslinhas - usado para poupar selects na bd do pos. todas as linhas do pos nao depressa demais.
        /// </summary>
        /// <param name="todaAslinhas"></param>
        public void FillLinhas(DocumentoLinhaList todaAslinhas)
        {
            // Needs the list created by InitLinhas or an earlier Linhas read, since _linhas is
            // used directly. Keeps only lines whose refDocumento equals this ID, e.g. a batch with
            // lines for documents 4, 5 and 4 leaves two lines on document 4; totals are not
            // refreshed.
            _linhas.Clear();
            foreach(DocumentoLinha linha in todaAslinhas)
            {
                if (linha.refDocumento == this.ID)
                    _linhas.Add(linha);
            }
        }

        /// <summary>
        /// Usado para actualizar as linhas, quando se guarda um documento no pos em edição.
        /// </summary>
        public void LinhasRefresh()
        {
            // The next Linhas read reloads from the database.
            this._linhas = null;
        }

        public void InitLinhas()
        {
            // Replaces any current list with an empty one bound to this document, without loading
            // rows, and forwards each line change to this document's OnLineChanged.
            this._linhas = new DocumentoLinhaList(this.Database, this);
            this._linhas.OnLineChanged += new MioEventDocumentoLinha(_linhas_OnLineChanged);
        }

        void _linhas_OnLineChanged(DocumentoLinha linha)
        {
            this.EventLineChanged(linha);
        }




        public long Serial
        {
            get { return this.DocumentoID; }
        }

        /// <summary>
        /// Caso o utilizador nao tenha alterado a descricao, o documentp vai gerar uma descricao.
        /// A descricao automatica, e estabelecida na insercao do documento.
        /// </summary>
        public string Descricao
        {
            get
            {
                //auto descricao
                string tmp = this.GetAutoDescricao();
                // Once a non-empty stored text differs from the automatic one, automatic mode is
                // switched off for good. Example: with auto text "Fatura A/12", a stored ""
                // becomes "Fatura A/12", while a stored "Obras" is kept and turns the flag false.
                if (base.Descricao != tmp && !string.IsNullOrEmpty(base.Descricao))
                    this._descricaoAutomatica = false;
                if (this._descricaoAutomatica) base.Descricao = tmp;

                return base.Descricao;
            }
            set
            {
                // Any non-empty assignment, even of the automatic text itself, turns automatic
                // mode off; assigning an empty string keeps it on.
                if (!string.IsNullOrEmpty(value))
                    this._descricaoAutomatica = false;
                base.Descricao = value;
            }
        }

        public string GetAutoDescricao()
        {
            // No stored document name means no description.
            if (this.NomeDocumento == null) return "";

            // When Licenca.Regiao is 3 the description uses the printed invoice number instead of
            // sigla and number.
            if (Licenca.Regiao == 3)
            {
                return this.NomeDocumento + " " + this.InvoiceNoToPrint;
                
            }

            // Example: NomeDocumento "Fatura", sigla "A" and NumTemp 12 give "Fatura A/12";
            // without a sigla the result is "Fatura /12".
            string tmp = this.NomeDocumento + " ";
            if (this.Serie != null && this.Serie.Sigla.Length > 0) tmp += this.Serie.Sigla;
            tmp = tmp + "/" + NumTemp.ToString();

            return tmp;
        }

        /// <summary>
        /// Se nao for alterada descricao automatica sera impressa no documento.
        /// </summary>
        public bool DescricaoAutomatica
        {
            get 
            { 
                return _descricaoAutomatica; 
            }
            set
            {
                _descricaoAutomatica = value;
            } 
        }
        

        /// <summary>
        /// Devolve o nr serie + / + numero como o programa mostra normal mente
        /// Se nao tiver serie mostra so o nr de documento
        /// </summary>
        public string NumAsStr
        {
            get
            {
                return this.GetNumAsStr();
            }
        }
        private string GetNumAsStr()
        {
            // Example: sigla "A" and Num 12 give "A/12"; no series or an empty sigla gives "12".
            if (this.Serie != null && this.Serie.Sigla.Length > 0)
                return this.Serie.Sigla + "/" + this.Num;
            else
                return this.Num.ToString();
        }


        

        /// <summary>
        /// Nr que foi introduzido no campo nr de documentos Fornecedores.
        /// </summary>
        public string InvoiceNoWithID
        {
            get
            {
                // Outside region 3 it joins the series type ID and InvoiceNo with a space;
                // CalculaHashEGravaNumero uses this as the invoice field of the hash key. Needs a
                // loaded series and type.
                if (Licenca.Regiao == 3) return InvoiceNoToPrint;
                return this.Serie.TipoDocumento.ID + " " + this.InvoiceNo;
            }
        }


        /// <summary>
        /// Nr que e mostrado na impressao de documentos 
        /// </summary>
        public string InvoiceNoToPrint
        {
            get
            {
                // For region 3 the prefix is the GetTipo code, e.g. "FT A/12"; types with no code
                // fall back to the type ID.
                if (Licenca.Regiao == 3)
                {
                    if (this.GetTipo() == "")
                        return this.Serie.TipoDocumento.ID + " " + this.NumAsStr;
                    return this.GetTipo() + " " + this.NumAsStr;
                }
                return this.Serie.TipoDocumento.ID + " " + this.InvoiceNo;
            }
        }


        private DocumentoLinhaList _linhasextornadas;

        /// <summary>
        /// Linhash do documento de origem que foram extornadas.
        /// </summary>
        public DocumentoLinhaList LinhasExtornadas
        {
            get
            {
                return this.GetLinhasExtornadas();
            }
        }
        private DocumentoLinhaList GetLinhasExtornadas()
        {
            // Loaded once and never refreshed here; CanExtornar and
            // CanExtornarSemVerificarSeEstornado pass it to the line check.
            if (this._linhasextornadas != null) return this._linhasextornadas;
            this._linhasextornadas = new DocumentoLinhaList(this.Database);
            this._linhasextornadas.SelectByDocumentoExtornado(this);
            return this._linhasextornadas;
        }

        private DocumentoPagamentoList _Pagamentos;
        /// <summary>
        /// Pagamentos associados a este documento.
        /// So usado em POS - Docs de facturacao
        /// </summary>
        public DocumentoPagamentoList Pagamentos
        {
            get 
            {
                // Loaded on first read unless a list was assigned; Insert and Update save it
                // through InsertOrUpdate for types RegistaModoPagamento accepts, and CanUpdate
                // inspects it for mixed ticket payments.
                if (this._Pagamentos == null)
                    this._Pagamentos = DocumentoPagamentoList.GetByDocumento(this);
                return this._Pagamentos; 
            }
            set { this._Pagamentos = value; }
        }


        private DocumentoPagamentoList _PagamentosByFatura;
        /// <summary>
        /// Pagamentos associados a este documento.
        /// So usado em POS - outro: Anulações
        /// </summary>
        public DocumentoPagamentoList PagamentosByFatura
        {
            get
            {
                if (this._PagamentosByFatura == null)
                    this._PagamentosByFatura = DocumentoPagamentoList.GetByDocumentoFatura(this);
                return this._PagamentosByFatura;
            }
            set { this._PagamentosByFatura = value; }
        }

        /// <summary>
        /// Valor do total do documento  menos o total dos recibos existentes a este documento
        /// </summary>
        public decimal ValorFalta
        {
            get
            {
                return this.GetPorPagar();
            }
        }
        /// <summary>
        /// Valor do total do documento  menos o total dos recibos existentes a este documento
        /// </summary>
        public decimal ValorFaltaExcludingExtorno
        {
            get
            {
                return this.GetPorPagarEcludingExtornos();
            }
        }




        /// <summary>
        /// Recibo para a factura.
        /// Apenas cria e integra o recibo. ser for Facturação com conta corrente nao cria.
        /// </summary>
        public static InsertAndIntegrateResult CreateRecibo(Documento factura, DocumentoPagamento dp)
        {
            return CreateRecibo(factura, Sige3AppBase.Now, dp);
        }

        public static InsertAndIntegrateResult CreateRecibo(Documento factura, DateTime data, DocumentoPagamento dp)
        {
            return CreateRecibo(factura, data, dp, factura.Terceiro);
        }

        /// <summary>
        /// terceiro may differ from the invoice's customer; when it is null (and no public client
        /// applies) the receipt is filled from the invoice's account instead.
        /// </summary>
        public static InsertAndIntegrateResult CreateRecibo(Documento factura, DateTime data, DocumentoPagamento dp, Terceiro terceiro)
        {
            //Esta e facturacao em conta corrente, nao e necessario emitir recibos.
            if ((factura.TipoDocumentoTipo == TiposDocumento.FacturaRecibo || factura.TipoDocumentoTipo == TiposDocumento.FaturaReciboExtornado)
                && MioApplication.SIGE.Params.Contabilidade.VendaADinheiroNaContaCorrente)
            {
                // Receipt-invoices already settle in the current account when
                // VendaADinheiroNaContaCorrente is on, so this returns success with no document;
                // callers must accept a null document.
                return InsertAndIntegrateResult.Ok(null);
            }

            // Simplified invoices without a customer get ClientePublico so the receipt has a
            // holder.
            if (factura.TipoDocumentoTipo == TiposDocumento.FaturaConsumidorFinal && terceiro == null)
                terceiro = MioApplication.SIGE.Params.ClientePublico;

            // Uses the receipt series valid on the given date; none configured yields an insertion
            // error naming the missing series.
            TipoDocumentoSerie serie = MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.Recibo);
            if (serie == null)
            {
                return InsertAndIntegrateResult.ErroInsercao(MioResources.FaltaConfigurarSerie + " " + MioResources.Recibo);
            }


            Documento recibo = new Documento(Sige3AppBase.Database);
            // The payment is attached before filling so it is saved together with the receipt.
            if (dp != null)
                recibo.Pagamentos.Add(dp);
            recibo.Status = DocumentoStatus.Normal;
            // With a customer the receipt is filled from it, otherwise from the invoice's user
            // account.
            if (terceiro != null)
                recibo.FillTerceiro(serie, data, terceiro);
            else
                recibo.FillUtilizador(serie, data, factura.Conta);
            // One receipt line for the invoice total, plus one for ValeEmitido when set; e.g. an
            // invoice of 80 with a voucher of 20 gives lines of 80 and 20.
            recibo.Linhas.AddRecibo(factura, factura.Total);
            if (factura.ValeEmitido != null)
                recibo.Linhas.AddRecibo(factura.ValeEmitido, factura.ValeEmitido.Total);
            // Passes false so this call does not start or commit a transaction of its own at this
            // level.
            return recibo.InsertAndIntegrate(false);
        }




        /// <summary>
        /// Recibos associados a este doc - os que utilizam este doc
        /// </summary>
        public DocumentoReciboList Recibos
        {
            get
            {
                return this.GetRecibos();
            }
        }
        /// <summary>
        /// Receipt links selected by this document; cached until ReciboAdd clears it, and
        /// GetTotalRecibos sums their Valor.
        /// </summary>
        private DocumentoReciboList GetRecibos()
        {
            if (this._recibos != null) return this._recibos;
            this._recibos = new DocumentoReciboList(Database);
            this._recibos.SelectByDocumento(this);
            return this._recibos;
        }
        private DocumentoReciboList _recibos;

        public DocumentoReciboList ReciboDocumentos
        {
            get
            {
                return this.GetReciboDocumentos();
            }
        }
        /// <summary>
        /// Selected with this document as the receipt, the reverse direction of Recibos.
        /// </summary>
        private DocumentoReciboList GetReciboDocumentos()
        {
            if (this._reciboDocumentos != null) return this._reciboDocumentos;
            this._reciboDocumentos = new DocumentoReciboList(Database);
            this._reciboDocumentos.SelectByRecibo(this);
            return this._reciboDocumentos;
        }
        private DocumentoReciboList _reciboDocumentos;

     
        /// <summary>
        /// Listagem Z a que este documento pertence.
        /// </summary>
        public QuabeLor.Business.Documentos.ListagensZ.ListagemZ ListagemZ
        {
            get
            {
                return this.GetListagemZ();
            }
            set
            {
                this.SetListagemZ(value);
            }
        }
        private ListagemZ _listagemZ;
        private QuabeLor.Business.Documentos.ListagensZ.ListagemZ GetListagemZ()
        {

            if (this._listagemZ != null) return this._listagemZ;
            this._listagemZ = new QuabeLor.Business.Documentos.ListagensZ.ListagemZ(this.Database);
            if (!this._listagemZ.Select(this.refListagemZ)) this._listagemZ = null;
            return this._listagemZ;
        }
        private void SetListagemZ(QuabeLor.Business.Documentos.ListagensZ.ListagemZ value)
        {
            if (value == null) this.refListagemZ = 0;
            else this.refListagemZ = value.ListagemZID;
        }

        public override long refListagemZ
        {
            get
            {
                return base.refListagemZ;
            }
            set
            {
                base.refListagemZ = value;
                this._listagemZ = null;
            }
        }

        public QuabeLor.Business.Config.RedeSIGE.Postos.Posto Posto
        {
            get
            {
                return this.GetPosto();
            }
            set
            {
                this.SetPosto(value);
            }
        }
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _posto;

        /// <summary>
        /// Devolve o posto - na maioria dos documentos e NULL
        /// </summary>
        /// <returns></returns>
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto GetPosto()
        {
            // Many documents have no posto, so this often selects, finds nothing and repeats the
            // query on the next read.
            if (this._posto != null) return this._posto;
            this._posto = new QuabeLor.Business.Config.RedeSIGE.Postos.Posto(Sige3AppBase.Database);
            if (!this._posto.Select(this.refPosto)) this._posto = null;
            return this._posto;
        }
        private void SetPosto(QuabeLor.Business.Config.RedeSIGE.Postos.Posto value)
        {
            if (value == null)
                this.refPosto = 0;
            else
                this.refPosto = value.PostoID;
        }

        /// <summary>
        /// Preenchido em Any ou telefone
        /// </summary>
        public string PostoNome
        {
            get
            {
                if (this.Posto == null) return "";
                return this.Posto.Nome;
            }
        }

        public override long refPosto
        {
            get
            {
                return base.refPosto;
            }
            set
            {
                base.refPosto = value;
                this._posto = null;
            }
        }


        public QuabeLor.Business.Config.Operadores.Operador Operador
        {
            get
            {
                return this.GetOperador();
            }
            set
            {
                this.SetOperador(value);
            }
        }
        private QuabeLor.Business.Config.Operadores.Operador _operador;
        private QuabeLor.Business.Config.Operadores.Operador GetOperador()
        {
            if (this._operador != null) return this._operador;
            this._operador = new QuabeLor.Business.Config.Operadores.Operador(this.Database);
            if (!this._operador.Select(this.refOperador)) this._operador = null;
            return this._operador;
        }
        private void SetOperador(QuabeLor.Business.Config.Operadores.Operador value)
        {
            if (value == null)
                this.refOperador = 0;
            else
                this.refOperador = value.OperadorID;
        }
        public override long refOperador
        {
            get
            {
                return base.refOperador;
            }
            set
            {
                base.refOperador = value;
                this._operador = null;
            }
        }

        public QuabeLor.Business.Config.RedeSIGE.Vendings.Vending Vending
        {
            get
            {
                return this.GetVending();
            }
            set
            {
                this.SetVending(value);
            }
        }
        private Vending _vending;
        private QuabeLor.Business.Config.RedeSIGE.Vendings.Vending GetVending()
        {
            if (this._vending != null) return this._vending;
            // Loaded through Vending.GetByID and kept once found.
            this._vending = Vending.GetByID(this.Database, this.refVending);
            return this._vending;
        }
        private void SetVending(QuabeLor.Business.Config.RedeSIGE.Vendings.Vending value)
        {
            if (value == null)
                this.refVending = 0;
            else
                this.refVending = value.VendingID;
        }

        /// <summary>
        /// Amount counted as paid. Invoice-like types use receipts plus reversals (each reversal's
        /// Total and its own receipts); credit notes use the negated receipts; other types count
        /// the full TotalComIva. Example: a Fatura with receipts of 60 and one reversal whose Total
        /// is 20 and has no receipts gives 80.
        /// </summary>
        public decimal GetPago()
        {
            // Without a type nothing counts as paid.
            if (this.TipoDocumento == null) return 0;

            switch (this.TipoDocumento.Tipo)
            {
                case TiposDocumento.FaturaeEstornado:
                case TiposDocumento.ReciboExtornado:
                case TiposDocumento.Fatura:
                case TiposDocumento.FacturaConsumidorFinal:
                case TiposDocumento.NotaDebito:
                case TiposDocumento.FaturaInterna:
                case TiposDocumento.NotaCreditoInterna:
                case TiposDocumento.Faturae:
                case TiposDocumento.Fatura_eRecibo_e:
                    return this.GetTotalRecibos() + GetPagoExtornos();
                case TiposDocumento.NotaCredito:
                case TiposDocumento.NotaCreditoEstornado:
                    return -this.GetTotalRecibos();
                case TiposDocumento.NotaCreditoExtornado:
                    return -this.GetTotalRecibos();
                default:
                    return this.Totais.TotalComIva;
            }
        }

        /// <summary>
        /// Same as GetPago without the reversal amounts, and with FaturaeEstornado and
        /// NotaCreditoInterna moved to the negated branch.
        /// </summary>
        public decimal GetPagoExcludingExtornos()
        {
            if (this.TipoDocumento == null) return 0;

            switch (this.TipoDocumento.Tipo)
            {
                case TiposDocumento.ReciboExtornado:
                case TiposDocumento.Fatura:
                case TiposDocumento.FacturaConsumidorFinal:
                case TiposDocumento.NotaDebito:
                case TiposDocumento.FaturaReciboEstornado:
                case TiposDocumento.FaturaInterna:
                case TiposDocumento.Faturae:
                case TiposDocumento.Fatura_eRecibo_e:
                    return this.GetTotalRecibos();
                case TiposDocumento.FaturaeEstornado:
                case TiposDocumento.NotaCredito:
                case TiposDocumento.NotaCreditoExtornado:
                case TiposDocumento.NotaCreditoInterna:
                    return -this.GetTotalRecibos();
                default:
                    return this.Totais.TotalComIva;
            }
        }

        /// <summary>
        /// Total dos extornos de Nota Credito.
        /// Como devem ficar a preto nao devem entrar no total do total do modo de pagamento
        /// </summary>
        private decimal GetPagoExtornos()
        {
            // Reads Estornos and then each reversal's receipts, so it costs a query per reversal
            // on first use.
            decimal re = 0;
            for (int i = 0; i < this.Estornos.Count; i++)
                re += this.Estornos[i].Total + this.Estornos[i].GetTotalRecibos();
            return re;
        }

        /// <summary>
        /// Works from a receipt total given by the caller instead of reading receipts or reversals;
        /// GetPorPagar(decimal) relies on it.
        /// </summary>
        private decimal GetPago(decimal totalRecibos)
        {
            if (this.TipoDocumento == null) return 0;

            switch (this.TipoDocumento.Tipo)
            {
                case TiposDocumento.FaturaeEstornado:
                case TiposDocumento.ReciboExtornado:
                case TiposDocumento.Fatura:
                case TiposDocumento.FacturaConsumidorFinal:
                case TiposDocumento.NotaDebito:
                case TiposDocumento.FaturaInterna:
                case TiposDocumento.NotaCreditoInterna:
                case TiposDocumento.Faturae:
                case TiposDocumento.Fatura_eRecibo_e:
                    return totalRecibos;
                case TiposDocumento.NotaCredito:
                case TiposDocumento.NotaCreditoExtornado:
                    return -totalRecibos;
                default:
                    return this.Totais.TotalComIva;
            }
        }

        private decimal GetTotalRecibos()
        {
            decimal re = 0;
            // GetRecibos is called on each pass but returns the cached list after the first.
            for (int i = 0; i < this.GetRecibos().Count; i++)
                re += this.GetRecibos()[i].Valor;
            return re;
        }


        public bool IsPago()
        {
            // Example: Total 100 with GetPago 100 is paid, 99.99 is not. Types in GetPago's
            // default branch count TotalComIva, which HashAndNumber copies into Total.
            return (this.GetPago() >= this.Total);
        }

        public decimal GetPorPagar()
        {
            // Credit-note types subtract the other way round; e.g. a Fatura of 100 with 80 paid
            // gives 20, a NotaCredito with Total 50 and GetPago 30 gives -20. Requires a non-null
            // TipoDocumento.
            switch (this.TipoDocumento.Tipo)
            {
                case TiposDocumento.NotaCredito:
                case TiposDocumento.NotaCreditoExtornado:
                case TiposDocumento.NotaCreditoInterna:
                    return GetPago() - Total;
            }
            return Total - GetPago();
        }

        public decimal GetPorPagarEcludingExtornos()
        {
            decimal re = 0;

            // Types that can never carry an outstanding amount owe nothing.
            if (!PodeSerPago()) return 0;

            switch (this.TipoDocumento.Tipo)
            {
                // A reversed credit note still uses GetPago, which for this type is the negated
                // receipt total.
                case TiposDocumento.NotaCreditoExtornado:
                    re = GetPago() - Total;
                    break;
                case TiposDocumento.NotaCredito:
                case TiposDocumento.NotaCreditoInterna:
                    re = GetPagoExcludingExtornos() - Total;
                    break;
                default:
                    re = Total - GetPagoExcludingExtornos();
                    break;
            }

            return re;
        }




        public decimal ValorRetencao()
        {
            return 0;
        }
         
         

        /// <summary>
        /// Usado no clone, sem ir a base de dados
        /// </summary>
        /// <param name="totalRecibos"></param>
        /// <returns></returns>
        public decimal GetPorPagar(decimal totalRecibos)
        {
            // Uses the computed TotalComIva rather than the stored Total, with the receipt total
            // supplied by the caller, so no database read happens.
            switch (this.TipoDocumento.Tipo)
            {
                case TiposDocumento.NotaCredito:
                case TiposDocumento.NotaCreditoExtornado:
                    return GetPago(totalRecibos) - this.Totais.TotalComIva;
            }
            return this.Totais.TotalComIva - GetPago(totalRecibos);
        }




        private Totais _totais;
        public Totais Totais
        {
            get
            {
                // Created on first read, bound to this document, and kept for the life of the
                // instance.
                if (this._totais == null)
                    this._totais = new Totais(this);
                return this._totais;
            }
        }



        public FechoCaixa FechoCaixa
        {
            get
            {
                // Loaded via FechoCaixa.Select on first read and cleared when refFechoCaixa
                // changes; assigning null sets the reference to zero.
                if (this._fechoCaixa == null)
                    this._fechoCaixa = FechoCaixa.Select(this.Database, this.refFechoCaixa);
                return this._fechoCaixa;
            }
            set
            {
                if (value == null)
                    this.refFechoCaixa = 0;
                else
                    this.refFechoCaixa = value.FechoCaixaID;
            }
        }
        private FechoCaixa _fechoCaixa;

        public override long refFechoCaixa
        {
            get
            {
                return base.refFechoCaixa;
            }
            set
            {
                base.refFechoCaixa = value;
                this._fechoCaixa = null;
            }
        }


        /// <summary>
        /// Cria um novo documento com base no actual.
        /// </summary>
        /// <returns></returns>
        public Documento Clone()
        {
            // MemberwiseClone is shallow: the copy shares the cached lines, payments, related
            // objects and the Totais instance, which still points at the original document.
            return (Documento)this.MemberwiseClone();
        }


        private EntradaProdutoDocumentos.EntradaProdutoDocumento _EntradaProdutoDetalhe;

        private bool? _ContainsDetalhe;
        public bool ContainsDetalhe
        {
            get
            {
                // Queried once and cached; when found, the loaded detail is kept so
                // EntradaProdutoDetalhe returns it without another query.
                if (this._ContainsDetalhe != null) return (bool)this._ContainsDetalhe;
                
                this._EntradaProdutoDetalhe = EntradaProdutoDocumento.GetByDocumento(this);
                this._ContainsDetalhe = (this._EntradaProdutoDetalhe != null);

                return (bool)this._ContainsDetalhe;
            }
        }

        public EntradaProdutoDocumentos.EntradaProdutoDocumento EntradaProdutoDetalhe
        {
            get
            {
                // The first read queries once; if nothing exists an empty detail is cached and
                // returned while ContainsDetalhe stays false, so Insert and Update save it only
                // after it is assigned through the setter.
                if (this._EntradaProdutoDetalhe == null && !this.DetalheChecked)
                {
                    this._EntradaProdutoDetalhe = EntradaProdutoDocumento.GetByDocumento(this);
                    this._ContainsDetalhe = (this._EntradaProdutoDetalhe != null);
                    if (this._EntradaProdutoDetalhe == null)
                        this._EntradaProdutoDetalhe = new EntradaProdutoDocumentos.EntradaProdutoDocumento(this.Database);
                    this.DetalheChecked = true;
                }
                return this._EntradaProdutoDetalhe;
            }
            set
            {
                // Assigning a detail marks the document as having one; assigning null lets the
                // next read query again.
                this._EntradaProdutoDetalhe = value;
                if (value == null)
                    this.DetalheChecked = false;
                this._ContainsDetalhe = (this._EntradaProdutoDetalhe != null);
            }
        }



        public bool Equals(Documento doc)
        {
            if (doc == null) return false;
            // Compares database IDs only, so two unsaved documents (ID 0) are equal; this overload
            // does not replace object.Equals.
            return doc.DocumentoID == this.DocumentoID;
        }

        public override string ToString()
        {
            return this.Descricao;
        }


        /// <summary>
        /// Devolve true se este documento for um extorno
        /// </summary>
        /// <returns></returns>
        public bool IsExtorno()
        {
            // Any document pointing to an origin counts as a reversal, whatever its type;
            // otherwise the type list decides. Insert and Update store the result in Extorno.
            if (this.refDocumentoExtorno > 0) return true;
            if (this.TipoDocumento == null) return false;
            switch (this.TipoDocumento.Tipo)
            {
                case TiposDocumento.ExtornoRegraInterna:
                case TiposDocumento.RecargaEstorno:
                case TiposDocumento.ReciboExtornado:
                case TiposDocumento.ViagemExtornado:
                case TiposDocumento.FaturaConsumidorFinalExtornado:
                case TiposDocumento.FaturaReciboExtornado:
                case TiposDocumento.NotaCredito:
                case TiposDocumento.Devolucao:
                case TiposDocumento.FaturaReciboEstornado:
                case TiposDocumento.NotaCreditoInterna:
                case TiposDocumento.NotaCreditoEstornado:
                    return true;
                default:
                    return false;
            }
        }

        private bool PodeSerPago()
        {
            // GetPorPagarEcludingExtornos returns 0 for these types.
            if (this.TipoDocumento == null) return false;
            switch (this.TipoDocumento.Tipo)
            {
                case TiposDocumento.DevolucaoExtornado:
                case TiposDocumento.RecargaEstorno:
                case TiposDocumento.ReciboExtornado:
                case TiposDocumento.ViagemExtornado:
                case TiposDocumento.FaturaReciboEstornado: 
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Adiciona um recibo a este documento - estes recibos sao depois utilizados no respectivo extorno.
        /// </summary>
        /// <param name="recibo"></param>
        /// <param name="valor"></param>
        public void ReciboAdd(Documento recibo, decimal valor)
        {
            // Clearing the cache makes the next Recibos read include the new link, so GetPago
            // reflects it.
            DocumentoRecibo.Add(this, recibo, valor);
            this._recibos = null;
        }

        /// <summary>
        /// Testa os documentos dra factura fecho de area.
        /// </summary>
        /// <param name="testaSaldo"></param>
        /// <returns></returns>
        public bool CanExtornarSemVerificarSeEstornado(bool testaSaldo, bool testaRegra)
        {
            // Does not check whether this document is itself a reversal; only the line check
            // decides, given the lines already reversed.
            if (!this.Linhas.CanExtornar(testaSaldo, testaRegra, LinhasExtornadas)) return false;
            return true;
        }

        public bool CanExtornar(bool testaSaldo)
        {
            // A document that is itself a reversal can be reversed again only as a credit note;
            // receipt-invoice reversals skip the line check entirely.
            if (this.refDocumentoExtorno > 0 && this.TipoDocumentoTipo != TiposDocumento.NotaCredito 
                && this.TipoDocumentoTipo != TiposDocumento.NotaCreditoEstornado) return false;
            if (this.TipoDocumentoTipo != TiposDocumento.FaturaReciboEstornado && !this.Linhas.CanExtornar(testaSaldo, true)) return false;
            return true;
        }

        public bool CanExtornarNoTest(bool testaSaldo)
        {
            // Same as CanExtornar(bool) but passes false as the second flag of the line check.
            if (this.refDocumentoExtorno > 0 && this.TipoDocumentoTipo != TiposDocumento.NotaCredito
                && this.TipoDocumentoTipo != TiposDocumento.NotaCreditoEstornado) return false;
            if (this.TipoDocumentoTipo != TiposDocumento.FaturaReciboEstornado && !this.Linhas.CanExtornar(testaSaldo, false)) return false;
            return true;
        }

        public bool CanExtornar(bool testaSaldo, bool testaRegra)
        {
            // This variant also lets a debit note that points to an origin be reversed, and passes
            // the already reversed lines to the check.
            if (this.refDocumentoExtorno > 0 && this.TipoDocumentoTipo != TiposDocumento.NotaCredito
                && this.TipoDocumentoTipo != TiposDocumento.NotaCreditoEstornado 
                && this.TipoDocumentoTipo != TiposDocumento.NotaDebito) return false;
            if (!this.Linhas.CanExtornar(testaSaldo, testaRegra, LinhasExtornadas)) return false;
            return true;
        }


        /// <summary>
        /// Apenas Extorna e Integra em contas. Para stock e preciso usar FillStockExtorno e UpdateStock
        /// </summary>
        /// <param name="TransStart"></param>
        /// <param name="doc"> extorno que e gerado</param>
        /// <returns></returns>
        public QuabeLor.Business.Documentos.Extornos.ExtornoResults ExtornarBase(bool TransStart, out Documento doc, bool testaSaldo)
        {
            // Uses the current time and tests the rule.
            return ExtornarBase(TransStart, out doc, Sige3AppBase.Now, testaSaldo, true);
        
        }

        /// <summary>
        /// Apenas Extorna e Integra em contas. Para stock e preciso usar FillStockExtorno e UpdateStock
        /// </summary>
        /// <param name="TransStart"></param>
        /// <param name="doc"> extorno que e gerado</param>
        /// <returns></returns>
        public QuabeLor.Business.Documentos.Extornos.ExtornoResults ExtornarBase(bool TransStart, out Documento doc, bool testaSaldo, bool testaRegra)
        {
            return ExtornarBase(TransStart, out doc, Sige3AppBase.Now, testaSaldo, testaRegra);
        }

        /// <summary>
        /// Apenas Extorna e Integra em contas. Para stock e preciso usar FillStockExtorno e UpdateStock
        /// </summary>
        /// <param name="TransStart"></param>
        /// <param name="doc"> extorno que e gerado</param>
        /// <returns></returns>
        public QuabeLor.Business.Documentos.Extornos.ExtornoResults ExtornarBase(bool TransStart, out Documento doc, DateTime data, bool testaSaldo, bool testaRegra)
        {
            doc = null;

            // The check runs before DocExtornoBase, so a refused document returns a result without
            // touching the database and doc stays null.
            if (!this.CanExtornar(testaSaldo, testaRegra))
            {
                return new ExtornoResults(ExtornoResult.DocumentoNaoPodeSerExtornado());
            }

            return DocExtornoBase.Extornar(TransStart, this, out doc, data, testaSaldo);
        }

        public Extornos.ExtornoResult Extornar(bool TransStart, out Documento doc, bool testaSaldo)
        {
            return this.Extornar(TransStart, out doc, Sige3AppBase.Now, testaSaldo, null, true);
        }

        public Extornos.ExtornoResult Extornar(bool TransStart, out Documento doc, bool testaSaldo, DocumentoPagamentoList dp)
        {
            return this.Extornar(TransStart, out doc, Sige3AppBase.Now, testaSaldo, dp, true);
        }

        public Extornos.ExtornoResult Extornar(bool TransStart, out Documento doc, DateTime data, bool testaSaldo, DocumentoPagamentoList dp, bool testaregra = true, TipoDocumentoSerie serie = null)
        {
            doc = null;

            // testaregra chooses between the full check and the one without the rule; both refuse
            // reversing documents other than credit notes.
            if (testaregra)
            {
                if (!this.CanExtornar(testaSaldo))
                {
                    return ExtornoResult.DocumentoNaoPodeSerExtornado();
                }
            }
            else
            {
                if (!this.CanExtornarNoTest(testaSaldo))
                {
                    return ExtornoResult.DocumentoNaoPodeSerExtornado();
                }
            }

            // serie may be null and is handed to DocExtorno as given.
            return DocExtorno.Extornar(TransStart, this, out doc, data, testaSaldo, dp, serie);
        }

        public QuabeLor.Business.Documentos.Extornos.ExtornoResult Restituir(bool TransStart, out Documento doc, DateTime data, decimal valor, DocumentoPagamentoList dp)
        {
            doc = null;

            // Refunds are allowed for originals, and for documents that point to an origin only
            // when they are credit notes (normal, reversed or internal) or
            // FaturaConsumidorFinalExtornado.
            if (this.refDocumentoExtorno > 0 && this.TipoDocumentoTipo != TiposDocumento.NotaCredito
                && this.TipoDocumentoTipo != TiposDocumento.NotaCreditoEstornado
                && this.TipoDocumentoTipo != TiposDocumento.FaturaConsumidorFinalExtornado
                && this.TipoDocumentoTipo != TiposDocumento.NotaCreditoInterna)
            {
                return ExtornoResult.DocumentoNaoPodeSerExtornado();
            }
            return DocExtorno.Restituir(TransStart, this, out doc, data, false, valor, dp);
        }



        public IntegracaoResult CanIntegrar()
        { 
            // Each call builds a new Integracao for this document; nothing is kept between calls.
            Integracao integracao = new Integracao(this);
            return integracao.CanIntegrar(null); 
        }

        /// <summary>
        /// So e preciso usado em prestaçao de contas
        /// </summary>
        /// <param name="TransStart"></param>
        /// <returns></returns>
        public IntegracaoResult IntegrarApenasContas(bool TransStart)
        {
            Integracao integracao = new Integracao(this);
            return integracao.IntegrarApenasContas(TransStart);
        }

        public IntegracaoResult Integrar(bool TransStart)
        {
            Integracao integracao = new Integracao(this);
            return integracao.Integrar(TransStart);
        }

        public IntegracaoResult IntegrarComCaixa(bool TransStart, Plano caixaOrigem)
        {
            Integracao integracao = new Integracao(this);
            return integracao.Integrar(TransStart, caixaOrigem);
        }


        public IntegracaoResult IntegrarSemIntegrarStock(Boolean TransStart)
        {
            Integracao integracao = new Integracao(this);
            return integracao.Integrar(TransStart, false);
        }

        /// <summary>
        /// Integracao movimentos em contas.
        /// </summary>
        /// <param name="TransStart"></param>
        /// <param name="docOrigem">So e utilizado para verificar se foi estornado ou nao</param>
        /// <returns></returns>
        public IntegracaoResult IntegrarExtorno(bool TransStart, Documento docOrigem,bool verificaSeEstornado = true)
        {
            // Refuses when the origin is already marked reversed, unless the caller turns the
            // check off; a null origin skips it.
            if (verificaSeEstornado)
            {
                if (docOrigem != null && docOrigem.IsExtornado())
                    return IntegracaoResult.DocumentoJaEstornado();
            }
            Integracao integracao = new Integracao(this, docOrigem);
            return integracao.IntegrarExtorno(TransStart, true);
        }

        public IntegracaoResult IntegrarExtornoSemIntegrarStock(Boolean TransStart, Documento docOrigem)
        {
            // Always checks the origin, unlike IntegrarExtorno.
            if (docOrigem != null && docOrigem.IsExtornado())
                return IntegracaoResult.DocumentoJaEstornado();

            Integracao integracao = new Integracao(this, docOrigem);
            return integracao.IntegrarExtorno(TransStart, false);
        }



        public IntegracaoResult CanDesintegrar()
        {
            Integracao integracao = new Integracao(this);

            return integracao.CanDesintegrar();
        }

        public IntegracaoResult Desintegrar(Boolean TransStart)
        {
            Integracao integracao = new Integracao(this);
            return integracao.Desintegrar(TransStart);
        }





        /// <summary>
        /// Apaga o movimento de contas e marca o documento de anulado
        /// </summary>
        /// <returns></returns>

        public Result Anular()
        {
            return this.Anular(true);
        }


        /// <summary>
        /// Removes the posting first and only then marks the document cancelled; either failure
        /// rolls back when startt is true. The in-memory Status, Anulado and DataAnulacao remain
        /// changed after a failed Update.
        /// </summary>
        public Result Anular(bool startt)
        {
            Sige3AppBase.Database.StartTransactionIfStartedByMe(startt);
            try
            {
                // Passes false because this method already controls the transaction.
                IntegracaoResult resultDelelete =  Desintegrar(false);
                if (!resultDelelete.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(startt);
                    return Result.Error(resultDelelete.GetErrorMsg());
                }

                Status = DocumentoStatus.Anulado;
                this.Anulado = true;
                this.DataAnulacao = Sige3AppBase.Now;
                if (!this.Update())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(startt);
                    return Result.Error(this.ErrorMsg());
                }

                Sige3AppBase.Database.CommitIfStartedByMe(startt);
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(startt);
                return QuabeLor.Result.Error(ex);
            }
            
            return Result.NewOk(); 
        }








        /// <summary>
        /// A numbered document (Num not 0) has its existing posting removed before the row is saved
        /// and posted again with caixaOrigem; an unnumbered one goes straight to Update, which
        /// inserts or numbers it. Any failure rolls back when TransStart is true.
        /// </summary>
        public InsertAndIntegrateResult UpdateAndIntegrate(bool TransStart, Plano caixaOrigem = null)
        {
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try
            {
                InsertAndIntegrateResult result;
                if (Num != 0)
                {
                    IntegracaoResult resulDesintegrar = Desintegrar(false);
                    if (!resulDesintegrar.IsOk())
                    {
                        result = InsertAndIntegrateResult.ErroInsercao(resulDesintegrar.ErrorMsg);
                        Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                        return result;
                    }
                }
                if (!Update())
                {
                    // The document's own error text is used when validation set one; otherwise a
                    // generic insertion error.
                    if (this.Error != Errors.none)
                        result = InsertAndIntegrateResult.ErroInsercao(this.ErrorMsg());
                    else
                        result = InsertAndIntegrateResult.ErroInsercao();
                }
                else
                {
                    IntegracaoResult resulIntegrar = IntegrarComCaixa(false, caixaOrigem);
                    if (resulIntegrar.IsOk())
                    {
                        Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                        return InsertAndIntegrateResult.Ok(this);
                    }
                    result = InsertAndIntegrateResult.ErroIntegracao(resulIntegrar);
                }
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return result;
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return InsertAndIntegrateResult.ErroInsercao(ex.Message);
            }
        }

        /// <summary>
        /// Same flow as UpdateAndIntegrate, but reposts as a reversal of docorigem, optionally
        /// checking that the origin is not already reversed.
        /// </summary>
        public InsertAndIntegrateResult UpdateAndIntegrateExtorno(bool TransStart, Documento docorigem, bool verificaSeEstornado = true)
        {
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try
            {
                InsertAndIntegrateResult result;
                if (Num != 0)
                {
                    IntegracaoResult resulDesintegrar = Desintegrar(false);
                    if (!resulDesintegrar.IsOk())
                    {
                        result = InsertAndIntegrateResult.ErroInsercao(resulDesintegrar.ErrorMsg);
                        Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                        return result;
                    }
                }
                if (!Update())
                {
                    if (this.Error != Errors.none)
                        result = InsertAndIntegrateResult.ErroInsercao(this.ErrorMsg());
                    else
                        result = InsertAndIntegrateResult.ErroInsercao();
                }
                else
                {
                    IntegracaoResult resulIntegrar = IntegrarExtorno(false, docorigem, verificaSeEstornado);
                    if (resulIntegrar.IsOk())
                    {
                        Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                        return InsertAndIntegrateResult.Ok(this);
                    }
                    result = InsertAndIntegrateResult.ErroIntegracao(resulIntegrar);
                }
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return result;
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return InsertAndIntegrateResult.ErroInsercao(ex.Message);
            }
        }


        /// <summary>
        /// Turns a preparation into a real document: fills from the preparation's customer using
        /// the preparation series valid on its date, or the debit series when the preparation is a
        /// NotaCreditoAuto, copies header fields and lines, links back through
        /// refDocumentoPreparacao, then inserts and posts.
        /// </summary>
        public InsertAndIntegrateResult InsertAndIntegratePre(bool TransStart, Documento preparacao)
        {
            this.FillTerceiro(MioApplication.SIGE.Params.Serie.GetSerie(preparacao.Data, TipoConfiguracaoSerie.Preparacao), preparacao.Data, preparacao.Terceiro);
            if (preparacao.TipoDocumentoTipo == TiposDocumento.NotaCreditoAuto)
                this.Serie = MioApplication.SIGE.Params.Serie.GetSerie(preparacao.Data, TipoConfiguracaoSerie.PrestacaoContaEmPTDebito);
            // No series for the chosen configuration ends here with a message; nothing has been
            // written yet.
            if (this.Serie == null)
                if (preparacao.TipoDocumentoTipo == TiposDocumento.NotaCreditoAuto)
                    return InsertAndIntegrateResult.ErroInsercao("Falta configurar a série Processamento automático Nota de crédito.");
                else
                    return InsertAndIntegrateResult.ErroInsercao("Falta configurar a série Processamento automático.");
            // Header fields are copied after FillTerceiro so the preparation's name, NIF and
            // references win over what the fill set.
            this.Nome = preparacao.Nome;
            this.NIF = preparacao.NIF;
            this.refUtilizador = preparacao.refUtilizador;
            this.CargaData = preparacao.CargaData;
            this.CargaHora = preparacao.CargaHora;
            this.CargaLocal = preparacao.CargaLocal;
            this.refCondicaoPagamento = preparacao.refCondicaoPagamento;
            this.refDocumentoExtorno = preparacao.refDocumentoExtorno;
            this.refCentroCusto = preparacao.refCentroCusto;
            this.refUtilizadorClasse = preparacao.refUtilizadorClasse;
            this.Extorno = preparacao.Extorno;
            this.refEscalao = preparacao.refEscalao;
            this.VendaApoio = preparacao.VendaApoio;
            this.refUtilizador = preparacao.refUtilizador;
            this.refUtilizadorConta = preparacao.refUtilizadorConta;
            this.refVending = preparacao.refVending;
            this.refDocumentoPreparacao = preparacao.ID;
            this.Obs = preparacao.Obs;
            for (int i = 0; i < preparacao.Linhas.Count; i++)
            {
                // Each line is cloned with ID 0 so it is inserted as a new row for this document
                // and the preparation's own lines stay untouched.
                var linha = preparacao.Linhas[i].Clone();
                linha.ID = 0;
                this.Linhas.Add(linha);
            }
            return this.InsertAndIntegrate(TransStart);
        }


        /// <summary>
        /// checksaldo runs after the insert and before posting; a failed result rolls back with an
        /// insufficient-balance error.
        /// </summary>
        public InsertAndIntegrateResult InsertAndIntegrate(bool TransStart, System.Func<UtilizadorConta, AnaliseSaldoResult> checksaldo = null, Plano caixaOrigem = null)
        {
            return DoInsertAndIntegrate(TransStart, true, checksaldo, caixaOrigem);
        }

        public InsertAndIntegrateResult InsertAndIntegrateSemIntegrarStock(bool TransStart, System.Func<UtilizadorConta, AnaliseSaldoResult> checksaldo = null)
        {
            return DoInsertAndIntegrate(TransStart, false, checksaldo);
        }


        private InsertAndIntegrateResult DoInsertAndIntegrate(bool TransStart, bool integraStock, System.Func<UtilizadorConta, AnaliseSaldoResult> checksaldo = null, Plano caixaOrigem = null)
        {
            // The same flag goes to every start, commit and rollback call, so a caller already
            // holding a transaction can pass false and keep control of it.
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try
            {
                // Documents without a warehouse take the one configured for this computer.
                if (this.refArmazem <= 0)
                    this.refArmazem = Sige3AppBase.Info.Computer.refArmazem;


                InsertAndIntegrateResult result;
                // Insert returns 0 on validation or line failure, usually with Error set.
                if (this.Insert() == 0)
                {
                    if (this.Error != Errors.none)
                        result = InsertAndIntegrateResult.ErroInsercao(this.ErrorMsg());
                    else
                        result = InsertAndIntegrateResult.ErroInsercao();
                }
                else
                {
                    // The balance check sees the account after the document row exists but before
                    // any posting.
                    if (checksaldo != null && !checksaldo(Conta).IsOk())
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                        return InsertAndIntegrateResult.ErroInsercao(MioResources.Saldo_insuficiente);
                    }


                    // Requisitions for a user with SIGA data need a wallet and a SIGA id;
                    // otherwise everything is rolled back.
                    if (TipoDocumentoTipo == TiposDocumento.Requisição && Conta != null && Conta.Utilizador != null && Conta.Utilizador.SIGA != null)
                    {
                        if (!Conta.Utilizador.SIGA.TemWallet || string.IsNullOrEmpty(Conta.Utilizador.SIGA.IDSiga))
                        {
                            Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                            return InsertAndIntegrateResult.ErroIntegracao(IntegracaoResult.UtilizadorSemContaSIGA());
                        }
                    }

                    IntegracaoResult resulIntegrar;
                    // integraStock picks posting with stock or posting without it.
                    if (integraStock)
                        resulIntegrar = IntegrarComCaixa(false, caixaOrigem);
                    else
                        resulIntegrar = IntegrarSemIntegrarStock(false);
                    if (resulIntegrar.IsOk())
                    {

                        // The SIGA record is written inside the same transaction, just before
                        // commit, so a rollback would also discard it.
                        this.CriaSIGADocumento();
                        
                        Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                        return InsertAndIntegrateResult.Ok(this);
                    }
                    result = InsertAndIntegrateResult.ErroIntegracao(resulIntegrar);
                }
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return result;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and turned into an insertion error instead of being
                // rethrown.
                QuabeLor.Applications.MioApplicationBase.Log("DoInsertAndIntegrate: " + ex);
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return InsertAndIntegrateResult.ErroInsercao(ex.Message);
            }
        }


        internal void CriaSIGADocumento()
        {
            // Queues a SIGA sync record for invoices, simplified invoices and credit notes
            // (including internal ones) charged to a SIGA account, and for every requisition
            // whatever its account.
            if ((Conta != null && Conta.Tipo == ContaTipos.ContaSiga
                && (TipoDocumentoTipo == TiposDocumento.FacturaConsumidorFinal || TipoDocumentoTipo == TiposDocumento.Fatura || TipoDocumentoTipo == TiposDocumento.NotaCredito
                || TipoDocumentoTipo == TiposDocumento.FaturaInterna || TipoDocumentoTipo == TiposDocumento.NotaCreditoInterna))
                ||  TipoDocumentoTipo == TiposDocumento.Requisição
                )
            {
                SIGADocumento sigaDoc = new SIGADocumento(Sige3AppBase.Database);
                sigaDoc.refDocumento = this.DocumentoID;
                sigaDoc.Data = Sige3AppBase.Now;
                sigaDoc.Sincronizado = false;
                sigaDoc.Tipo = (int)TipoDocumentoTipo;
                // Reversals are stored negative, e.g. a credit note of 15 gives -15; other
                // documents keep their total.
                sigaDoc.Valor = (IsExtorno()) ? -this.Total : this.Total;

                sigaDoc.Insert();
            }
           
        }

        private void ScheduleToSendToSiga()
        {
            if (!MioApplication.SIGE.Params.Integracoes.IntegracaoSIGAActiva)
                return;

            if (ContainsRefeicoes()
                || (Conta != null && Conta.Tipo == ContaTipos.ContaSiga && ContainsProdutos()))
            {
                new SIGADocumento(Sige3AppBase.Database)
                {
                    refDocumento = this.ID,
                    Data = Sige3AppBase.Now,
                    Message = "",
                    Tipo = (int)this.TipoDocumentoTipo,
                    Sincronizado = false,
                }.Insert();
            }
        }

        /// <summary>
        /// Saves a placeholder row: inserted through the base, then flagged deleted, given Temp
        /// status if undefined and saved with UpdateRow only, so no lines are written. Returns the
        /// base result, 0 on failure.
        /// </summary>
        public override long InsertTemp()
        {
            if (!DataSeted)
                this.Data = Sige3AppBase.Now;
            long re = base.InsertTemp();
            if (re == 0)
                return re;
            this.PrepareUpdate();
            // AnoLectivo.GetActual() and the holder's current account balance are recorded on the
            // row.
            refAnoLectivo = AnoLectivo.GetActual();

            if (this.Terceiro != null && this.Terceiro.Conta != null) Saldo = this.Terceiro.Conta.Saldo;
            else if (this.Utilizador != null && this.Utilizador.Conta != null) this.Saldo = this.Utilizador.Conta.Saldo;
            this.deleted = Deleteds.Deleted;

            if (this.Status == DocumentoStatus.Indefinido)
                this.Status = DocumentoStatus.Temp;

            // An empty description keeps automatic mode on, so the real text is generated once the
            // document is numbered.
            Descricao = "";
            // nao faz update ao resto das linhas.
            this.UpdateRow();
            return re;
        }


        /// <summary>
        /// Apenas Insere os dados do documento.. linhas, e outros movimentos.
        /// Nao integra.
        /// </summary>
        /// <returns></returns>
        public override long Insert()
        {
            // Order matters: series rerouting, validation, type and reversal flags, numbering and
            // hashing, header defaults, row insert, lines, cart charges, delivery records,
            // payments, detail and e-mail queue. A false step rolls back and returns 0; exceptions
            // roll back and are rethrown.
            long re = 0;
            // When the caller already holds a transaction, this method neither commits nor rolls
            // back.
            Boolean TransActiva = !Sige3AppBase.Database.IsInTransaction;
            if(!DataSeted)
                Data = MioTime.Now;
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransActiva);
            try
            {
                //Reencaminha RE e ND para caixa se necessario.
                if (refUtilizadorConta > 0 && Conta != null &&
                    MioApplication.SIGE.Params.DocInternoPorTipoConta.Find(p => p == (int)Conta.Tipo) > 0
                    && !this.Linhas.Exists(p => p.Tipo == DocumentoLinhaTipos.Linha))
                {
                    // Inside the account case (account type listed in DocInternoPorTipoConta, no
                    // lines of type Linha), receipt-invoice style series are swapped for the
                    // Dotacao series valid on the date. The list lookup returns 0 when the type is
                    // absent, so only non-zero types can match.
                    if (refTipoDocumentoSerie > 0 && Serie != null 
                        && (Serie.TipoDocumento.Tipo == TiposDocumento.FacturaRecibo || Serie.TipoDocumento.Tipo == TiposDocumento.FactRecibo 
                        || Serie.TipoDocumento.Tipo == TiposDocumento.FacturaeOuFacturaRecibo || Serie.TipoDocumento.Tipo == TiposDocumento.Faturae 
                        || Serie.TipoDocumento.Tipo == TiposDocumento.Fatura_eRecibo_e
                        ))
                        refTipoDocumentoSerie = MioApplication.SIGE.Params.Serie.GetSerie(Data, TipoConfiguracaoSerie.Dotacao).ID;
                }
                // Cash sales without an account and without Linha lines take the Dotacao series
                // the same way when DocInternoVendasADinheiro is on.
                if (refUtilizadorConta == 0 && MioApplication.SIGE.Params.DocInternoVendasADinheiro &&
                    !this.Linhas.Exists(p => p.Tipo == DocumentoLinhaTipos.Linha) &&
                    (Serie.TipoDocumento.Tipo == TiposDocumento.FacturaRecibo ||
                    Serie.TipoDocumento.Tipo == TiposDocumento.FactRecibo)
                    )
                    refTipoDocumentoSerie = MioApplication.SIGE.Params.Serie.GetSerie(Data, TipoConfiguracaoSerie.Dotacao).ID;

                // Validation failures leave Error set for the caller.
                if (!CanUpdate())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransActiva);
                    return 0;
                }
                // Type and reversal flag are fixed before numbering so HashAndNumber's rules see
                // them.
                this.TipoDocumentoTipo = this.Serie.TipoDocumento.Tipo;
                this.Extorno = this.IsExtorno();

                // A reversal inherits the class of its origin when the origin has one.
                if (this.DocumentoOrigem != null && this.DocumentoOrigem.refUtilizadorClasse > 0)
                    this.refUtilizadorClasse = this.DocumentoOrigem.refUtilizadorClasse;

                // Numbering may replace the series and throws on backdated documents, a blank
                // sigla or a meal/product mix; the catch below rolls back and rethrows.
                if (!this.HashAndNumber())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransActiva);
                    return 0;
                }
                this.PrepareUpdate();
                // The description is generated after numbering so it carries the new number.
                if (this.DescricaoAutomatica) this.Descricao = this.GetAutoDescricao();

                this.deleted = Deleteds.NotDeleted;

                if (Validacao.EVazio(this.NIF)) this.NIF = "Consumidor Final";
                this.refAnoLectivo = AnoLectivo.GetActual();

                if (this.Terceiro != null && this.Terceiro.Conta != null) Saldo = this.Terceiro.Conta.Saldo;
                else if (this.Utilizador != null && this.Utilizador.Conta != null) this.Saldo = this.Utilizador.Conta.Saldo;

                // Matching full cancellations rename product lines from "Retificação de " to
                // "Anulação de " before they are saved.
                if (EAnulacao())
                {
                    Linhas.FindAll(p => p.Tipo == DocumentoLinhaTipos.Produto).ForEach(f => f.Descricao = f.Descricao.Replace("Retificação de ", "Anulação de "));
                }
                // The header row goes in first; the lines, cart products and charges below use
                // this.ID.
                re = base.Insert();

                // A failing line has its error mapped by GetErroLinnha and undoes the whole
                // insert.
                if (!this.Linhas.InsertAll(this).Ok)
                {
                    GetErroLinnha();
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransActiva);
                    return 0;
                }
                ProdutosCesto.SetAllFacturado(this);
                // Each cart product being invoiced charges its user's FundoPessoal account with a
                // PlanoCC row of the negated value, e.g. a product worth 12 posts -12 on the
                // document's date and month; users without that account are skipped.
                foreach (CestoCompraProdutos ProdutoParaFaturcao in ProdutosParaFaturcao)
                {
                    Utilizador ut = QuabeLor.Business.Utilizadores.Utilizador.GetByID(ProdutoParaFaturcao.refUtilizador);
                    UtilizadorConta uc = ut.GetConta(ContaTipos.FundoPessoal);
                    if (uc != null)
                    {
                        PlanoCC plancc = new PlanoCC(this.Database);
                        plancc.Descricao = "Faturação - Material Escolar";
                        plancc.Data = Data;
                        plancc.refDocumento = this.ID;
                        plancc.refPlano = uc.refPlano;
                        plancc.Valor = -ProdutoParaFaturcao.Valor;
                        plancc.Mes = Data.Month;
                        plancc.InsertRow();
                    }
                }

                #region Gestao de caixas EAR e para anulacao pendente de docs resultado de leituras
                // In box barcode mode a delivery record is created when the lines hold products;
                // CodigoDeBarras later reads its ID.
                if (MioApplication.SIGE.POS.Params.FuncionamentoCodigoBarras == FuncionamentoCodigoBarras.Caixas)
                {
                    if (this.Linhas.TemProdutos())
                        _EntregaIncremental = EntregaIncremental.CreateFromDoc(this);
                }

                #endregion

                #region Grava Detalhe do Pagamento
                // Payments are saved only for types RegistaModoPagamento accepts.
                if (RegistaModoPagamento())
                {
                    this.Pagamentos.InsertOrUpdate(this);
                }
                #endregion

                // The stock-entry detail is linked to the new ID and saved only when
                // ContainsDetalhe found or was given one.
                if (this.ContainsDetalhe)
                {
                    this.EntradaProdutoDetalhe.refDocumento = this.ID;
                    this.EntradaProdutoDetalhe.Insert();
                }
                // A send entry is queued only for sendable types whose customer accepts invoices
                // by e-mail.
                if (re > 0 && TipoEnviar())
                {
                    DocumentoEnvio.InsertEnvio(re);
                }

                Sige3AppBase.Database.CommitIfStartedByMe(TransActiva);
            }
            catch (Exception)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransActiva);
                throw;
            }
            return re;
        }

        /// <summary>
        /// Os tipo de documento que podemos registar o Modo de pagamento
        /// </summary>
        public bool RegistaModoPagamento()
        {
            // Insert and Update consult this before saving Pagamentos; unlisted types keep their
            // payments in memory only.
            switch (this.TipoDocumentoTipo)
            {
                case TiposDocumento.DevolucaoExtornado:
                case TiposDocumento.RecargaEstorno:
                case TiposDocumento.ReciboExtornado:
                case TiposDocumento.FacturaRecibo:
                case TiposDocumento.Fatura:
                case TiposDocumento.FacturaConsumidorFinal:
                case TiposDocumento.Recibo:
                case TiposDocumento.NotaCredito:
                case TiposDocumento.Recargas:
                case TiposDocumento.Devolucao:
                case TiposDocumento.FaturaReciboEstornado:
                case TiposDocumento.NotaCreditoExtornado:
                case TiposDocumento.Requisição:
                    return true;
                default:
                    return false;
            }
        }


        
        /// <summary>
        /// Only these invoice, receipt and note types are sent, and only to a customer with
        /// ReceberFacturasEmail set; documents without a customer are never sent.
        /// </summary>
        private bool TipoEnviar()
        {
            switch (this.TipoDocumentoTipo)
            {
                case TiposDocumento.ReciboExtornado:
                case TiposDocumento.Fatura:
                case TiposDocumento.FacturaConsumidorFinal:
                case TiposDocumento.Recibo:
                case TiposDocumento.NotaCredito:
                case TiposDocumento.NotaDebito:
                case TiposDocumento.FaturaReciboEstornado:
                case TiposDocumento.NotaCreditoExtornado:
                    if (this.Terceiro == null || this.Terceiro.ReceberFacturasEmail == false) return false;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns the short code used in printed numbers, the QR string and manual numbering; some
        /// codes depend on Licenca.Regiao being 3, and unlisted types give "". Requires a non-null
        /// TipoDocumento.
        /// </summary>
        public string GetTipo()
        {
            switch (this.TipoDocumento.Tipo)
            {
                case TiposDocumento.ReciboExtornado:
                    if (Licenca.Regiao != 3) return "";
                    return "RE";
                case TiposDocumento.ViagemExtornado:
                    if (Licenca.Regiao != 3) return "TD";
                    return "NC";
                case TiposDocumento.FaturaReciboExtornado:
                    return "NC";
                case TiposDocumento.FacturaRecibo:
                    return "VD";
                case TiposDocumento.Fatura:
                    return "FT";
                case TiposDocumento.FacturaConsumidorFinal:
                    return "FS";
                case TiposDocumento.Viagem:
                    return "TV"; 
                case TiposDocumento.Recibo:
                    if (Licenca.Regiao != 3) return "";
                    return "RC";
                case TiposDocumento.NotaCredito:
                    return "NC";
                case TiposDocumento.NotaDebito:
                    return "ND";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Uses the short text stored in HashControl when present; otherwise builds it from the
        /// manual series and number, e.g. code "FT", series "A" and number "5" give the copy label,
        /// a dash and "FTM A/5".
        /// </summary>
        public string GetDescricaoManual()
        {
            string desc = GetDescricaoCurtaManual();

            if (string.IsNullOrEmpty(desc)) return MioResources.Copia_do_documento_original + "-" + GetTipo() + "M " + this.SerieManual + "/" + this.NumeroManual;
            return MioResources.Copia_do_documento_original + "-" + desc;
        }


       /// <summary>
       /// Joins the document date, creation time to the second, invoice number, total with two
       /// decimals and the previous hash with ";" and encrypts the result; e.g. a total of 12.5
       /// enters the key as "12.50". The hash is saved as the series' last hash so the next
       /// document chains to it.
       /// </summary>
       private string CalculaHashEGravaNumero()
        {
            string data = Data.ToString("yyyy-MM-dd");
            string DataCriacao = this.DataCriacao.ToString("yyyy-MM-ddTHH:mm:ss");
            string Total = this.Total.ToString("0.00", NumberFormater);

            string key1 = String.Join(";", data, DataCriacao, Licenca.Regiao == 3 ? InvoiceNoToPrint : InvoiceNoWithID, Total, this.PreviousHash);
            // The second argument of Encript depends on region 3; what it changes lives in
            // MioSecurity.
            this.Hash = MioSecurity.Encript(key1, Licenca.Regiao == 3);
            // "1" marks a normal document; a dash suffix marks manual numbering, which IsManual
            // detects.
            this.HashControl = "1";
            if (DocumentoManual)
            {
                this.HashControl += "-" + GetTipo() + "M " + SerieManual + "/" + NumeroManual;
                this.DescricaoAutomatica = false;
                this.Descricao = this.GetDescricaoManual();
            }
            else if (ImportacaoSIGE2)
            {
                // Imported documents store "0" as hash, and that value also becomes the series'
                // last hash.
                this.Hash = "0";
            }

            // Needs documentoNumero created by HashAndNumber; its Update persists the new last
            // hash and the last date set just before.
            this.documentoNumero.LastHash = this.Hash;
            this.documentoNumero.Update();

            return this.Hash;
        }


        /// <summary>
        /// Unsaved documents are inserted instead. Saved ones are revalidated, numbered if still
        /// unnumbered, have removed lines deleted and the remaining lines, payments, detail, MB
        /// reference and e-mail entry saved, then the header row. No transaction is opened here;
        /// UpdateAndIntegrate and similar callers provide one.
        /// </summary>
        public override bool Update()
        {
            if (this.DocumentoID == 0) 
                return this.Insert() > 0;
            // Requires a loaded series with a type; the type is refreshed from it before
            // validation.
            this.TipoDocumentoTipo = this.Serie.TipoDocumento.Tipo;
            this.PrepareUpdate();
            this.Extorno = this.IsExtorno();
            if (!this.CanUpdate()) return false;
            // Numbering may change the series, so its establishment is checked again afterwards
            // against this PC's.
            if (this.Num == 0)
            {
                if (!this.HashAndNumber()) return false;
                if (this.Serie.refEstablecimento != MioApplication.PostoPC.refEstablecimento)
                {
                    this.Error = Errors.SerieInvalida;
                    return false;
                }
            }
            else 
                if (this.TipoDocumentoTipo == TiposDocumento.NotaCreditoAuto
                || this.TipoDocumentoTipo == TiposDocumento.ProcessamentoPercentagem)
            {
                // Automatic credit notes and percentage processings recompute Total from the lines
                // on every save.
                this.Total = this.Totais.TotalComIva;
            }

            DocumentoLinhaList dblold = new DocumentoLinhaList(Sige3AppBase.Database);
            dblold.SelectByDocumento(this);
            foreach (DocumentoLinha dl in dblold)
            {
                if (!Linhas.Contains(dl.ID)) dl.Delete();
            }

            if (EAnulacao())
            {
                Linhas.FindAll(p => p.Tipo == DocumentoLinhaTipos.Produto).ForEach(f => f.Descricao = f.Descricao.Replace("Retificação de ", "Anulação de "));
            }

            if (!this.Linhas.UpdateAll(this).Ok)
            {
                GetErroLinnha();
                return false;
            }

            if (RegistaModoPagamento())
            {
                this.Pagamentos.InsertOrUpdate(this);
            }

            if (this.ContainsDetalhe)
            {
                this.EntradaProdutoDetalhe.refDocumento = this.ID;
                if (this.EntradaProdutoDetalhe.UpdateOrInsert() <= 0)
                    return false;
            }
            

            // For pending values of a customer processed by MB, the reference is created here only
            // when MBGeraReferenciaFactura is off.
            if (this.Status == DocumentoStatus.ValorPendente
                && this.Terceiro != null
                && this.Terceiro.ProcessaMB
                && !MioApplication.SIGE.Params.Multibanco.MBGeraReferenciaFactura)
            {
                if (!DocumentoMultibancoList.InsertOrUpdateReferenciaMB(this))
                    return false;
            }
            if (this.ID > 0 && TipoEnviar())
            {
                DocumentoEnvio.InsertEnvio(this.ID);
            }
            if (Validacao.EVazio(this.NIF)) this.NIF = "Consumidor Final";

            // Proformas take Total from the current lines on each save.
            if (this.Serie.TipoDocumento.Tipo == TiposDocumento.FaturaProforma)
            {
                this.Total = this.Totais.TotalComIva;
            }

            // Saves only the header row; lines were written above.
            return this.UpdateRow();
        }

        public bool NaoUsaEntidadeRefeicoes { get; set; }

        /// <summary>
        /// Region 3 credit notes count as full cancellations when their origin has the same total
        /// and the same number of product lines, e.g. an origin of three product lines totalling 45
        /// and a credit note of three lines and 45. The origin is loaded on every call.
        /// </summary>
        private bool EAnulacao()
        {
            if (TipoDocumentoTipo != TiposDocumento.NotaCredito) return false;
            Documento docOriginal = Documento.GetByID(Sige3AppBase.Database, this.refDocumentoExtorno);
            if (docOriginal != null && docOriginal.Total == this.Total && Licenca.Regiao == 3
                && docOriginal.Linhas.FindAll(f => f.Tipo == DocumentoLinhaTipos.Produto).Count == this.Linhas.FindAll(f => f.Tipo == DocumentoLinhaTipos.Produto).Count)
                return true;
            return false; 
        }
         

        /// <summary>
        /// Settles the final series, then takes the next number and hash. Each rule may replace the
        /// series and, through SetSerie, the type, so later rules see the outcome of earlier ones.
        /// Returns false with Error set for missing configuration; throws for backdating, a blank
        /// sigla or a meal/product mix.
        /// </summary>
        private bool HashAndNumber()
        {
            // Simplified invoices are allowed only below 100 net; e.g. 120 net moves the document
            // to the configured non-simplified series, and no such series is an error.
            if (!CanBeSimplificada() && this.Serie.TipoDocumento.Tipo == TiposDocumento.FacturaConsumidorFinal)
            {
                if (this.Serie.SerieNaoSimplificada == null)
                {
                    this.Error = Errors.SerieFacturaNaoSimplificadaNaoConfigurada;
                    return false;
                }
                this.Serie = this.Serie.SerieNaoSimplificada;
            }

            // With Total0DocumentoInterno, zero-value invoices, simplified invoices and trips move
            // to the Dotacao series, and credit notes or reversed trips to the
            // PrestacaoContaEmPTCredito series; other types keep theirs.
            if (MioApplication.SIGE.POS.Params.Total0DocumentoInterno && this.Totais.TotalComIva == 0 && !NaoUsaEntidadeRefeicoes)
            {
                if (this.Serie.TipoDocumento.Tipo == TiposDocumento.FacturaConsumidorFinal 
                    || this.Serie.TipoDocumento.Tipo == TiposDocumento.Fatura
                    || this.Serie.TipoDocumento.Tipo == TiposDocumento.Viagem)
                    this.Serie = MioApplication.SIGE.Params.Serie.GetSerie(this.Data, TipoConfiguracaoSerie.Dotacao);
                else if(this.Serie.TipoDocumento.Tipo == TiposDocumento.NotaCredito|| this.Serie.TipoDocumento.Tipo == TiposDocumento.ViagemExtornado)
                    this.Serie = MioApplication.SIGE.Params.Serie.GetSerie(this.Data, TipoConfiguracaoSerie.PrestacaoContaEmPTCredito);
                if(this.Serie == null)
                {
                    this.Error = Errors.SerieDeDocumentoInternoNaoConfigurada;
                    return false;
                }
            }


            // ForceDocumentoInterno enters this block too, even without meals.
            if ((MioApplication.SIGE.POS.Params.RefeicoesDocumentoInterno && this.ContainsRefeicoes()) || this.ForceDocumentoInterno)
            {
                // When meals trigger it without forcing, a document with both meals and other
                // products is refused with an exception.
                if (MioApplication.SIGE.POS.Params.RefeicoesDocumentoInterno && this.ContainsRefeicoes() && !this.ForceDocumentoInterno)
                {
                    if (this.ContainsRefeicoes() && this.ContainsLinhasProdutos())
                        throw new Exception(MioResources.EsteDocumentoInternoNaoPodeConterRefeicoeseProdutos);
                }


                // Only documents with meals switch series here; with just ForceDocumentoInterno
                // set, the series stays.
                if (this.ContainsRefeicoes() && !NaoUsaEntidadeRefeicoes)
                {
                    if (this.Serie.TipoDocumento.Tipo == TiposDocumento.FacturaConsumidorFinal || this.Serie.TipoDocumento.Tipo == TiposDocumento.Fatura)
                        this.Serie = MioApplication.SIGE.Params.Serie.GetSerie(this.Data, TipoConfiguracaoSerie.Dotacao);
                    else if (this.Serie.TipoDocumento.Tipo == TiposDocumento.NotaCredito)
                        this.Serie = MioApplication.SIGE.Params.Serie.GetSerie(this.Data, TipoConfiguracaoSerie.PrestacaoContaEmPTCredito);
                }
            }

            // With a meals entity and exclusive meal sales, any document holding a meal must hold
            // only meals, then moves to the meals entity's series for its type; types not listed
            // keep their series.
            if (MioApplication.SIGE.Sistema.Params.EntidadeRefeicoes != null && MioApplication.SIGE.POS.Params.POSVendaRefeicoesExclusivo && this.ContainsRefeicoes() && !NaoUsaEntidadeRefeicoes)
            {
                if (!this.ContainsOnlyRefeicoes())
                {
                    this.Error = Errors.VendaRefeicaoExclusivo;
                    return false;
                }
                switch(this.Serie.TipoDocumento.Tipo){
                    case TiposDocumento.FacturaConsumidorFinal:
                        this.Serie = MioApplication.SIGE.Params.Serie.GetSerie(this.Data, TipoConfiguracaoSerie.InternaTest, MioApplication.SIGE.Sistema.Params.EntidadeRefeicoes);
                        break;
                    case TiposDocumento.Fatura:
                        this.Serie = MioApplication.SIGE.Params.Serie.GetSerie(this.Data, TipoConfiguracaoSerie.VendaADinheiro, MioApplication.SIGE.Sistema.Params.EntidadeRefeicoes);
                        break;
                    case TiposDocumento.FaturaInterna:
                        this.Serie = MioApplication.SIGE.Params.Serie.GetSerie(this.Data, TipoConfiguracaoSerie.Dotacao, MioApplication.SIGE.Sistema.Params.EntidadeRefeicoes);
                        break;
                    case TiposDocumento.NotaCredito:
                        this.Serie = MioApplication.SIGE.Params.Serie.GetSerie(this.Data, TipoConfiguracaoSerie.NotaCredito, MioApplication.SIGE.Sistema.Params.EntidadeRefeicoes);
                        break;
                    case TiposDocumento.NotaCreditoInterna:
                        this.Serie = MioApplication.SIGE.Params.Serie.GetSerie(this.Data, TipoConfiguracaoSerie.PrestacaoContaEmPTCredito, MioApplication.SIGE.Sistema.Params.EntidadeRefeicoes);
                        break;
                    default:
                        break;
                }
            }

            // Recharges on Aluno or SIGA accounts use the CarregamentoSocial series when that
            // option is on.
            if (MioApplication.SIGE.Sistema.Params.CarregamentoSocial && this.Serie.TipoDocumento.Tipo == TiposDocumento.Recargas 
                && this.Conta != null && (this.Conta.Tipo == ContaTipos.Aluno || this.Conta.Tipo == ContaTipos.ContaSiga))
            {
                this.Serie = MioApplication.SIGE.Params.Serie.GetSerie(this.Data, TipoConfiguracaoSerie.CarregamentoSocial);
            }
            // Any series lookup above that found nothing ends here.
            if (this.Serie == null)
            {
                this.Error = Errors.SerieDeDocumentoInternoNaoConfigurada;
                return false;
            }

            // The entity follows the final series; CanUpdate compares it with the origin's entity
            // for reversals.
            this.refEntidade = Serie.refEntidade;
            // Must be created before CalculaHashEGravaNumero, which writes the new hash back into
            // it.
            documentoNumero = DocumentoNumero.New(Serie);

            // Documents dated before the series' last date are refused, except for imports and the
            // listed internal, proforma, receipt and reversal types; both dates go into the
            // message separated by "|".
            if (!this.ImportacaoSIGE2 && this.Data.Date < documentoNumero.LastDate.Date 
                && TipoDocumentoTipo != TiposDocumento.FaturaProforma 
                && TipoDocumentoTipo != TiposDocumento.Rebudget 
                && TipoDocumentoTipo != TiposDocumento.ProcessamentoPercentagem 
                && TipoDocumentoTipo != TiposDocumento.PrestaçãoContaSemStock 
                && TipoDocumentoTipo != TiposDocumento.RegraInterna 
                && TipoDocumentoTipo != TiposDocumento.ExtornoRegraInterna 
                && TipoDocumentoTipo != TiposDocumento.FaturaInterna 
                && TipoDocumentoTipo != TiposDocumento.Recibo 
                && TipoDocumentoTipo != TiposDocumento.NotaCreditoInterna 
                && TipoDocumentoTipo != TiposDocumento.ReciboExtornado
                && TipoDocumentoTipo != TiposDocumento.Repercussao
                && TipoDocumentoTipo != TiposDocumento.Fatura_eRecibo_e
                && TipoDocumentoTipo != TiposDocumento.FaturaeEstornado
                && TipoDocumentoTipo != TiposDocumento.NotaCreditoExtornado
                )
            {
                throw new Exception(MioResources.Existem_documentos_com_data_superior+ "|" + this.Data.ToString() + "|" + documentoNumero.LastDate.Date.ToString());
            }
            
            // A blank or whitespace-only sigla is refused before the number is applied.
            if (string.IsNullOrEmpty(this.Serie.Sigla) || string.IsNullOrEmpty(this.Serie.Sigla.Trim()))
            {
                throw new Exception(MioResources.SerieInvalidaPreencherSigla);
            }

            this.Num = documentoNumero.num;
            // The previous hash becomes the last field of this document's hash key, chaining it to
            // the one before in the series.
            this.PreviousHash = documentoNumero.LastHash;
            DocumentoNumeroID = documentoNumero.ID;
            // Example outside region 3: sigla "A" and Num 12 give "A/12"; region 3 uses
            // InvoiceNoToPrint.
            this.InvoiceNo = Licenca.Regiao == 3 ? this.InvoiceNoToPrint : String.IsNullOrEmpty(Serie.Sigla) ? Num.ToString() : Serie.Sigla + "/" + Num.ToString();

            // Total, name and creation time are set before hashing because they belong to the key.
            this.Total = this.Totais.TotalComIva;
            this.NomeDocumento = this.TipoDocumento.Nome;
            this.DataCriacao = Sige3AppBase.Now;
            // Records this date as the series' last date, saved together with the hash.
            this.documentoNumero.LastDate = this.Data;
            this.CalculaHashEGravaNumero();
            return true;
        }

        /// <summary>
        /// Usado para serie internaC nos documentos com refeicoes
        /// </summary>
        /// <returns></returns>
        private bool ContainsRefeicoes()
        {
            // Scans all lines on each call.
            return this.Linhas.Exists(p => p.Produto != null && p.Produto.Tipo == ProdutoTipos.Refeicao);
        }

        private bool ContainsOnlyRefeicoes()
        {
            // Lines without a product are ignored, so a document of only text lines returns true.
            foreach (var linha in this.Linhas)
            {
                if (linha.Produto != null && linha.Produto.Tipo != ProdutoTipos.Refeicao) return false;
            }
            return true;
        }

        private bool ContainsLinhasProdutos()
        {
            return this.Linhas.Exists(p => p.Produto != null && p.Produto.Tipo != ProdutoTipos.Refeicao);
        }

        /// <summary>
        /// Compares the net total without VAT: 99.99 can be simplified, 100 cannot.
        /// </summary>
        private bool CanBeSimplificada()
        {
            return this.Totais.Total1SemIva < 100;
        }

        private bool ContainsServicos()
        {
            foreach (var linha in this.Linhas)
            {
                if (linha.Produto != null && linha.Produto.Tipo != 0)
                    return true;
            }
            return false;
        }
    

     



        /// <summary>
        /// Fills operator and posto from the running application when unset, and sets the address
        /// text for simplified invoices whatever was typed.
        /// </summary>
        private void PrepareUpdate()
        {
            if (this.refOperador == 0) this.Operador = MioApplication.Operador;
            if (this.refPosto == 0) this.Posto = MioApplication.PostoPC;
            if (this.TipoDocumentoTipo == TiposDocumento.FacturaConsumidorFinal)
            {
                this.Morada = "Desconhecido";
            }
        }



        /// <summary>
        /// Soft delete: lines deleted, PlanoCC rows flagged deleted, receipts and payments removed,
        /// cart products set back to pending and the header flagged deleted. CanDelete refuses
        /// integrated documents; no transaction is opened here.
        /// </summary>
        public override bool Delete()
        {
            if (!CanDelete()) return false;
            this.Linhas.DeleteAll();
            PlanoCCList pccs = new PlanoCCList(Sige3AppBase.Database);
            pccs.SelectByDocumento(this);
            foreach (PlanoCC pcc in pccs)
            {
                pcc.deleted = Deleteds.Deleted;
                pcc.UpdateRow();
            }
            this.Recibos.DeleteAll();
            this.Pagamentos.DeleteAll();

            this.ProdutosCesto.SetAllPorFacturar(this);

            this.deleted = Deleteds.Deleted;
            
            if (this.ContainsDetalhe) this.EntradaProdutoDetalhe.Delete();
            return this.UpdateRow();
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        /// <summary>
        /// Maps each code to a resource or fixed Portuguese text; none and unmapped codes give an
        /// empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.DocumentoIntegrado:
                    return MioResources.DocumentoIntegrado;
                case Errors.FacturacaoParaTras:
                    return MioResources.ExistemDocumentosPosteriores;
                case Errors.QuntidadesNegativas:
                    return MioResources.Existem_quantidades_negativas_no_documento;
                case Errors.ReciboComDataInferiorAFactura:
                    return MioResources.O_recibo_tem_de_ter_a_data_superior_a_data_da_fatura;
                case Errors.SerieNull:
                    return MioResources.Serie_nula;
                case Errors.SerieInvalida:
                    return MioResources.Serie_invalida_na_entidade;
                case Errors.TipoDocumentoNull:
                    return MioResources.Tipo_de_documento_nulo;
                case Errors.DescontoMaiorDoQueTotal:
                    return MioResources.O_valor_do_desconto_nao_pode_ser_maior_do_que_o_total_do_documento;
                case Errors.SerieFacturaNaoSimplificadaNaoConfigurada:
                    return MioResources.FaltaConfigurarASerieDeFacturaNaoSimplificada;
                case Errors.ValorTotalMaiorDoQuePermitido:
                    return MioResources.ParaVendasACartaoOValorNaoPodeExeder100;
                case Errors.SerieDeDocumentoInternoNaoConfigurada:
                    return MioResources.FaltaConfigurarSérieDeDocumentoInterno;
                case Errors.SemLinhasValidas:
                    return MioResources.Documento_vazio;
                case Errors.ErroTicket:
                    return MioResources.Modo_de_pagamento_invalido;
                case Errors.PreencherObservacoes:
                    return MioResources.E_necessario_preencher_observacoes;
                case Errors.MotivoCodigoIvaNull:
                    return "Tem de configurar o Motivo para a venda de produtos com Taxa IVA 0.";
                case Errors.VendaRefeicaoExclusivo:
                    return "Venda de refeições só pode conter vendas de produtos do tipo refeição.";
                case Errors.EntidadeErrada:
                    return "Documento de origem tem entidade diferente do documento de estorno.";
                case Errors.SAFTEmitido:
                    return "Já foi emitido um ficheiro SAFT com data de fim superior à data do documento.";
                case Errors.ATCUDInvalido:
                    return "ATCUD inválido.";
                case Errors.Normal_ProdutoNull:
                    return "Produto inativo ou apagado.";
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get
            {
                return this.Error == Errors.none;
            }
        }

        /// <summary>
        /// Series problems return at once. The later checks each overwrite Error, so when several
        /// fail the last one is reported; some are skipped once an earlier one has failed.
        /// </summary>
        public override bool CanUpdate()
        {

            Error = Errors.none;

            if (this.Serie == null)
            {
                this.Error = Errors.SerieNull;
                return false;
            }

            // A series from another establishment than this PC's is rejected.
            if (this.Serie.refEstablecimento != MioApplication.PostoPC.refEstablecimento)
            {
                this.Error = Errors.SerieInvalida;
                return false;
            }

            if (this.Serie.TipoDocumento == null)
            {
                this.Error = Errors.TipoDocumentoNull;
                return false;
            }
            // The series must be valid on the document date.
            if (!this.Serie.IsValida(this.Data))
            {
                this.Error = Errors.SerieInvalida;
                return false;
            }

            if (this.Pagamentos.Count > 0)
            {
                if (ExisteErroTicket())
                {
                    this.Error = Errors.ErroTicket;
                    return false;
                }
            }
            // A reversal may not be dated before its origin's day.
            if (this.refDocumentoExtorno > 0 && this.DocumentoOrigem != null && this.DocumentoOrigem.Data.Date > this.Data.Date) //Facturacao para tras
            {
                this.Error = Errors.FacturacaoParaTras;
                return false;
            }

            

            // Integrated documents cannot be changed, except proformas and rebudgets
            // (TipoDocIntegrado) and reversed receipts.
            if (this.NoError && this.Status == DocumentoStatus.Integrado && this.TipoDocIntegrado() && this.TipoDocumentoTipo != TiposDocumento.ReciboExtornado)
                this.Error = Errors.DocumentoIntegrado;

            // When a stock detail exists, its own check decides and every check below is skipped.
            if (this.NoError && this.ContainsDetalhe) return this.EntradaProdutoDetalhe.CanUpdate();
            if (ExistemNegativos()) this.Error = Errors.QuntidadesNegativas;
            // Only credit notes may total below zero.
            if (this.Totais.TotalComIva < 0 && this.TipoDocumentoTipo != TiposDocumento.NotaCredito) this.Error = Errors.QuntidadesNegativas;
            // Credit notes above 500 need observations when ObrigaObsCredito is on; exactly 500
            // passes.
            if (MioApplication.SIGE.Params.Contabilidade.ObrigaObsCredito && this.Totais.TotalComIva > 500 && TipoDocumentoTipo == TiposDocumento.NotaCredito && string.IsNullOrEmpty(Obs))
                this.Error = Errors.PreencherObservacoes;

            // Receipts may not be dated before any document they settle; each line's
            // RecRefDocumento is loaded to compare, and the first earlier one ends the check.
            if (this.TipoDocumento.Tipo == TiposDocumento.Recibo)
            {
                foreach (DocumentoLinha dl in this.Linhas)
                {
                    Documento docre = new Documento(Sige3AppBase.Database);
                    docre.Select(dl.RecRefDocumento);
                    if (this.Data.Date < docre.Data.Date)
                    {
                        this.Error = Errors.ReciboComDataInferiorAFactura;
                        return this.NoError;
                    }
                }
            }
             


            // A financial discount larger than the total with VAT is refused, e.g. a discount of
            // 60 on 50.
            if (this.Totais.GetTotalDescontoFinaceiro() != 0 && this.Totais.GetTotalDescontoFinaceiro() > this.Totais.Total1ComIva) this.Error = Errors.DescontoMaiorDoQueTotal;

            // Invoices, simplified invoices and credit notes need at least one Linha or Produto
            // line.
            if ((this.TipoDocumentoTipo == TiposDocumento.Fatura
                || this.TipoDocumentoTipo == TiposDocumento.FacturaConsumidorFinal
                || this.TipoDocumentoTipo == TiposDocumento.NotaCredito)
                && !this.Linhas.Exists(p => p.Tipo == DocumentoLinhaTipos.Linha || p.Tipo == DocumentoLinhaTipos.Produto))
                this.Error = Errors.SemLinhasValidas;

            // A numbered reversal must belong to the same entity as its origin.
            if (this.IsExtorno() && this.InvoiceNo.Length > 0 && this.DocumentoOrigem != null && this.DocumentoOrigem.refEntidade != this.refEntidade)
                 this.Error = Errors.EntidadeErrada;


            // Fiscal documents dated on or before the last SAFT export are refused.
            if(this.IsDocumentoFiscal() && !this.IsDateValidForSAFT())
                this.Error = Errors.SAFTEmitido;

            // From a fixed cut-off date, fiscal documents need a series validation code of at
            // least 8 characters unless the licence is foreign.
            if (this.NoError && this.IsDocumentoFiscal() && !Licenca.IsEstrangeiro && this.Serie.CodigoValidacao.Length < 8 && this.Data >= new DateTime(2023, 1, 1))
                this.Error = Errors.ATCUDInvalido;

            return this.NoError;
        }

        /// <summary>
        /// True only when ticket and non-ticket payment modes are mixed; e.g. ticket plus cash is
        /// an error, tickets alone or cash alone are not.
        /// </summary>
        private bool ExisteErroTicket()
        {
            bool ticker = false;
            bool nticker = false;

            for (int i = 0; i < this.Pagamentos.Count; i++)
            {
                if (this.Pagamentos[i].Modo.TipoEnum == ModoPagamentoTipos.Ticket)
                    ticker = true;
                else if (!(this.Pagamentos[i].Modo.TipoEnum == ModoPagamentoTipos.Ticket))
                    nticker = true;
            }
            if (!ticker)
                return false;
            if (!nticker)
                return false;
            return true;
        }

        private bool TipoDocIntegrado()
        {
            // Without a type the document is treated as locked once integrated.
            if (this.TipoDocumento == null) return true;
            if (this.TipoDocumento.Tipo == TiposDocumento.FaturaProforma || this.TipoDocumento.Tipo == TiposDocumento.Rebudget) return false;

            return true;
            
        }


        private bool ExistemNegativos()
        {
            // The listed types accept any line values. For the rest, advance lines are skipped and
            // a line fails on negative quantity or discount, a negative price unless
            // PermiteValorNegativoProduto, a discount over 100 percent, or a product line with
            // quantity 0.
            if (this.TipoDocumento != null &&
                (this.TipoDocumento.Tipo == TiposDocumento.Repercussao ||
                this.TipoDocumento.Tipo == TiposDocumento.Recibo ||
                this.TipoDocumento.Tipo == TiposDocumento.FaturaConsumidorFinal ||
                this.TipoDocumento.Tipo == TiposDocumento.FaturaProforma ||
                this.TipoDocumento.Tipo == TiposDocumento.ReciboExtornado ||
                this.TipoDocumento.Tipo == TiposDocumento.Recargas ||
                this.TipoDocumento.Tipo == TiposDocumento.Requisição ||
                this.TipoDocumento.Tipo == TiposDocumento.FaturaInterna ||
                this.TipoDocumento.Tipo == TiposDocumento.FaturaReciboEstornado ||
                this.TipoDocumento.Tipo == TiposDocumento.Fatura_eRecibo_e)
                )
                return false;
            foreach (DocumentoLinha d in this.Linhas)
            {
                if (d.Tipo == DocumentoLinhaTipos.Adiantamento) continue;
                if (d.Quant < 0.0) return true;
                if (d.DescontoTaxa < 0.0) return true;
                if (d.Preco1ComIva < 0 && !MioApplication.SIGE.Facturacao.Params.PermiteValorNegativoProduto) return true;
                if (d.Preco1SemIva < 0 && !MioApplication.SIGE.Facturacao.Params.PermiteValorNegativoProduto) return true;
                if (d.DescontoTaxa100 > 100) return true;
                if (d.Tipo == DocumentoLinhaTipos.Produto && d.Quant == 0.0) return true;
            }
            return false;
        }


        /// <summary>
        /// Valor dos produtos de adiantamento contidos neste documento.
        /// </summary>
        public decimal Adiantamento
        {
            get
            {
                // Sums PrecoUnitario only, ignoring quantity; e.g. advance lines of 10 and 15 give
                // 25.
                decimal to = decimal.Zero;
                this.Linhas.FindAll(p => p.Tipo == DocumentoLinhaTipos.Adiantamento)
                  .ForEach(j => { to += j.PrecoUnitario; });
                return to;
            }
        }


        private DateTime LastDateBySerial(Int64 serie)
        {
            object tmp = Database.PropertiesProvider.DocumentoLastDateBySerie(this.refTipoDocumentoSerie);
            if (tmp == null || tmp == DBNull.Value) return new DateTime(1800, 1, 1);
            else return (DateTime)tmp;
        }

        public override bool CanDelete()
        {
            // Only integrated status blocks deletion here; a stock detail, when present, has the
            // last word.
            Error = Errors.none;
            if (this.Status == DocumentoStatus.Integrado)
                Error = Errors.DocumentoIntegrado;

            if (this.NoError && this.ContainsDetalhe) return this.EntradaProdutoDetalhe.CanDelete();

            return this.NoError;
        }



        /// <summary>
        /// Linha criada, alterada ou addi
        /// </summary>
        public event MioEventDocumentoLinha OnLineChanged;
        private void EventLineChanged(DocumentoLinha linha)
        {
            if (this.OnLineChanged != null) this.OnLineChanged(linha);
        }

        /// <summary>
        /// Usado no POS para verificar se o documento tem que ser submetido no cliente e nao no server ERP.
        /// </summary>
        public event MioEvent OnTotaisChanged;
        public void RaiseOnTotaisChanged()
        {
            if (this.OnTotaisChanged != null)
                this.OnTotaisChanged();
        }


        public static Documento GetByID(Sige3Database database, long ID)
        {
            // Null when the row is not found.
            Documento doc = new Documento(database);
            if (!doc.Select(ID)) doc = null;
            return doc;
        }

        public static Documento GetBySerieNumero(Sige3Database database, TipoDocumentoSerie serie, int numero)
        {
            // The first match is returned when several rows share series and number.
            DocumentoList lista = new DocumentoList(database);
            lista.SelectBySerieNumero(serie, numero);
            if (lista.Count == 0) return null;
            return lista[0];
        }


        public static Documento Transferencia(bool TransStart, Plano contaOrigem, Plano contaDestino, decimal valor)
        {
            // Uses the operator of the running application.
            return Transferencia(TransStart, contaOrigem, contaDestino, valor, MioApplication.Operador);
        }

        public static Documento Transferencia(bool TransStart, Plano contaOrigem, Plano contaDestino, decimal valor, Operador op)
        {
            return Transferencia(TransStart, contaOrigem, contaDestino, valor, op, "");
        }

        /// <summary>
        /// Faz o documento no final e integra ou integra para o programa funcionar correctamente.
        /// </summary>
        /// <param name="contaOrigem"></param>
        /// <param name="contaDestino"></param>
        /// <param name="valor"> Valor positivo que sai da conta de origem e vai para a conta de destino</param>
        public static Documento Transferencia(bool TransStart, Plano contaOrigem, Plano contaDestino, decimal valor, Operador op, string titulo)
        {
            return Transferencia(TransStart, contaOrigem, contaDestino, valor, op, titulo, Sige3AppBase.Now, 0);
        }

        /// <summary>
        /// Faz o documento no final e integra ou integra para o programa funcionar correctamente.
        /// </summary>
        /// <param name="contaOrigem"></param>
        /// <param name="contaDestino"></param>
        /// <param name="valor"> Valor positivo que sai da conta de origem e vai para a conta de destino</param>
        public static Documento Transferencia(bool TransStart, Plano contaOrigem, Plano contaDestino, decimal valor, Operador op, string titulo, DateTime data, decimal valordiferenca = 0)
        {
            // Returns null for missing accounts, a zero amount, no operator, no transfer series or
            // a failed save, so callers cannot tell which.
            if (contaOrigem == null || contaDestino == null || valor == 0 || op == null) return null;
            TipoDocumentoSerie serie =
                MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.TransferenciaInternaContas);
            if (serie == null) return null;
            Documento doc = new Documento(contaOrigem.Database);
            // A title turns off the automatic description.
            doc.FillOperacoesDiversas(serie, data);
            if (!string.IsNullOrEmpty(titulo))
            {
                doc.DescricaoAutomatica = false;
                doc.Descricao = titulo + " " + doc.NumAsStr;
            }
            doc.refOperador = op.ID;
            // Example: valor 50 gives -50 on the origin and +50 on the destination; valordiferenca
            // 2 adds a third line of +2 on the destination.
            doc.Linhas.AddContabilidade(contaOrigem, -valor);
            doc.Linhas.AddContabilidade(contaDestino, valor);
            if (valordiferenca != 0)
            {
                doc.Linhas.AddContabilidade(contaDestino, valordiferenca);
            }
            // With ID 0, UpdateAndIntegrate inserts, numbers and posts the new document.
            if (!doc.UpdateAndIntegrate(TransStart).IsOk())
                return null;
            return doc;
        }

        /// <summary>
        /// Faz o documento no final e integra ou integra para o programa funcionar correctamente.
        /// Operacoes diversas com descricao
        /// </summary>
        /// <param name="contaOrigem"></param>
        /// <param name="contaDestino"></param>
        /// <param name="valor"> Valor positivo que sai da conta de origem e vai para a conta de destino</param>
        public static InsertAndIntegrateResult TransferenciaDesc(bool TransStart, Plano contaOrigem, Plano contaDestino, decimal valor, Operador op, string desc, DateTime data, decimal valordiferenca = 0, Posto posto = null)
        {
            return TransferenciaDesc(TransStart, contaOrigem, contaDestino, valor, op, desc, data, MioApplication.PostoPC, valordiferenca);
        }

        public static InsertAndIntegrateResult TransferenciaDesc(bool TransStart, Plano contaOrigem, Plano contaDestino, decimal valor, Operador op, string desc, DateTime data, Posto posto, decimal valordiferenca = 0)
        {
            if (contaOrigem == null || contaDestino == null || valor == 0 || op == null) return null;
            TipoDocumentoSerie serie =
                MioApplication.SIGE.Params.Serie.GetSerie(data, TipoConfiguracaoSerie.TransferenciaInternaContas);
            // Unlike Transferencia, a missing series comes back as an error result; invalid inputs
            // still give null.
            if (serie == null) return InsertAndIntegrateResult.ErroInsercao("É necessário configurar a série Transferências de Caixas");
            Documento doc = new Documento(contaOrigem.Database);
            doc.FillOperacoesDiversas(serie, data);
            if (!string.IsNullOrEmpty(desc))
            {
                doc.DescricaoAutomatica = false;
                doc.Descricao = desc;
            }
            doc.refOperador = op.ID;
            doc.refPosto = posto.PostoID;
            doc.Linhas.AddContabilidade(contaOrigem, -valor);
            doc.Linhas.AddContabilidade(contaDestino, valor);
            if (valordiferenca != 0)
            {
                doc.Linhas.AddContabilidade(contaDestino, valordiferenca);
            }
            if (posto != null)
                doc.Posto = posto;

            return doc.UpdateAndIntegrate(TransStart);
        }

        /// <summary>
        /// Total do documento com iva
        /// </summary>
        public string TotalComIva
        {
            get
            {
                return this.Totais.TotalComIvaAsStr;
            }
        }

        /// <summary>
        /// Total do documento sem iva
        /// </summary>
        public string TotalSemIva
        {
            get
            {
                return this.Totais.TotalSemIvaAsStr;
            }
        }

        /// <summary>
        /// Venda subsidiada - abaixo do preco normal.
        /// Se isto acontecer prenche o relatorio do fecho de area
        /// </summary>
        public bool IsVendaSubsidiada()
        {
            // Only account-linked documents on a FundoSocial account, with a user and one of the
            // listed sale or sale-reversal types, qualify.
            if (this.refUtilizadorConta == 0) return false;
            if (this.Conta.Tipo != ContaTipos.FundoSocial) return false;
            if (this.TipoDocumento == null) return false;
            if (this.Utilizador == null) return false;
            switch (this.TipoDocumento.Tipo)
            {
                case TiposDocumento.ViagemExtornado:
                case TiposDocumento.FaturaReciboExtornado:
                    return true;
                case TiposDocumento.FacturaRecibo:
                    return true;
                case TiposDocumento.Viagem:
                    return true;
                default:
                    return false;
            }
        }



        /// <summary>
        /// Venda em conta de livros e cadernos para cedencia.
        /// </summary>
        public bool IsVendaLivro()
        {
            // Same test as IsVendaSubsidiada for the ContaLivrosCadernosParaCedencia account.
            if (this.refUtilizadorConta == 0) return false;
            if (this.Conta.Tipo != ContaTipos.ContaLivrosCadernosParaCedencia) return false;

            if (this.TipoDocumento == null) return false;
            if (this.Utilizador == null) return false;
            switch (this.TipoDocumento.Tipo)
            {
                case TiposDocumento.ViagemExtornado:
                case TiposDocumento.FaturaReciboExtornado:
                    return true;
                case TiposDocumento.FacturaRecibo:
                    return true;
                case TiposDocumento.Viagem:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Devolve true se for um tipo de documento de extorno
        /// </summary>
        /// <returns></returns>
        public bool IsTipoExtorno()
        {
            // Judges by type only, unlike IsExtorno, which also counts any document with an
            // origin; GetQuantEstornada and GetTotalEstornado use it to choose the sign.
            if (this.TipoDocumento == null) return false;
            switch (this.TipoDocumento.Tipo)
            {
                case TiposDocumento.RecargaEstorno:
                case TiposDocumento.ReciboExtornado:
                case TiposDocumento.ViagemExtornado:
                case TiposDocumento.FaturaReciboExtornado:
                case TiposDocumento.NotaCredito:
                case TiposDocumento.Devolucao:
                case TiposDocumento.FaturaReciboEstornado:
                case TiposDocumento.NotaCreditoInterna:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// CanUpdate applies the SAFT date and validation code checks only to these four types.
        /// </summary>
        public bool IsDocumentoFiscal()
        {
            if (this.TipoDocumento == null) return false;
            switch(this.TipoDocumento.Tipo)
            {
                case TiposDocumento.Fatura:
                case TiposDocumento.FacturaConsumidorFinal:
                case TiposDocumento.NotaCredito:
                case TiposDocumento.NotaDebito:
                    return true;
                default:
                    return false;
            }
        }

        public bool IsDateValidForSAFT()
        {
            // Reads the LastExportSAFT config value; true only when Data is after it. Without the
            // setting an early fixed date is used instead.
            var lp = new QuabeLor.BusinessLayer.Config.ConfigParamList(Sige3AppBase.Database);
            lp.SelectByChave("LastExportSAFT");
            var configParam = lp.FirstOrDefault();

            DateTime param = (configParam != null) ? Convert.ToDateTime(configParam.Valor) : new DateTime(2000, 1, 1); 
            if (this.Data > param)
                return true;
            return false;
        }

        public static Documento Select(Sige3Database db, long id)
        {
            // Zero returns null without querying.
            if (id == 0) return null;
            Documento doc = new Documento(db);
            if (doc.Select(id)) return doc;
            else return null;
        }

        /// <summary>
        /// Operador que emitiu o documento
        /// </summary>
        public string OperadorNome
        {
            get { return this.Operador == null ? "" : this.Operador.Nome; }
        }

        /// <summary>
        /// Devolve true se nao existirem referencias multibanco associadas a este documento.
        /// </summary>
        /// <returns></returns>
        internal bool CanDesintegrarMB()
        {
            // One query per call; any reference linked to the document blocks it.
            MBReferenciaDocumentoList dmbl= new MBReferenciaDocumentoList(Sige3AppBase.Database);
            dmbl.SelectByDocumento(this.DocumentoID);
            if (dmbl.Count == 0) return true;
            else return false;
        }

        /// <summary>
        /// Gets the entity name based on the TipoDocumento logic  
        /// </summary>
        /// <returns></returns>
        public string GetNomeEntidade()
        {
            // With both customer and user, the customer wins. FacturaRecibo, Viagem and Talao
            // documents with only one holder use that one; otherwise the type list picks
            // user-first for ticket-like types and customer-first for invoice types, falling back
            // to the other, and unlisted types give "".
            if (TipoDocumento == null)
                return "";

            if (Terceiro != null && Utilizador != null)
            {
                return Terceiro.Nome;
            }
            
            if (this.TipoDocumento.Tipo == TiposDocumento.FacturaRecibo || this.TipoDocumento.Tipo == TiposDocumento.Viagem
                            || this.TipoDocumento.Tipo == TiposDocumento.Talao)
            {
                if (this.Terceiro == null && this.Utilizador != null)
                {
                    return this.Utilizador.Nome;
                }
                else if (this.Terceiro != null && this.Utilizador == null)
                {
                    return this.Terceiro.Nome;
                }
            }

            switch (this.TipoDocumento.Tipo)
            {
                case TiposDocumento.RecargaEstorno:
                case TiposDocumento.ViagemExtornado:
                case TiposDocumento.FaturaConsumidorFinal:
                case TiposDocumento.Viagem:
                case TiposDocumento.Recargas:
                case TiposDocumento.Talao:
                case TiposDocumento.FaturaReciboEstornado:
                case TiposDocumento.Requisição:
                    return this.Utilizador == null ? (this.Terceiro == null ? "" : this.Terceiro.Nome) : this.Utilizador.Nome;
                case TiposDocumento.FaturaeEstornado:
                case TiposDocumento.DevolucaoExtornado:
                case TiposDocumento.ReciboExtornado:
                case TiposDocumento.FaturaReciboExtornado:
                case TiposDocumento.FacturaRecibo:
                case TiposDocumento.Fatura:
                case TiposDocumento.FacturaConsumidorFinal:
                case TiposDocumento.Recibo:
                case TiposDocumento.NotaCredito:
                case TiposDocumento.NotaDebito:
                case TiposDocumento.Devolucao:
                case TiposDocumento.NotaCreditoExtornado:
                case TiposDocumento.FaturaInterna:
                case TiposDocumento.NotaCreditoInterna:
                case TiposDocumento.NotaCreditoEstornado:
                case TiposDocumento.Faturae:
                case TiposDocumento.Fatura_eRecibo_e:
                    return this.Terceiro == null ? (this.Utilizador == null ? "" : this.Utilizador.Nome) : this.Terceiro.Nome;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Preenche a forma mediante o Interlocutor
        /// </summary>
        /// <param name="serie">Id da serie</param>
        /// <param name="ut">Preenche refUtilizador e a descricao do interlocutor</param>
        public void FillUtilizador(TipoDocumentoSerie serie, DateTime dt, UtilizadorConta conta)
        {
            // The NIF is taken from the user's NContribuinte before the business object fills the
            // rest.
            if (conta != null && conta.Utilizador != null) this.NIF = conta.Utilizador.NContribuinte;
            this.GetBusiness().FillUtilizador(serie, dt, conta);
        }

        /// <summary>
        /// preenche a forma com base no interlocutor
        /// </summary>
        /// <param name="serie">Id da serie</param>
        /// <param name="terceiro">Preenche refTerceiro e a descricao do interlocutor</param>
        public void FillTerceiro(TipoDocumentoSerie serie, DateTime dt, Terceiro terceiro)
        {
            // The NIF is taken from the customer before the business object fills the rest.
            if (terceiro != null)
                this.NIF = terceiro.NIF;
            this.GetBusiness().FillTerceiro(serie, dt, terceiro);
        }

        /// <summary>
        /// Preenche a forma mediante o Interlocutor
        /// </summary>
        /// <param name="serie">Id da serie</param>
        /// <param name="ut">Preenche refUtilizador e a descricao do interlocutor</param>
        public void FillUtilizador(TipoDocumentoSerie serie, DateTime dt, Utilizador ut)
        {
             if(ut != null) this.NIF = ut.NContribuinte;
            this.GetBusiness().FillUtilizador(serie, dt, ut);
        }

        public void FillOperacoesDiversas(TipoDocumentoSerie serie, DateTime dt)
        {
            this.GetBusiness().FillOperacoesDiversas(serie, dt);
        }


        /// <summary>
        /// Sets the reference directly, so the generic customer's own data is not copied and the
        /// given name, address and NIF are used. ClienteGenerico must not be null.
        /// </summary>
        public void FillInformacaoVenda(Terceiro ClienteGenerico, string nome, string morada, string nif)
        {
                this.refTerceiro = ClienteGenerico.ID;
                this.Nome = nome;
                this.Morada = morada;
                this.NIF = nif;
        }

        public void FillUtilizador(TipoDocumentoSerie tipoDocumentoSerie, DateTime dateTime, Utilizador ut, UtilizadorConta utilizadorConta, Vending maq)
        {
            this.GetBusiness().FillUtilizador(tipoDocumentoSerie, dateTime, ut, utilizadorConta, maq);
        }



        InsertAndIntegrateResult ItblDocumento.InsertAndIntegrate(bool TransStart)
        {
            return this.InsertAndIntegrate(TransStart);
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new DocumentoList(this.Database);
        }

        public override string DisplayName
        {
            get
            {
                return this.Nome;
            }
        }

        /// <summary>
        /// Inserts this reversal and posts it against doc, which is used only if it is a Documento;
        /// posting refuses an already reversed origin unless VerificaSeEstornado is false. Any
        /// failure rolls back when TransStart is true.
        /// </summary>
        public InsertAndIntegrateResult InsertAndIntegrateExtorno(bool TransStart, ItblDocumento doc, bool VerificaSeEstornado = true)
        {
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            InsertAndIntegrateResult result;
            var docori = doc as Documento;
            try
            {
                if (this.refArmazem <= 0)
                    this.refArmazem = Sige3AppBase.Info.Computer.refArmazem;


                if (this.Insert() == 0)
                {
                    if (this.Error != Errors.none)
                        result = InsertAndIntegrateResult.ErroInsercao(this.ErrorMsg());
                    else
                        result = InsertAndIntegrateResult.ErroInsercao();
                }
                else
                {
                    IntegracaoResult resulIntegrar = IntegrarExtorno(false, docori, VerificaSeEstornado);
                    if (resulIntegrar.IsOk())
                    {
                        this.CriaSIGADocumento();
                        
                        Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                        return InsertAndIntegrateResult.Ok(this);
                    }
                    result = InsertAndIntegrateResult.ErroIntegracao(resulIntegrar);
                }
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return result;
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return InsertAndIntegrateResult.ErroInsercao(ex.Message);
            }
        }

        /// <summary>
        /// Gera a factura a partir da preparacao e atualiza o estado da preparcao.
        /// </summary>
        public InsertAndIntegrateResult Facturar()
        {

            // Treats this document as the preparation: creates the real document from it, then
            // marks this one Integrado, both in one transaction, so a failed update of the
            // preparation also discards the new document.
            Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
            try
            {
                InsertAndIntegrateResult result;

                Documento prepa = new Documento(this.Database);
                result = prepa.InsertAndIntegratePre(false, this);
                if (result.IsOk())
                {
                    // Integrado status then blocks later edits through CanUpdate.
                    this.Status = DocumentoStatus.Integrado;
                    bool updtPrepa = this.Update();
                    if (updtPrepa)
                    {
                        Sige3AppBase.Database.CommitIfStartedByMe(true);
                    }
                    else
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(true);
                        return InsertAndIntegrateResult.ErroInsercao(this.ErrorMsg());
                    }
                }
                else
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);

                return result;

            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(true);
                return InsertAndIntegrateResult.ErroInsercao(ex.Message);
            }
        }

        public bool IsTicket()
        {
            // Ticket-style types only; a missing type is not a ticket.
            if (this.TipoDocumento == null) return false;
            switch (this.TipoDocumento.Tipo)
            {
                case TiposDocumento.RecargaEstorno:
                case TiposDocumento.ViagemExtornado:
                case TiposDocumento.Viagem:
                case TiposDocumento.Recargas:
                case TiposDocumento.Repercussao:
                case TiposDocumento.Talao:
                case TiposDocumento.Requisição:
                    return true;
            }
            return false;
        }

        public string CodigoDeBarras
        {
            get
            {
                // The barcode text is the ID of the delivery record; empty when none exists.
                if (this.EntregaIncremental == null) return "";
                return this.EntregaIncremental.ID.ToString();
            }
        }
        private QuabeLor.Business.EntregaIncrementals.EntregaIncremental _EntregaIncremental;
        public QuabeLor.Business.EntregaIncrementals.EntregaIncremental EntregaIncremental
        {
            get
            {
                // Loaded once by document ID; Insert may set it directly in box barcode mode.
                if (this._EntregaIncremental != null) return _EntregaIncremental;
                EntregaIncrementalList eil = new EntregaIncrementalList(Sige3AppBase.Database);
                eil.SelectByrefDocumento(this.ID);
                _EntregaIncremental = eil.FirstOrDefault();
                return _EntregaIncremental;
            }
        }

        public string FuncionarioNome
        {
            get { return this.OperadorNome; }
        }

        public string ClienteNome
        {
            get {
                // A customer with an empty name falls back to the user's name.
                return this.Terceiro == null || string.IsNullOrEmpty(this.Terceiro.Nome) ?
                    (this.Utilizador == null ? "" : Utilizador.Nome)
                    : Terceiro.Nome;
            }
        }

        ItblDocumentoLinhaList ItblDocumento.Linhas
        {
            get { return this.Linhas; }
        }


        /// <summary>
        /// Sigla do doc
        /// </summary>
        public string DocumentoNome
        {
            get
            {
                if (TipoDocumento == null) return MioResources._SN_;
                return TipoDocumento.Nome;
            }
        }

        public bool ContainsProdutos()
        {
            // A product reference or a loaded product both count.
            return this.Linhas.Exists(p => p.refProduto != 0 || p.Produto != null);
        }


        /// <summary>
        /// Verifica se existe uma linha com o mesmo busPasse que tem quantidade suficiente.
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        internal DocumentoLinha getLineByNewBus(DocumentoLinha line)
        {
            // Returns the first line with the same product and bus pass and at least the same
            // quantity, e.g. a request for 2 matches an existing line of 3; otherwise the given
            // line itself.
            for (int i = 0; i < this.Linhas.Count; i++)
            {
                if (this.Linhas[i].refProduto == line.refProduto && this.Linhas[i].Quant >= line.Quant && line.refBusPasse == this.Linhas[i].refBusPasse)
                    return this.Linhas[i];
            }
            return line;
        }


        /// <summary>
        /// Verifica se existe uma linha com a mesma regra de acesso que tem quantidade suficiente.
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        internal DocumentoLinha getLineByNewParque(DocumentoLinha line)
        {
            // Same search as getLineByNewBus, matching on the access rule instead of the bus pass.
            for (int i = 0; i < this.Linhas.Count; i++)
            {
                if (this.Linhas[i].refProduto == line.refProduto && this.Linhas[i].Quant >= line.Quant && line.refAcessoRegraUtilizador == this.Linhas[i].refAcessoRegraUtilizador)
                    return this.Linhas[i];
            }
            return line;
        }


        /// <summary>
        /// Coloca a tencao entre colunas do iva quando necessario.
        /// </summary>
        public bool ImprimeColunaIvas()
        {
            // Needs VAT enabled. True as soon as a line has a positive rate or a VAT reason
            // different from the first non-empty one seen; e.g. reasons "X", "X", "Y" at zero rate
            // give true at the third line, while all "X" give false.
            if (!ConfigDocs.TemIva) return false;
            string prev = "";
            for (int i = 0; i < this.Linhas.Count; i++)
            {
                if (this.Linhas[i].IvaTaxa * 100.0 > 0) return true;
                if(prev != "")
                {
                    if (this.Linhas[i].MotivoIva != prev)
                        return true;
                }
                else
                    prev = this.Linhas[i].MotivoIva;
            }
            return false;
        }

        /// <summary>
        /// So tem tipo texto - Usado para nao imprimir o simp. do cl. no ticket X
        /// </summary>
        /// <returns></returns>
        internal bool SoTemLinhasTexto()
        {
            // An empty document also counts as text-only.
            return !this.Linhas.Exists(p => p.Tipo != DocumentoLinhaTipos.Texto);
        }



        public Documento Requisicao { get; set; }


        private DocumentoList _Estornos;
        /// <summary>
        /// Estornos deste documento.
        /// </summary>
        public DocumentoList Estornos
        {
            get
            {
                // Loaded once by document ID; ClearEstornos forces a reload after reversals
                // change.
                if (this._Estornos != null) return this._Estornos;
                this._Estornos = DocumentoList.GetEstornosByDocumento(this.DocumentoID);
                return this._Estornos;
            }
        }

        /// <summary>
        /// Clear lista de estornos - usado no update de estornos_parciais e multiplos
        /// </summary>
        public void ClearEstornos()
        {
            this._Estornos = null;
        }

        /// <summary>
        /// Valor que ainda pode ser extornado em estornos de valor parcial.
        /// Nao testa o 100 porque nao e pefromante.
        /// Apenas o Pagamento.testa 100
        /// </summary>
        public string ValorAEstornarAsStr
        {
            get
            {
                return MioConv.ToStr(this.ValorAEstornar);
            }
        }
        public decimal ValorAEstornar
        {
            get
            {
                // For reversed credit notes the receipts are negated and summed; for other types
                // the totals of existing reversals are summed. Example: TotalComIva 100 with
                // reversals of 30 and 20 leaves 50.
                decimal total = 0;
                if (this.TipoDocumentoTipo == TiposDocumento.NotaCreditoExtornado)
                {
                    foreach (DocumentoRecibo docrec in this.GetRecibos())
                    {
                        total += -docrec.Valor;
                    }
                }
                else
                {
                    if (this.Estornos.Count > 0)
                    {
                        for (int i = 0; i < this.Estornos.Count; i++)
                        {
                            total += this.Estornos[i].Total;
                        }
                    }
                }

                return this.Totais.TotalComIva - total;
            }
        }

        /// <summary>
        /// Senha gerada pelas rotinas de preparacao.
        /// </summary>
        public int SenhaTipo()
        {
            // Only the first ticket linked to the document decides; other processing types give 0.
            SenhaList sl = new SenhaList(this.Database);
            sl.SelectRowByDocumento(this.ID);
            if (sl.Count == 0) return 0;
            if (sl[0].Processamento.Tipo == Senhas.SenhaTipos.PrevF) return Business.Config.MenuPOS.MenuTouch.SenhaGeradaTipo.PrevF;
            if (sl[0].Processamento.Tipo == Senhas.SenhaTipos.FPost) return Business.Config.MenuPOS.MenuTouch.SenhaGeradaTipo.FPost;
            return 0;
            
        }

        public bool IsSenha ()
        {
            // Expects the provider to return an int count or null.
            object c = this.Database.PropertiesProvider.GetSenhasFromDoc(this.ID);
            if (c != null && ((int)c) > 0)
                return true;
            else return false;
        }

        public Contas ContasOutraEntidade
        {
            get
            {
                // Created empty on first read and kept in memory only; AddCCOutraEntidade appends
                // entries to it.
                if (this._contas != null) return this._contas;
                this._contas = new Contas();
                return this._contas;
            }
        }
        Contas _contas;

        public void AddCCOutraEntidade(Plano plano, decimal valor, string descricao, string nomeentidade)
        {
            this.ContasOutraEntidade.AddCCDescricao(plano, valor, descricao, nomeentidade);
        }

        public bool IsValido()
        {
            // Decided by the first line that is either a non-product line or a product line with a
            // product reference; product lines without one are skipped, and an empty list is
            // invalid.
            if (this.Linhas.Count == 0) return false;
            for (int i = 0; i < this.Linhas.Count; i++)
            {
                if (this.Linhas[i].Tipo == DocumentoLinhaTipos.Produto)
                {
                    if (this.Linhas[i].refProduto > 0) return true;
                }
                else
                    return true;
            }
            return false;
        }


        public bool IsCredito()
        {
            // Normal and reversed credit notes only; internal credit notes are not included.
            // Requires a non-null type.
            switch (this.TipoDocumento.Tipo)
            {
                case TiposDocumento.NotaCredito:
                case TiposDocumento.NotaCreditoExtornado:
                    return true;
            }
            return false;
        }

        private UtilizadorClasse _UtilizadorClasse;
        public UtilizadorClasse UtilizadorClasse
        {
            get
            {
                // Loaded by refUtilizadorClasse and kept once found.
                if (this._UtilizadorClasse != null) return this._UtilizadorClasse;
                _UtilizadorClasse = UtilizadorClasse.GetByID(this.Database, this.refUtilizadorClasse);
                return _UtilizadorClasse;
            }
        }
        public string UtilizadorClasseNome
        {
            get { return this.UtilizadorClasse == null ? "" : this.UtilizadorClasse.Nome; }
        }

        private CentroCusto _CentroCusto;
        public CentroCusto CentroCusto
        {
            get
            {
                if (this._CentroCusto != null) return this._CentroCusto;
                _CentroCusto = CentroCusto.GetByID(this.Database, this.refCentroCusto);
                return _CentroCusto;
            }
        }
        public string CentroCustoNome
        {
            get { return this.CentroCusto == null ? "" : this.CentroCusto.Descricao; }
        }

        internal decimal _SaldoCaixa = 0;
        public decimal SaldoCaixa { get { return _SaldoCaixa; } }
        public string SaldoCaixaAsStr { get { return MioConv.ToStr(_SaldoCaixa); } }
        /// <summary>
        /// Set from inside the assembly and not stored in the row.
        /// </summary>
        internal void SetSaldoCaixa(decimal saldocaixa)
        {
            _SaldoCaixa = saldocaixa;
        }


        /// <summary>
        /// Divide a morada em morada, localidade e codigo postal.
        /// </summary>
        /// <returns></returns>
        private string[] GetItemsMorada()
        {
            // User addresses are split on CRLF only. Other addresses split on the platform
            // newline; a second part of exactly two words is read as postal code then locality and
            // swapped, e.g. "Rua A" plus "1234-567 Terra" becomes ["Rua A", "Terra", "1234-567"].
            // Other second-part shapes return only the first part.
            if (this.refUtilizador > 0)
            {
                return this.Morada.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            }
            else
            {
                string[] morada = this.Morada.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                if (morada.Length > 1)
                {
                    string[] localidade = morada[1].Split(' ');
                    List<string> itens = new List<string>();
                    itens.Add(morada[0]);
                    if (localidade.Length == 2)
                    {
                        itens.Add(localidade[1]);
                        itens.Add(localidade[0]);
                    }
                    return itens.ToArray();

                }
                return morada;
            }
        }

        public string GetMoradaOnly()
        {
            string[] items = GetItemsMorada();
            if (items.Length == 0) return "";
            return items[0];
        }

        public string GetLocalidadeOnly()
        {
            string[] items = GetItemsMorada();
            if (items.Length <= 1) return "";
            return items[1];
        }

        /// <summary>
        /// Devolve "" ou os 4 primeiros caracteres do codigo postal sem o '-'
        /// </summary>
        /// <returns></returns>
        public string GetCodigoPostalOnly()
        {
            // From the example above, "1234-567" gives "1234"; fewer than four characters before
            // the dash give "".
            string[] items = GetItemsMorada();
            if (items.Length > 2)
            {
                string[] c = items[2].Split('-');
                if (c.Length == 0 || c[0].Length < 4) return "";

                return c[0].Substring(0, 4);
            }
            else
                return "";
        }

        /// <summary>
        /// Devolve "" ou os 3 ultimos caracteres do codigo postal sem o '-'
        /// </summary>
        /// <returns></returns>
        public string GetCodigoPostalExtencaoOnly()
        {
            // From the example above, "1234-567" gives "567"; no dash or fewer than three
            // characters after it give "".
            string[] items = GetItemsMorada();
            if (items.Length > 2)
            {
                string[] c = items[2].Split('-');
                if (c.Length > 1)
                {
                    if (!string.IsNullOrEmpty(c[1])
                        && c[1].Length >= 3)
                        return c[1].Substring(0, 3);
                }
                else
                    return "";
                
            }
            
            return "";
        }
        



        public static Documento GetUltimodoDia(long postoid , DateTime dia)
        {
            DocumentoList list = new DocumentoList(Sige3AppBase.Database);
            // Asks for a single row for the posto and day; the two helpers differ only in the last
            // flag.
            list.SelectRowByPostoDia(postoid, dia.Date,1, true);
            if (list.Count == 0) return null;
            return list[0];
        }

        public static Documento GetPrimeirodoDia(long postoid, DateTime dia)
        {
            DocumentoList list = new DocumentoList(Sige3AppBase.Database);
            list.SelectRowByPostoDia(postoid, dia.Date, 1, false);
            if (list.Count == 0) return null;
            return list[0];
        }

        public ItblTerceiro GetTerceiroBase()
        {
            return Terceiro;
        }


        /// <summary>
        /// Obtem os planos e faz os documentos adicionais para anular os planos
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public InsertAndIntegrateResult ForcaAnulaEmUtilizador(ItblDocumento doc, ItblDocumentoLinhaList lista, Business.Terceiros.ItblTerceiro terceiro, ItblUtilizadorConta conta, string descricao)
        {
            // When doc reverses an invoice that came from a processing document, finds that
            // processing's lines for the products in lista, copies each line's quantity onto them,
            // groups them by their document and reverses each group. With
            // UsaAnulacaoEmContaUtilizador, each reversal and then doc itself get a transfer
            // through ForcaTerceiro; without it doc is returned as is.
            if (doc.refDocumentoExtorno > 0)
            {
                var procdoc = ProcessamentoDocumentoList.GetByFactura(doc.refDocumentoExtorno);
                if (procdoc != null)
                {
                    DocumentoLinhaList dlProc = DocumentoLinhaList.SelectAllByProcessamentoDocumento(procdoc);
                    if (dlProc.Count > 0)
                    {
                        DocumentoList dlist = new DocumentoList(Sige3AppBase.Database);
                        foreach (var lin in lista)
                        {
                            var linha = lin as DocumentoLinha;
                            // Lines without a product are ignored.
                            if (linha.refProduto == 0) continue;

                            var proline = dlProc.FindAll(p => p.refProduto == linha.refProduto);
                            if (proline.Count > 0)
                            {
                                foreach (var pl in proline)
                                {
                                    pl.Quant = linha.Quant;
                                    // Groups by document: the first line of a document gives it a
                                    // fresh line list, so only the matched lines are reversed.
                                    var ind = dlist.IndexOfID(pl.refDocumento);
                                    if (ind == -1)
                                    {
                                        dlist.Add(pl.Documento);

                                        dlist[dlist.Count - 1].InitLinhas();
                                        dlist[dlist.Count - 1].Linhas.Add(pl);
                                    }
                                    else
                                        dlist[ind].Linhas.Add(pl);
                                }
                            }
                        }
                        if (dlist.Count > 0)
                        {
                            foreach (var d in dlist)
                            {
                                Documento newd = null;
                                // Reversed without its own transaction and without the balance
                                // test; a missing result document aborts with a generic error.
                                d.Extornar(false, out newd, false);
                                if (newd == null)
                                    return InsertAndIntegrateResult.ErroInsercao();


                                if (MioApplication.SIGE.Sistema.Params.UsaAnulacaoEmContaUtilizador)
                                {
                                    // Transfers for these reversals use the processing document's
                                    // customer, not the given one.
                                    InsertAndIntegrateResult resallterminal = ForcaTerceiro(newd, newd.Linhas, d.Terceiro, conta, descricao);
                                    if (!resallterminal.IsOk())
                                        return resallterminal;
                                }                                
                            }
                        }
                    }
                }
            }


            if (!MioApplication.SIGE.Sistema.Params.UsaAnulacaoEmContaUtilizador) return InsertAndIntegrateResult.Ok(doc);


            return ForcaTerceiro(doc, lista, terceiro, conta, descricao);
        }

        /// <summary>
        /// Same lookup as ForcaAnulaEmUtilizador, but stops at the first product of lista found in
        /// the processing lines and changes nothing.
        /// </summary>
        public bool TemProcessamentoPercentagem(ItblDocumento doc, ItblDocumentoLinhaList lista)
        {
            if (doc.refDocumentoExtorno > 0)
            {
                var procdoc = ProcessamentoDocumentoList.GetByFactura(doc.refDocumentoExtorno);
                if (procdoc != null)
                {
                    DocumentoLinhaList dlProc = DocumentoLinhaList.SelectAllByProcessamentoDocumento(procdoc);
                    if (dlProc.Count > 0)
                    {
                        DocumentoList dlist = new DocumentoList(Sige3AppBase.Database);
                        foreach (var lin in lista)
                        {
                            var linha = lin as DocumentoLinha;
                            if (linha.refProduto == 0) continue;

                            var proline = dlProc.FindAll(p => p.refProduto == linha.refProduto);
                            if (proline.Count > 0)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="lista"></param>
        /// <param name="terceiro"></param>
        /// <param name="conta"></param>
        /// <param name="descricao"></param>
        /// <returns></returns>
        private InsertAndIntegrateResult ForcaUtilizador(Documento doc, DocumentoLinhaList lista, Business.Terceiros.Terceiro terceiro, ItblUtilizadorConta conta, string descricao)
        {
            Terceiro terceirobase = terceiro;
            Documento docT = new Documento(Sige3AppBase.Database);
            docT.GetBusiness().FillUtilizador(MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.Dotacao), MioApplicationBase.Now, conta);

            if (Licenca.Regiao == 3)
                docT.Linhas.AddTexto("Rectificação de " + Descricao);
            else
                docT.Linhas.AddTexto(MioResources.Referente_a + " " + descricao);
            docT.NIF = this.NIF;
            docT.Morada = this.Morada;
            docT.Nome = this.Nome;
            foreach (var lin in lista)
            {
                var linha = lin as DocumentoLinha;
                if (linha.Tipo != DocumentoLinhaTipos.Produto) continue;

                docT.Linhas.AddContabilidade(terceirobase.Conta, -linha.TotalComIva, "Transf " + linha.Descricao);
                docT.Linhas.AddContabilidade(conta.GetPlano() as Plano, linha.TotalComIva, "Transf " + linha.Descricao);
            }
            InsertAndIntegrateResult resallterminal = docT.InsertAndIntegrate(false);
            if (!resallterminal.IsOk())
            {
                MioApplicationBase.Log("ForcaAnulaEmUtilizador 5 " + resallterminal.GetErrorMessage());
                return resallterminal;
            }

            var d = doc;

            d.ReciboAdd(docT, -d.Total);
            return resallterminal;
        }

        /// <summary>
        /// Builds a Dotacao document for the customer that moves each product line's total with VAT
        /// from the customer's account to the given account, e.g. a line of 10 adds -10 and +10. It
        /// is inserted and posted without its own transaction, then linked to doc as a receipt of
        /// -Total.
        /// </summary>
        private InsertAndIntegrateResult ForcaTerceiro(ItblDocumento doc, ItblDocumentoLinhaList lista, Business.Terceiros.ItblTerceiro terceiro, ItblUtilizadorConta conta, string descricao)
        {
            Terceiro terceirobase = (terceiro as Terceiro);
            Documento docT = new Documento(Sige3AppBase.Database);
            docT.GetBusiness().FillTerceiro(MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.Dotacao), MioApplicationBase.Now, terceiro);

            // The heading text line uses this document's description for region 3 and the given
            // description otherwise.
            if (Licenca.Regiao == 3)
                docT.Linhas.AddTexto("Rectificação de " + Descricao);
            else
                docT.Linhas.AddTexto(MioResources.Referente_a + " " + descricao);
            docT.NIF = this.NIF;
            docT.Morada = this.Morada;
            docT.Nome = this.Nome;
            foreach (var lin in lista)
            {
                var linha = lin as DocumentoLinha;
                if (linha.Tipo != DocumentoLinhaTipos.Produto) continue;

                docT.Linhas.AddContabilidade(terceirobase.Conta, -linha.TotalComIva, "Transf " + linha.Descricao);
                docT.Linhas.AddContabilidade(conta.GetPlano() as Plano, linha.TotalComIva, "Transf " + linha.Descricao);
            }
            InsertAndIntegrateResult resallterminal = docT.InsertAndIntegrate(false);
            if (!resallterminal.IsOk())
            {
                MioApplicationBase.Log("ForcaAnulaEmUtilizador 5 " + resallterminal.GetErrorMessage());
                return resallterminal;
            }
 
            var d = doc as Documento;

            d.ReciboAdd(docT, -d.Total);
            return resallterminal;
        }

        public string ObservacoesExtornoTemp { get; set; }

        /// <summary>
        /// Usado em multiplos extornos em fornecedores
        /// Quantidade extornada e de estornos anteriores.
        /// </summary>
        /// <param name="linha"></param>
        /// <returns></returns>
        internal double GetQuantEstornada(DocumentoLinha linha)
        {
            // Walks reversals recursively: each reversal adds its own nested amount, then
            // subtracts its quantity for the product when it is not a reversal type and adds it
            // when it is. Example: two credit-note reversals of 1 unit each with nothing nested
            // give 2.
            double tot = 0;
            foreach (var est in this.Estornos)
            {
                tot += est.GetQuantEstornada(linha);
                if(!est.IsTipoExtorno())
                    tot -= est.Linhas.GetQtdByProduto(linha);
                else
                    tot += est.Linhas.GetQtdByProduto(linha);
            }
            return tot;
        }

        /// <summary>
        /// Same walk with totals; e.g. a credit note of 30 adds 30 and a reversal of a non-reversal
        /// type with total 10 subtracts 10, leaving 20.
        /// </summary>
        public decimal GetTotalEstornado()
        {
            decimal tot = 0;
            foreach (var est in this.Estornos)
            {
                tot += est.GetTotalEstornado();
                if (!est.IsTipoExtorno())
                    tot -= est.Total;
                else
                    tot += est.Total;
            }
            return tot;
        }

        public long EntidadeID { get; set; }

        /// <summary>
        /// Valor minimo associado ao recibo de compensacao.
        /// </summary>
        public Documento ValeEmitido { get; set; }

        public Documento DocumentoMulta { get; set; }

        private int? _diasJurosMora = null;
        public int DiasJurosMora
        {
            get
            {
                if (this._diasJurosMora != null) return (int)this._diasJurosMora;

                // Whole days from the due date to now, truncated and cached; e.g. 10.6 days gives
                // 10, and a future due date gives a negative count. Assigning a value overrides
                // it.
                this._diasJurosMora = (int)(Sige3AppBase.Now - this.DataVencimento.Date).TotalDays;
                return (int)this._diasJurosMora;
            }
            set
            {
                this._diasJurosMora = value;
            }
        }

        public Caucao Caucao { get; set; }

        /// <summary>
        /// Soma o valor das linhas de retenção
        /// </summary>
        /// <returns></returns>
        public decimal ValorRetido()
        {
            decimal soma = 0;
            // Only receipts carry retention; sums PrecoUnitario of RetencaoIRS lines.
            if (TipoDocumentoTipo != TiposDocumento.Recibo)
                return 0;

            this.Linhas.FindAll(p => p.Tipo == DocumentoLinhaTipos.RetencaoIRS).ForEach(p => soma += p.PrecoUnitario);

            return soma;
        }

        public string DescricaoRetido()
        {
            if (TipoDocumentoTipo != TiposDocumento.Recibo)
                return "";
            // The first retention line's description is used.
            var lin = this.Linhas.FindAll(p => p.Tipo == DocumentoLinhaTipos.RetencaoIRS);
            if (lin.Count == 0) return "";
            return lin[0].Descricao;
        }

        /// <summary>
        /// Joins key:value fields with "*": the entity school's NIF, this document's NIF, fixed
        /// "PT" fields, the GetTipo code, "A" or "N" from Anulado, the date as yyyyMMdd, the
        /// printed number, validation code (or "0") and number, VAT total and total with a dot and
        /// two decimals, four hash characters and a final field chosen by IsValnotra.
        /// </summary>
        public string QRCodeString()
        {
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.CurrencySymbol = "";
            nfi.NumberDecimalSeparator = ".";
            string qrCode = "";
            qrCode += "A:" + Business.Config.Escola.Get(this.Entidade).NIF;
            qrCode += "*B:" + this.NIF;
            qrCode += "*C:PT";
            qrCode += "*D:" + this.GetTipo();
            qrCode += "*E:" + (Anulado ? "A" : "N");
            qrCode += "*F:" + Data.ToString("yyyyMMdd");
            qrCode += "*G:" + this.InvoiceNoToPrint;
            qrCode += "*H:" + (String.IsNullOrEmpty(this.Serie.CodigoValidacao) ? "0" : Serie.CodigoValidacao) + "-" + Num;
            qrCode += "*I1:PT";
            qrCode += "*N:" + Totais.TotalIva.ToString("0.00", nfi);
            qrCode += "*O:" + Total.ToString("0.00", nfi);
            // Characters at positions 0, 10, 20 and 30 of the hash, so it needs at least 31
            // characters.
            qrCode += "*Q:" + Hash[0] + Hash[10] + Hash[20] + Hash[30];
            qrCode += "*R:" + (Sige3AppBase.Instance.IsValnotra ? "1511" : "963");

            return qrCode;
        }

        /// <summary>
        /// Gets te error of the firte line with error.
        /// </summary>
        private void GetErroLinnha()
        {
            // Only the first line with an error counts; a missing VAT reason maps to its own code,
            // and anything else, including finding no failing line, maps to Normal_ProdutoNull.
            DocumentoLinha.Errors er = DocumentoLinha.Errors.none;
            foreach (var ln in Linhas)
            {
                if (ln.NoError) continue;
                er = ln.Error;
                break;
            }
            switch (er)
            {
                case DocumentoLinha.Errors.MotivoCodigoIvaNull:
                    Error = Errors.MotivoCodigoIvaNull;
                    break;
                default:
                    Error = Errors.Normal_ProdutoNull;
                    break;
            }
        }

        /// <summary>
        /// none means valid; NoError tests for it and ErrorMsg gives the text of each other member.
        /// </summary>
        public enum Errors
        {
            none,
            DocumentoIntegrado,
            FacturacaoParaTras,
            QuntidadesNegativas,
            ReciboComDataInferiorAFactura,
            SerieNull,
            TipoDocumentoNull,
            DescontoMaiorDoQueTotal,
            SerieInvalida,
            SerieFacturaNaoSimplificadaNaoConfigurada,
            SerieDeDocumentoInternoNaoConfigurada,
            ValorTotalMaiorDoQuePermitido,
            SemLinhasValidas,
            ErroTicket,
            PreencherObservacoes,
            MotivoCodigoIvaNull,
            VendaRefeicaoExclusivo,
            EntidadeErrada,
            SAFTEmitido,
            ATCUDInvalido,
            Normal_ProdutoNull,
        }
    }
}
