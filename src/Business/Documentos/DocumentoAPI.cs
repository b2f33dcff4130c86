/*
 * Stores payment requests sent to external providers (MB WAY, SIBS references), each tied to a
 * document, user or public client. A request carries an amount in cents and a status code. The two
 * InsertMovimento methods create a request in its initial state "001". EstadoStr later turns the
 * stored status into readable text, using a fixed three-digit code table for all providers except
 * the SPG ones. Documento and Nome lazily load the linked document and user, caching them in
 * fields they share.
 */
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace QuabeLor.Business.Documentos
{
    public class DocumentoAPI : tblDocumentoAPI
    {
        /// <summary>
        /// Cache shared by the Documento and Nome properties; whichever runs first loads it for the
        /// other.
        /// </summary>
        Documento documento = null;
        Utilizador utilizador = null;
        Errors Error = Errors.none;
        /// <summary>
        /// New records default to the MBWway provider unless a caller overwrites Provider.
        /// </summary>
        public DocumentoAPI(Sige3Database db) : base(db) {
            Provider = Enums.TipoPaymentProvider.MBWway;
        }
        public static DocumentoAPI GetByID(long id)
        {
            var r = new DocumentoAPI(Sige3AppBase.Database);
            return r.Select(id) ? r : null;
        }
        public override string ErrorMsg() { return ErrorMsg(Error); }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    return "";
            }
        }
        public enum Errors
        {
            none
        }

        public string Documento {
            get
            {
                if (documento != null)
                    return documento.Descricao;
                // A refDocumento of 0 skips the lookup and yields "".
                if (this.refDocumento != 0)
                    documento = Business.Documentos.Documento.GetByID(Sige3AppBase.Database, refDocumento);
                return documento == null ? "" : documento.Descricao;
            } 
        }
        public string Nome
        {
            get
            {
                if (utilizador != null)
                    return utilizador.NomeCompleto;
                // The user wins whenever refUtilizador is set. Example: refUtilizador=5 with no
                // such user returns the document name only if Documento was read earlier and
                // cached it, otherwise "".
                if (refUtilizador != 0)
                    utilizador = Utilizador.GetByID(refUtilizador);
                else
                if (documento != null)
                    return documento.Nome;
                else
                if (refDocumento != 0)
                    documento = Business.Documentos.Documento.GetByID(Sige3AppBase.Database, refDocumento);

                if (utilizador != null)
                    return utilizador.NomeCompleto;
                return documento != null ? documento.Nome : "";

            }
        }

        public string EstadoStr
        {
            get
            {
                // SPG providers keep their status as free text, so it is returned unchanged.
                if (Provider == Enums.TipoPaymentProvider.SPG_MBWAY || Provider == Enums.TipoPaymentProvider.SPG_REFERENCE)
                    return Estado;
                // Other providers use three-digit codes; "001" is the value both insert methods
                // write, and any unlisted code falls to the default message.
                switch (this.Estado)
                {
                    case "000":
                        return MioResources.PedidoEnviadoComSucesso;
                    case "001":
                        return MioResources.PedidoEnviadoComSucesso;
                    case "010":
                        return MioResources.AliasRegeitadoNaAplicacao;
                    case "020":
                        return MioResources.OperacaoFinanceiraRecusadaNaAplicacao;
                    case "100":
                        return MioResources.ErroInternoDoServico;
                    case "101":
                        return MioResources.TimeoudeExecucao;
                    case "102":
                        return MioResources.ErroNaValidacaoDoConteudoDaMensagem;
                    case "103":
                        return MioResources.POSInvalido;
                    case "104":
                        return MioResources.OperacaoRecusadaProblemaComOServicoDoUtilizador;
                    case "110":
                        return MioResources.TipoDeAliasNaoAutorizadoParaoComerciante;
                    case "111":
                        return MioResources.FormatoAliasInvalido;
                    case "112":
                        return MioResources.AliasDuplicado;
                    case "113":
                        return MioResources.AliasDesconhecido;
                    case "120":
                        return MioResources.IdentificacaoDeOperacaoFinanceiraDuplicada;
                    case "121":
                        return MioResources.TipoDeOperacaoFinanceiraInvalida;
                    case "122":
                        return MioResources.OperacaoRecusada;
                    case "123":
                        return MioResources.OperacaoFinanceiraNaoEncontrada;
                    case "124":
                        return MioResources.ImpossivelAssociarAlias;
                    case "125":
                        return MioResources.OperacaoFinanceiraRecusada;
                    case "200":
                        return MioResources.MovimentoCancelado;
                    case "300":
                        return MioResources.MovimentoAprovado;
                    case "002":
                        return $"Operação financeira autorizada pelo cliente";
                    case "003":
                        return $"Operação financeira com processo de autorização executado junto do Emissor";
                    case "004":
                        return $"Operação executada com sucesso";
                    case "005":
                        return $"Operação financeira cancelada pelo utilizador";
                    case "006":
                        return $"Operação financeira rejeitada pela SIBS FPS";
                    case "007":
                        return $"Operação financeira anulada pelo Comerciante";
                    case "008":
                        return $"timeout técnico na execução da operação";
                    case "009":
                        return $"Operação financeira expirada";
                    default:
                        return $"Código de operação desconhecido";
                }
            }
        }

        public string ValorToString
        {
            get
            {
                // Valor is held in cents: 1250 gives 12.50 and 50 gives .50 (no leading zero),
                // using the current culture's decimal separator.
                return string.Format("{0:.00}", Valor / (decimal)100);
            }
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }
        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        /// <summary>
        /// Exposes the stored integer column as the enum; values outside the enum pass through the
        /// cast unchecked.
        /// </summary>
        public TiposDocumentoMBWay Tipo
        {
            get
            {
                return (TiposDocumentoMBWay)base.Tipo;
            }
            set
            {
                base.Tipo = (int)value;
            }
        }
        public QuabeLor.Enums.TipoPaymentProvider Provider
        {
            get
            {
                return (QuabeLor.Enums.TipoPaymentProvider)base.Provider;
            }
            set
            {
                base.Provider = (int)value;
            }
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new DocumentoAPIList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        /// <summary>
        /// Loads every row and returns the first, or null when the table is empty.
        /// </summary>
        public static DocumentoAPI Get()
        {
            return DocumentoAPIList.GetAll().FirstOrDefault();
        }

        /// <summary>
        /// Returns the first request with this transaction id, or null.
        /// </summary>
        public static DocumentoAPI DocumentoMovimento(string transactionid)
        {
            var l = new DocumentoAPIList(Sige3AppBase.Database);
            l.SelectRowByTranscacaoID(transactionid);
            return l.FirstOrDefault();
        }
        /// <summary>
        /// Writes a new request in state "001" via UpdateOrInsert and returns its result;
        /// isTerceiro links it to the configured public client, otherwise refTerceiro is 0.
        /// </summary>
        public static long InsertMovimento(string transactionid, long docid, DateTime data, string telemovel, string identificador, long userid, int valor , TiposDocumentoMBWay tipo, Enums.TipoPaymentProvider provider = Enums.TipoPaymentProvider.MBWway, bool isTerceiro = false, string chanel="", string dataSIBS="")
        {
            DateTime sibsdata;
            // An empty or unparseable SIBS date (the default "") is stored as 1 Jan 1800 instead
            // of failing.
            if (!DateTime.TryParse(dataSIBS, out sibsdata))
                sibsdata = new DateTime(1800, 1, 1);
            Terceiro terceiro = null;
            if(isTerceiro)
                terceiro = MioApplication.SIGE.Params.ClientePublico;
            var l = new DocumentoAPI(Sige3AppBase.Database);
            l.refUtilizador = userid;
            l.refTerceiro = terceiro != null ? terceiro.ID : 0;
            l.Telemovel = telemovel;
            l.DataEstado = Sige3AppBase.Now;
            l.Identificador = identificador;
            l.Data = data;
            l.refDocumento = docid;
            l.TransactionID = transactionid;
            l.Estado = "001";
            l.Valor = valor;
            l.Tipo = tipo;
            l.Provider = provider;
            l.Chanel = chanel;
            l.DataSIBS = sibsdata;
            return l.UpdateOrInsert();
        }
        /// <summary>
        /// Like InsertMovimento but fixed to a top-up (Carregamento) through SIBS_CGD, storing
        /// entity and reference and no channel; EstadoStr reads its status through the code table.
        /// </summary>
        public static long InsertMovimentoSIBS(string transactionid, long docid, DateTime data, string telemovel, string identificador, long userid, int valor , string entidade, string referencia, bool isTerceiro = false, string dataSIBS = "")
        {
            DateTime sibsdata;
            if (!DateTime.TryParse(dataSIBS, out sibsdata))
                sibsdata = new DateTime(1800, 1, 1);
            Terceiro terceiro = null;
            if (isTerceiro)
                terceiro = MioApplication.SIGE.Params.ClientePublico;
            var l = new DocumentoAPI(Sige3AppBase.Database);
            l.refUtilizador = userid;
            l.refTerceiro = terceiro != null ? terceiro.ID : 0;
            l.Telemovel = telemovel;
            l.DataEstado = Sige3AppBase.Now;
            l.Identificador = identificador;
            l.Data = data;
            l.refDocumento = docid;
            l.TransactionID = transactionid;
            l.Estado = "001";
            l.Valor = valor;
            l.Tipo = TiposDocumentoMBWay.Carregamento;
            l.Entidade = entidade;
            l.Referencia = referencia;
            l.Provider = Enums.TipoPaymentProvider.SIBS_CGD;
            l.DataSIBS = sibsdata;
            return l.UpdateOrInsert();
        }

    }


}
