/*
 * Stores and manages Multibanco payment references tied to documents. CriaReferencias is the main
 * entry point. Inside a database transaction it works out the amount still owed, can offset that
 * amount against the customer's other open FT and VD documents, and then calls RegistarFactura
 * once or twice. RegistarFactura asks the configured payment platform for an entity and a
 * reference, then saves a DocumentoMultibanco row in state Emitido. RegistaPagamento later moves
 * an Emitido row to Recebido, and the GetBy helpers find rows by entity and reference, by
 * transaction id or by document.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using QuabeLor.Applications;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// One stored reference row, linked to its document through refDocumento, with a lazily loaded
    /// Documento on top.
    /// </summary>
    public class DocumentoMultibanco : tblDocumentoMultibanco
    {
        /// <summary>
        /// Cache for the Documento property; the refDocumento setter clears it.
        /// </summary>
        private Documento _documento;

        /// <summary>
        /// Errors has only the none member, so NoError is always true and every validation passes.
        /// </summary>
        Errors Error;

        public DocumentoMultibanco(Sige3Database db) : base(db) { }

        /// <summary>
        /// The object is returned even when Select finds no row, because the result of Select is
        /// not checked.
        /// </summary>
        public static DocumentoMultibanco GetByID(long id)
        {
            DocumentoMultibanco o = new DocumentoMultibanco(Sige3AppBase.Database);
            o.Select(id);
            return o;
        }

        #region Properties

        public Documento Documento { get { return GetDocumento(); } set { SetDocumento(value); } }

        /// <summary>
        /// Loads the document on first use, deleted documents included. If the select fails, the
        /// cache is reset to null, so the next call queries again instead of caching a miss.
        /// </summary>
        internal Documento GetDocumento()
        {
            if (_documento != null) return _documento;

            _documento = new Documento(Database);

            if (!_documento.SelectIncludingDeleteds(refDocumento)) _documento = null;

            return _documento;
        }

        /// <summary>
        /// The order matters: assigning refDocumento goes through the override, which clears
        /// _documento, so the cache must be set afterwards or it would be wiped.
        /// </summary>
        internal void SetDocumento(Documento value)
        {
            if (value == null) refDocumento = 0; else refDocumento = value.DocumentoID;

            _documento = value;
        }

        /// <summary>
        /// Sets only the cache and leaves refDocumento untouched, so Documento can return an object
        /// whose id differs from refDocumento until refDocumento is next assigned.
        /// </summary>
        public void ForceDocumento(Documento doc)
        {
            _documento = doc;
        }

        /// <summary>
        /// Clearing the cache here makes the next Documento read load the document for the new id.
        /// </summary>
        public override long refDocumento
        {
            get
            {
                return base.refDocumento;
            }
            set
            {
                base.refDocumento = value;

                _documento = null;
            }
        }

        /// <summary>
        /// Typed view of the integer Estado column; EstadoAsInt below gives the raw value.
        /// </summary>
        public MultibancoEstados Estado
        {
            get
            {
                return (MultibancoEstados)base.Estado;
            }
            set
            {
                base.Estado = (int)value;
            }
        }

        public int EstadoAsInt
        {
            get
            {
                return base.Estado;
            }
            set
            {
                base.Estado = value;
            }
        }

        #endregion

        #region Validations

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Every Errors value falls through to the empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.none: break;
            }

            return "";
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        /// <summary>
        /// Resets Error and returns true; CanDelete does the same.
        /// </summary>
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

        public enum Errors
        {
            none,
        }

        #endregion

        public override IDBEntityListBase GetListInstance()
        {
            return new DocumentoMultibancoList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        /// <summary>
        /// Returns an empty list on every failure path and also when nothing is left to pay.
        /// Otherwise it returns one Result, or two when a separate reference for the whole debt is
        /// registered. Every return commits or rolls back the transaction started here.
        /// </summary>
        public static List<QuabeLor.Result> CriaReferencias(Documento doc)
        {
            List<QuabeLor.Result> res = new List<Result>();

            try
            {
                Sige3AppBase.Database.StartTransactionIfStartedByMe(true);

                // Running amount to be covered by the reference; the offset loop below changes it.
                decimal valPorPagar = doc.GetPorPagar();

                // Offsetting runs only when both parameters are off and the document has a
                // Terceiro; otherwise the amount goes straight to RegistarFactura.
                if (!MioApplication.SIGE.Params.Multibanco.MBGeraReferenciaFacturaSemSaldo && !MioApplication.SIGE.Params.Documento.ImprimeDividaCliente && doc.Terceiro != null)
                {
                    DocumentoList fats = new DocumentoList(Sige3AppBase.Database);
                    fats.SelectAbertosByTerceiroExcludingExtornos(doc.Terceiro);
                    // Only FT and VD documents take part, in the order SortByData leaves them.
                    fats.RemoveAll(p => p.TipoDocumentoTipo != TiposDocumento.FT && p.TipoDocumentoTipo != TiposDocumento.VD);
                    fats.SortByData();

                    // With this parameter set, only documents of the same utilizador are
                    // considered.
                    if (MioApplication.SIGE.Facturacao.Params.EmitirAvencaParaOUtilizador) fats.RemoveAll(p => p.refUtilizador != doc.refUtilizador);

                    foreach (Documento d in fats)
                    {
                        if (valPorPagar == 0)
                            break;

                        // This can only happen on the first pass, because each later value is
                        // either zero, which breaks the loop, or the positive sum from the else
                        // branch. A negative starting amount aborts everything.
                        if (valPorPagar < 0)
                        {
                            Sige3AppBase.Database.RollbackIfStartedByMe(true);
                            MioApplicationBase.Log("Valor a pagar inferior a 0.", System.Diagnostics.EventLogEntryType.Error);

                            return new List<Result>();
                        }

                        // When this parameter is set, one receipt document is inserted per open
                        // document. Otherwise only the running amount is adjusted, with the same
                        // arithmetic.
                        if (MioApplication.SIGE.Params.Multibanco.MBLiquidarSaldoReferencia)
                        {
                            TipoDocumentoSerie tds = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.RECIBO);

                            Documento recibo = new Documento(Sige3AppBase.Database);
                            recibo.FillTerceiro(tds, Sige3AppBase.Now, doc.Terceiro);
                            recibo.refUtilizador = doc.refUtilizador;

                            // With EmitirAvencaParaOUtilizador, the receipt takes the utilizador's
                            // NIF and name. With UmDocumentoPorDependente, it only takes the
                            // utilizador id.
                            if (doc.Utilizador != null && MioApplication.SIGE.Facturacao.Params.EmitirAvencaParaOUtilizador)
                            {
                                recibo.NIF = doc.Utilizador.NContribuinte;
                                recibo.Nome = doc.Utilizador.Nome;
                                recibo.refUtilizador = doc.Utilizador.ID;
                            }
                            else if (doc.Utilizador != null && MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente)
                            {
                                recibo.refUtilizador = doc.Utilizador.ID;
                            }

                            decimal val = d.ValorFaltaExcludingExtorno;

                            if (valPorPagar + val <= 0)
                            {
                                recibo.Linhas.AddRecibo(doc, valPorPagar);
                                recibo.Linhas.AddRecibo(d, -valPorPagar);

                                valPorPagar -= valPorPagar;
                            }
                            else
                            {
                                recibo.Linhas.AddRecibo(doc, -val);
                                recibo.Linhas.AddRecibo(d, val);

                                valPorPagar += val;
                            }

                            // A failed insert rolls back the whole transaction, including receipts
                            // inserted in earlier passes.
                            var ret = recibo.InsertAndIntegrate(false);

                            if (!ret.IsOk())
                            {
                                Sige3AppBase.Database.RollbackIfStartedByMe(true);
                                MioApplicationBase.Log("Erro ao inserir documento: " + ret.GetErrorMessage(), System.Diagnostics.EventLogEntryType.Error);

                                return new List<Result>();
                            }
                        }
                        else
                        {
                            decimal val = d.ValorFaltaExcludingExtorno;

                            if (valPorPagar + val <= 0) valPorPagar -= valPorPagar;
                            else valPorPagar += val;
                        }
                    }
                }

                // Criação de nova referência
                if (valPorPagar == 0)
                {
                    // Any receipts already inserted are committed, and the still empty list is
                    // returned, so callers see the same result as on failure.
                    Sige3AppBase.Database.CommitIfStartedByMe(true);
                    MioApplicationBase.Log("Valor a pagar igual 0.", System.Diagnostics.EventLogEntryType.Error);

                    return res;
                }

                // The amount is rounded to 2 decimals and the document's due date is used as the
                // validity.
                var resmb = RegistarFactura(doc, MioConv.Arredondamento(valPorPagar, 2), doc.DataVencimento);

                if (resmb.NotOk)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    MioApplicationBase.Log("Erro ao registar referência: " + resmb.Message, System.Diagnostics.EventLogEntryType.Error);

                    return new List<Result>();
                }

                res.Add(resmb);

                decimal valDebito = default(decimal);
                // For an unsaved or non-annulled document, the debt is the customer's balance plus
                // this document's pending amount, e.g. 100 + 40 = 140. For an annulled one it is
                // the balance alone, or the pending amount when there is no Terceiro.
                if (doc.ID == 0 || doc.Status != DocumentoStatus.Anulado)
                {
                    valDebito = (doc.Terceiro != null ? doc.Terceiro.GetSaldo() : 0) + doc.GetPorPagar();
                }
                else
                {
                    valDebito = (doc.Terceiro != null ? doc.Terceiro.GetSaldo() : doc.GetPorPagar());
                }
                // A second reference for the whole debt is added only when it is positive and
                // differs from the document total. With ImprimeDividaCliente on, the offset loop
                // above was skipped.
                if (MioApplication.SIGE.Params.Documento.ImprimeDividaCliente && doc.Terceiro != null && valDebito > 0 && valDebito != doc.Total)
                {
                    var resmb2 = RegistarFactura(doc, MioConv.Arredondamento(valDebito, 2), doc.DataVencimento);

                    if (resmb2.NotOk)
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(true);
                        MioApplicationBase.Log("Erro ao registar referência dívida: " + resmb2.Message, System.Diagnostics.EventLogEntryType.Error);

                        return new List<Result>();
                    }

                    res.Add(resmb2);
                }

                Sige3AppBase.Database.CommitIfStartedByMe(true);

                return res;
            }
            catch (Exception e)
            {
                // Any exception rolls back and returns an empty list.
                Sige3AppBase.Database.RollbackIfStartedByMe(true);
                MioApplicationBase.Log("Erro ao criar referência: " + e.Message, System.Diagnostics.EventLogEntryType.Error);

                return new List<Result>();
            }
        }

        /// <summary>
        /// Validity becomes the end of the chosen day (date plus 1439 minutes, i.e. 23:59). A day
        /// of today or earlier is rejected. Each platform branch fills Entidade and Referencia, and
        /// the common fields are then set and saved.
        /// </summary>
        public static Result RegistarFactura(Documento doc, decimal valor, DateTime? validade = null)
        {
            DateTime d = (validade ?? doc.DataVencimento).Date.AddMinutes(1439);

            if (d.Date <= Sige3AppBase.Now.Date) return Result.Error("Validade de pagamento inválida");

            DocumentoMultibanco dm = new DocumentoMultibanco(Sige3AppBase.Database);

            switch (MioApplication.Params.PlataformaPagamentos)
            {
                // The phone comes from the Terceiro, else from the utilizador, else it stays
                // empty.
                case PlataformaMB.PlataformaPagamentosTipos.ProxyPay:

                    String telemovel = "";
                    if (doc.Terceiro != null) telemovel = doc.Terceiro.Telefone;
                    else if (doc.Utilizador != null) telemovel = doc.Utilizador.Telemovel;

                    var resProxyPay = ProxyPay.ProxyPayAPI.RegistarPagamento(doc.Nome, doc.Morada, "", "", telemovel, "", doc.DocumentoID.ToString(), valor, d, doc.InvoiceNo);
                    if (!resProxyPay.Ok) return resProxyPay;
                    ProxyPay.ProxyReferenceResponse pr = (ProxyPay.ProxyReferenceResponse)resProxyPay.Dados;
                    
                    // The D5 format pads the entity to five digits, e.g. 123 gives "00123".
                    dm.Entidade = pr.reference.entity_id.ToString("D5");
                    dm.Referencia = pr.reference.number;
                    
                    break;

                case PlataformaMB.PlataformaPagamentosTipos.SIBS:


                    // valor is in euros, not in cents.
                    var brand = new CGD_GateWay.CGD_Brand(valor, null, false);



                    var sibsreturn = brand.createMbRequest(false, d);

                    if (sibsreturn.NotOk)
                        return sibsreturn;

                    // A null response and a non-success code both end with an error Result, and no
                    // row is saved.
                    var result = APICarregamentoService.SIBSGateway.SIBS_Gateway.Request(brand);

                    if (result == null)
                    {
                        MioApplicationBase.Log("Erro Request SIBS GATEWAY", System.Diagnostics.EventLogEntryType.Error);
                        return Result.Error("Erro Request SIBS GATEWAY");
                    }

                    if (!APICarregamentoService.SIBSGateway.SIBS_Gateway.isSuccess(result.result.Code))
                    {
                        MioApplicationBase.Log("Código inválido: " + result.result.Description, System.Diagnostics.EventLogEntryType.Warning);
                        return Result.Error(result.result.Description);
                    }

                    // Storing the transaction id lets GetByTransactionId find this row later.
                    dm.TransactionId = result.merchantTransactionId;

                    dm.Entidade = result.resultDetails.ptmntEntty;
                    dm.Referencia = result.resultDetails.pmtRef;
                    break;
                case PlataformaMB.PlataformaPagamentosTipos.PTPay:

                    var meowallet = new global::Business.MeoWallet.WalletClient(MioApplication.Params.WalletBaseUrl, MioApplication.Params.WalletApiKey);
                    // The document id is passed as the request's identifier, and the currency is
                    // EUR.
                    var resPtPay = meowallet.StartReferenceRequest(valor, doc.DocumentoID.ToString(), d, null, null, global::Business.MeoWallet.ISO4217CurrencyCodes.EUR);
                    
                    dm.Entidade = resPtPay.Value.Multibanco.Entity;
                    dm.Referencia = resPtPay.Value.Multibanco.Ref;
                    break;
                case PlataformaMB.PlataformaPagamentosTipos.IfThen:

                    // The row is inserted before the reference exists, so its id can serve as the
                    // number inside the reference.
                    long insertid = dm.InsertRow();

                    // On a multi-database setup the last two digits of the id are dropped, e.g.
                    // 12345 becomes 123.
                    if ((bool)Sige3AppBase.Database.PropertiesProvider.BDIsMulti() && insertid.ToString().Length > 2)
                        insertid = int.Parse(insertid.ToString().Substring(0, insertid.ToString().Length - 2));

                    int val;
                    // When the customer code is to be used, it must be present and parse as an
                    // int.
                    if (MioApplication.SIGE.Params.Multibanco.IFThenReferenciaUsaCodigoCliente && (doc.Terceiro == null || !int.TryParse(doc.Terceiro.Codigo, out val)))
                    {
                        return Result.Error("Código de Cliente inválido.");
                    }

                    string refpag = ifmb.Ifmb.GetPaymentRef(MioApplication.Params.IFThenEntidade, MioApplication.Params.IFThenSubEntidade,
                        MioApplication.SIGE.Params.Multibanco.IFThenReferenciaUsaCodigoCliente ? int.Parse(doc.Terceiro.Codigo) : (int)insertid,
                        valor.ToString("0.00"));

                    dm.Entidade = MioApplication.Params.IFThenEntidade;
                    // Spaces are removed from the generated reference before it is stored.
                    dm.Referencia = refpag.Trim().Replace(" ", "");
                    break;
                case PlataformaMB.PlataformaPagamentosTipos.Multibanco:
                // Multibanco and any unlisted platform value both go through
                // PlataformaCarregamento.
                default:

                    var router = PlataformaMB.PlataformaCarregamento.RegistarPagamento(doc.Nome, doc.Morada, "", "", doc.NIF, "", doc.DocumentoID.ToString(), valor, d);

                    if (!router.Ok) return Result.Error(router.Message);

                    PlataformaMB.PedidoReferenciaResponse re = (PlataformaMB.PedidoReferenciaResponse)router.Dados;

                    dm.Entidade = re.Entidade;
                    dm.Referencia = re.Referencia;
                    break;
            }

            // These fields are set for every platform; each new reference starts in state Emitido.
            dm.refDocumento = doc.DocumentoID;
            dm.DataValidade = d;
            dm.DataEmissao = Sige3AppBase.Now;
            dm.Valor = valor;
            dm.Estado = MultibancoEstados.Emitido;

            // Because ErrorMsg always returns an empty string, a failed save yields an error
            // Result with an empty message.
            return dm.UpdateOrInsert() > 0 ? Result.NewOk(dm) : Result.Error(dm.ErrorMsg());
        }

        /// <summary>
        /// Marks one Emitido reference of the document as Recebido, taking the first one in the
        /// reversed DataEmissao order. If the document has no reference, or none is still Emitido,
        /// it returns true without writing.
        /// </summary>
        public static bool RegistaPagamento(Documento doc)
        {
            DocumentoMultibancoList lmb = new DocumentoMultibancoList(Sige3AppBase.Database);
            lmb.SelectRowByDocumento(doc.DocumentoID);

            lmb.Sort("DataEmissao");

            lmb.Reverse();

            if (lmb.Count == 0)
                return true;

            lmb.RemoveAll(p => p.Estado != MultibancoEstados.Emitido);

            if (lmb.Count == 0)
                return true;

            lmb[0].Estado = MultibancoEstados.Recebido;

            return lmb[0].Update();
        }

        /// <summary>
        /// Keeps only rows whose Valor equals the amount. A single match is returned whatever its
        /// state. Otherwise the first Emitido match is returned, or null.
        /// </summary>
        public static DocumentoMultibanco GetByEntidadeReferencia(string entidade, string referencia, decimal montante)
        { 
            DocumentoMultibancoList lmb = new DocumentoMultibancoList(Sige3AppBase.Database);
            lmb.SelectRowByEntidadeReferencia(entidade, referencia);

            lmb.RemoveAll(p => p.Valor != montante);

            if (lmb.Count == 1)
                return lmb[0];

            return lmb.Find(o => o.Estado == MultibancoEstados.Emitido);
        }

        /// <summary>
        /// Returns the first row with this transaction id, or null.
        /// </summary>
        public static DocumentoMultibanco GetByTransactionId(string transactionId)
        {
            DocumentoMultibancoList lmb = new DocumentoMultibancoList(Sige3AppBase.Database);
            lmb.SelectRowByTransactionId(transactionId);

            return lmb.FirstOrDefault();
        }

        /// <summary>
        /// Returns the document's first reference row, or null.
        /// </summary>
        public static DocumentoMultibanco GetByDocumento(Documento doc)
        {
            DocumentoMultibancoList lmb = new DocumentoMultibancoList(Sige3AppBase.Database);
            lmb.SelectRowByDocumento(doc.ID);

            return lmb.FirstOrDefault();
        }

    }
}
