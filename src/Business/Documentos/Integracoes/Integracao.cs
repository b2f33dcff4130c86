/*
 * Validates, posts and reverses one business document by dispatching on its document type to
 * per-type static handlers. Each public entry point wraps an internal method in a transaction and
 * turns exceptions into error results. The internal posting methods first create a fresh Contas
 * accumulator and run CanIntegrar, then call the handler. Handlers receive this instance and add
 * account entries through AddCC or AddCCDescricao. On success the entries are saved and the
 * document moves from Parcial to Integrado. Reversal runs CanDesintegrar, calls the type's
 * reversal handler, and moves an Integrado document back to Parcial, so the two status values gate
 * each direction.
 */
namespace QuabeLor.Business.Documentos.Integracoes {
    using QuabeLor.Business.Licences;
    using QuabeLor.Business.Planos;
    using QuabeLor.Sige3.Business;
    using QuabeLor.Types.Enums2;
    using System;

    /// <summary>
    /// One instance is bound to a document and, optionally, the document it derives from. The
    /// contas field is replaced by each posting call, so entries left from an earlier call on the
    /// same instance are discarded.
    /// </summary>
    public class Integracao {
        /// <summary>
        /// Shared accumulator that the handlers fill through AddCC during a posting. It is null
        /// until a posting method assigns it, so the AddCC helpers can only be used inside a
        /// posting.
        /// </summary>
        internal Contas contas;
        private Documento doc;
        /// <summary>
        /// Source document for returns, reversals and credit notes. It stays null with the
        /// one-argument constructor. In that case ValidaComDocOrigem passes and the handlers that
        /// take a source receive null.
        /// </summary>
        private Documento docorigem;

        /// <summary>
        /// No source document, so no cap against a source is applied during CanIntegrar.
        /// </summary>
        public Integracao(Documento doc) {
            this.doc = doc;
        }

        /// <summary>
        /// With a source, CanIntegrar also checks that this document does not exceed the source in
        /// total, product quantities or line values.
        /// </summary>
        public Integracao(Documento doc, Documento docorigem) {
            this.doc = doc;
            this.docorigem = docorigem;
        }

        /// <summary>
        /// Uses so_validar false, so an unsaved document (DocumentoID 0) is refused with
        /// Documento_NaoGravado.
        /// </summary>
        public IntegracaoResult CanIntegrar(Plano caixaOrigem = null) {
            return this.CanIntegrar(false, caixaOrigem);
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure is returned: null document, unsaved
        /// (skipped when so_validar is true), missing type, status, source-document cap, then the
        /// per-type handler check. caixaOrigem is only forwarded for Carregamento.
        /// </summary>
        public IntegracaoResult CanIntegrar(bool so_validar, Plano caixaOrigem = null) {
            if (this.doc == null) {
                return IntegracaoResult.DocumentoNull();
            }
            // so_validar true lets a document still being edited, with DocumentoID 0, be validated
            // before it is saved.
            if ((!so_validar) && (this.doc.DocumentoID == 0)) {
                return IntegracaoResult.Documento_NaoGravado();
            }
            if (this.doc.TipoDocumento == null) {
                return IntegracaoResult.TipoDocumentoNull();
            }
            // Every status other than Parcial is reported as already integrated, whatever the
            // actual value is. Only Parcial documents can be posted.
            if (this.doc.Status != DocumentoStatus.Parcial) {
                return IntegracaoResult.Documento_Integrado();
            }
            // This runs for every type before the type switch. It always passes when no source
            // document was given.
            if (!this.ValidaComDocOrigem(this.doc)) {
                return IntegracaoResult.Documento_OrigemErro();
            }
            // Several types share a handler. For example, FaturaRecibo and FaturaSimplificada use
            // the customer invoice check, and FaturaFornecedor uses the entry-note check.
            switch (this.doc.TipoDocumento.Tipo) {
                case TiposDocumento.FaturaCliente:
                case TiposDocumento.FaturaRecibo:
                case TiposDocumento.FaturaSimplificada:
                    return FacturaCliente.CanIntegrar(this.doc);

                case TiposDocumento.AdiantamentoCliente:
                    return ReciboAdiantamento.CanIntegrar(this.doc);

                case TiposDocumento.NotaCreditoFornecedor:
                    // Both credit-note kinds go to the same check with the source document, so a
                    // supplier credit note is validated exactly like a customer one.
                    return NotaCredito.CanIntegrar(this.doc, this.docorigem);

                case TiposDocumento.NotaCredito:
                    return NotaCredito.CanIntegrar(this.doc, this.docorigem);

                case TiposDocumento.NotaDebito:
                    return NotaDebito.CanIntegrar(this.doc);

                case TiposDocumento.NotaEncomenda:
                    return NotaEncomenda.CanIntegrar(this.doc);

                case TiposDocumento.NotaEncomendaExtorno:
                    return NotaEncomendaExtorno.CanIntegrar(this.doc);

                case TiposDocumento.NotaEntrada:
                case TiposDocumento.FaturaFornecedor:
                    return NotaEntrada.CanIntegrar(this.doc);

                case TiposDocumento.OperacoesDiversas:
                    return OperacoesDiversas.CanIntegrar(this.doc);

                case TiposDocumento.ReciboCliente:
                    return ReciboCliente.CanIntegrar(this.doc);

                case TiposDocumento.ReciboClienteExtorno:
                    return ReciboClienteExtorno.CanIntegrar(this.doc);

                // Supplier receipt reversals reuse the customer receipt reversal check.
                case TiposDocumento.ReciboFornecedorExtorno:
                    return ReciboClienteExtorno.CanIntegrar(this.doc);

                case TiposDocumento.Ticket:
                    return Ticket.CanIntegrar(this.doc);

                case TiposDocumento.TicketExtorno:
                    return TicketExtorno.CanIntegrar(this.doc, this.docorigem);

                case TiposDocumento.Vale:
                    return Vale.CanIntegrar(this.doc);

                case TiposDocumento.ValeExtorno:
                    return ValeExtorno.CanIntegrar(this.doc, this.docorigem);

                case TiposDocumento.VendaDinheiroCliente:
                    return VendaDinheiroCliente.CanIntegrar(this.doc);

                case TiposDocumento.VendaDinheiroClienteExtorno:
                    return VendaDinheiroClienteExtorno.CanIntegrar(this.doc, this.docorigem);

                // Line returns need no type-specific validation. RegClienteFornecedor below is
                // handled the same way.
                case TiposDocumento.DevolucaoLinhas:
                    return IntegracaoResult.Ok();

                // The only case that uses caixaOrigem. Callers that pass null, such as the
                // accounts-only and reversal paths, give the handler no origin cash account.
                case TiposDocumento.Carregamento:
                    return Carregamento.CanIntegrar(this.doc, caixaOrigem);

                case TiposDocumento.EntregaNumerario:
                    return EntregaNumerario.CanIntegrar(this.doc);

                case TiposDocumento.EntregaNumerarioExtorno:
                    return EntregaNumerarioExtorno.CanIntegrar(this.doc, this.docorigem);

                case TiposDocumento.CarregamentoExtorno:
                    return CarregamentoExtorno.CanIntegrar(this.doc);

                // Both internal-reversal kinds share one handler and both receive the source
                // document.
                case TiposDocumento.InternoExtorno:
                case TiposDocumento.DocumentoInternoExtorno:
                    return DocumentoInternoEstorno.CanIntegrar(this.doc, this.docorigem);

                case TiposDocumento.RegClienteFornecedor:
                    return IntegracaoResult.Ok();

                // Internal, budget and temporary documents below all share the internal-document
                // check.
                case TiposDocumento.DocumentoInterno:
                    return DocumentoInterno.CanIntegrar(this.doc);

                case TiposDocumento.OrcamentoInterno:
                    return DocumentoInterno.CanIntegrar(this.doc);

                case TiposDocumento.DocumentoTemporario:
                    return DocumentoInterno.CanIntegrar(this.doc);
            }
            // Reached by any type without a case above. A missing case therefore makes a document
            // impossible to post rather than posting it with no entries.
            return IntegracaoResult.TipoDesconhecido();
        }

        /// <summary>
        /// Mirror of CanIntegrar for reversal. The document must be saved, typed, in Integrado
        /// status and pass CanDesintegrarMB. There is no source-document check and no so_validar
        /// option. ValeExtorno and DevolucaoLinhas have no case here, so they return
        /// TipoDesconhecido.
        /// </summary>
        public IntegracaoResult CanDesintegrar() {
            if (this.doc == null) {
                return IntegracaoResult.DocumentoNull();
            }
            if (this.doc.DocumentoID == 0) {
                return IntegracaoResult.Documento_NaoGravado();
            }
            if (this.doc.TipoDocumento == null) {
                return IntegracaoResult.TipoDocumentoNull();
            }
            // Only Integrado documents can be reversed. This matches Desintegrarlocal, which sets
            // Parcial again afterwards.
            if (this.doc.Status != DocumentoStatus.Integrado) {
                return IntegracaoResult.Documento_NotIntegrado();
            }
            // A false result from the document's Multibanco check blocks reversal with
            // ExisteProcessamentoMultibanco before any type handler is consulted.
            if (!this.doc.CanDesintegrarMB()) {
                return IntegracaoResult.ExisteProcessamentoMultibanco();
            }
            switch (this.doc.TipoDocumento.Tipo) {
                case TiposDocumento.FaturaCliente:
                case TiposDocumento.FaturaRecibo:
                    return FacturaCliente.CanDesintegrar(this.doc);

                case TiposDocumento.AdiantamentoCliente:
                    return ReciboAdiantamento.CanDesintegrar(this.doc);

                case TiposDocumento.NotaCreditoFornecedor:
                    return NotaCredito.CanDesintegrar(this.doc);

                case TiposDocumento.NotaCredito:
                    return NotaCredito.CanDesintegrar(this.doc);

                case TiposDocumento.NotaDebito:
                    return NotaDebito.CanDesintegrar(this.doc);

                case TiposDocumento.NotaEncomenda:
                    return NotaEncomenda.CanDesintegrar(this.doc);

                case TiposDocumento.NotaEncomendaExtorno:
                    return NotaEncomendaExtorno.CanDesintegrar(this.doc);

                case TiposDocumento.NotaEntrada:
                    return NotaEntrada.CanDesintegrar(this.doc);

                case TiposDocumento.OperacoesDiversas:
                    return OperacoesDiversas.CanDesintegrar(this.doc);

                case TiposDocumento.ReciboCliente:
                    return ReciboCliente.CanDesintegrar(this.doc);

                case TiposDocumento.ReciboClienteExtorno:
                    return ReciboClienteExtorno.CanDesintegrar(this.doc);

                case TiposDocumento.ReciboFornecedorExtorno:
                    return ReciboClienteExtorno.CanDesintegrar(this.doc);

                // Supplier invoices pass this check with no handler validation, and
                // Desintegrarlocal reverses them through the entry-note handler.
                case TiposDocumento.FaturaFornecedor:
                    return IntegracaoResult.Ok();

                // Simplified invoices are always refused for reversal, whatever the configuration.
                case TiposDocumento.FaturaSimplificada:
                    return IntegracaoResult.TipoDeDocumentoInvalido(this.doc.TipoDocumento.Tipo);

                case TiposDocumento.Ticket:
                    // When ConfigDocs.IsCertificado is true and Licenca.Regiao is not 3, tickets
                    // cannot be reversed. Otherwise the result comes from Ticket's posting check.
                    if (ConfigDocs.IsCertificado && (Licenca.Regiao != 3)) {
                        return IntegracaoResult.TipoDeDocumentoInvalido(this.doc.TipoDocumento.Tipo);
                    }
                    return Ticket.CanIntegrar(this.doc);

                case TiposDocumento.TicketExtorno:
                    // Same certification and region gate as Ticket. The fallback check also
                    // receives the source document.
                    if (ConfigDocs.IsCertificado && (Licenca.Regiao != 3)) {
                        return IntegracaoResult.TipoDeDocumentoInvalido(this.doc.TipoDocumento.Tipo);
                    }
                    return TicketExtorno.CanIntegrar(this.doc, this.docorigem);

                // Cash sales and their reversals share Vale's reversal check. Desintegrarlocal
                // still reverses each of them through its own handler.
                case TiposDocumento.Vale:
                case TiposDocumento.VendaDinheiroCliente:
                case TiposDocumento.VendaDinheiroClienteExtorno:
                    return Vale.CanDesintegrar(this.doc);

                case TiposDocumento.Carregamento:
                    return Carregamento.CanDesintegrar(this.doc);

                case TiposDocumento.EntregaNumerario:
                    return EntregaNumerario.CanDesintegrar(this.doc);

                case TiposDocumento.EntregaNumerarioExtorno:
                    return EntregaNumerarioExtorno.CanDesintegrar(this.doc);

                case TiposDocumento.CarregamentoExtorno:
                    return CarregamentoExtorno.CanDesintegrar(this.doc);

                case TiposDocumento.InternoExtorno:
                case TiposDocumento.DocumentoInternoExtorno:
                    return DocumentoInternoEstorno.CanDesintegrar(this.doc);

                case TiposDocumento.RegClienteFornecedor:
                    return IntegracaoResult.Ok();

                case TiposDocumento.DocumentoInterno:
                    return DocumentoInterno.CanDesintegrar(this.doc);

                case TiposDocumento.OrcamentoInterno:
                    return DocumentoInterno.CanDesintegrar(this.doc);

                case TiposDocumento.DocumentoTemporario:
                    return DocumentoInterno.CanDesintegrar(this.doc);
            }
            return IntegracaoResult.TipoDesconhecido();
        }

        /// <summary>
        /// Transaction wrapper around Desintegrarlocal. The same TransStart flag goes to start,
        /// commit and rollback. Any failed result or exception rolls back, and exceptions are
        /// returned as IntegracaoResult.Error instead of being rethrown.
        /// </summary>
        public IntegracaoResult Desintegrar(bool TransStart) {
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try {
                // False is passed so that transaction handling stays in this wrapper.
                IntegracaoResult result = this.Desintegrarlocal(false);
                if (!result.IsOk()) {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return result;
                }
                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                // A fresh Ok is returned on commit, so any detail carried by the local result is
                // not passed to the caller.
                return IntegracaoResult.Ok();
            } catch (Exception ex) {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return IntegracaoResult.Error(ex);
            }
        }

        /// <summary>
        /// Runs without a transaction of its own. A caller that uses it directly must roll back on
        /// a failed result, because changes made by a handler before the failure are not undone
        /// here.
        /// </summary>
        internal IntegracaoResult Desintegrarlocal(bool TransStart) {
            // Reversal handlers are reached only after the full CanDesintegrar check. A type
            // refused there never reaches the switch below.
            IntegracaoResult result = this.CanDesintegrar();
            if (!result.IsOk()) {
                return result;
            }
            // The reversal handler is chosen per type. FaturaFornecedor goes to the entry-note
            // handler and FaturaSimplificada to the ticket handler.
            switch (this.doc.TipoDocumento.Tipo) {
                case TiposDocumento.FaturaCliente:
                case TiposDocumento.FaturaRecibo:
                    result = FacturaCliente.Desintegracao(this.doc);
                    break;

                case TiposDocumento.AdiantamentoCliente:
                    result = ReciboAdiantamento.Desintegracao(this.doc);
                    break;

                case TiposDocumento.NotaCreditoFornecedor:
                    result = NotaCredito.Desintegracao(this.doc);
                    break;

                case TiposDocumento.NotaCredito:
                    result = NotaCredito.Desintegracao(this.doc);
                    break;

                case TiposDocumento.NotaDebito:
                    result = NotaDebito.Desintegracao(this.doc);
                    break;

                case TiposDocumento.NotaEncomenda:
                    result = NotaEncomenda.Desintegracao(this.doc);
                    break;

                case TiposDocumento.NotaEncomendaExtorno:
                    result = NotaEncomendaExtorno.Desintegracao(this.doc);
                    break;

                case TiposDocumento.NotaEntrada:
                    result = NotaEntrada.Desintegracao(this.doc);
                    break;

                case TiposDocumento.OperacoesDiversas:
                    result = OperacoesDiversas.Desintegracao(this.doc);
                    break;

                case TiposDocumento.ReciboCliente:
                    result = ReciboCliente.Desintegracao(this.doc);
                    break;

                case TiposDocumento.ReciboClienteExtorno:
                    result = ReciboClienteExtorno.Desintegracao(this.doc);
                    break;

                case TiposDocumento.ReciboFornecedorExtorno:
                    result = ReciboClienteExtorno.Desintegracao(this.doc);
                    break;

                case TiposDocumento.FaturaFornecedor:
                    result = NotaEntrada.Desintegracao(this.doc);
                    break;

                case TiposDocumento.FaturaSimplificada:
                    result = Ticket.Desintegracao(this.doc);
                    break;

                case TiposDocumento.Ticket:
                    result = Ticket.Desintegracao(this.doc);
                    break;

                case TiposDocumento.TicketExtorno:
                    result = TicketExtorno.Desintegracao(this.doc);
                    break;

                case TiposDocumento.Vale:
                    result = Vale.Desintegracao(this.doc);
                    break;

                case TiposDocumento.VendaDinheiroCliente:
                    result = VendaDinheiroCliente.Desintegracao(this.doc);
                    break;

                case TiposDocumento.VendaDinheiroClienteExtorno:
                    result = VendaDinheiroClienteExtorno.Desintegracao(this.doc);
                    break;

                case TiposDocumento.Carregamento:
                    result = Carregamento.Desintegracao(this.doc);
                    break;

                case TiposDocumento.EntregaNumerario:
                    result = EntregaNumerario.Desintegracao(this.doc);
                    break;

                case TiposDocumento.EntregaNumerarioExtorno:
                    result = EntregaNumerarioExtorno.Desintegracao(this.doc);
                    break;

                case TiposDocumento.CarregamentoExtorno:
                    result = CarregamentoExtorno.Desintegracao(this.doc);
                    break;

                case TiposDocumento.InternoExtorno:
                case TiposDocumento.DocumentoInternoExtorno:
                    result = DocumentoInternoEstorno.Desintegracao(this.doc);
                    break;

                case TiposDocumento.RegClienteFornecedor:
                    result = IntegracaoResult.Ok();
                    break;

                case TiposDocumento.DocumentoInterno:
                    result = DocumentoInterno.Desintegracao(this.doc);
                    break;

                case TiposDocumento.OrcamentoInterno:
                    result = DocumentoInterno.Desintegracao(this.doc);
                    break;

                case TiposDocumento.DocumentoTemporario:
                    result = DocumentoInterno.Desintegracao(this.doc);
                    break;

                default:
                    result = IntegracaoResult.TipoDesconhecido();
                    break;
            }
            // A failed UpdateRow is reported so the caller rolls back, as in the posting paths.
            if (result.IsOk()) {
                // Setting Parcial again makes the document eligible for CanIntegrar, so it can be
                // posted again later.
                this.doc.Status = DocumentoStatus.Parcial;
                if (!this.doc.UpdateRow()) {
                    return IntegracaoResult.Documento_NaoGravado();
                }
            }
            return result;
        }

        /// <summary>
        /// Stock is posted by default. Use the three-argument overload to skip stock movements.
        /// </summary>
        public IntegracaoResult Integrar(bool TransStart, Plano caixaOrigem = null) {
            return this.Integrar(TransStart, true, caixaOrigem);
        }

        /// <summary>
        /// Same transaction pattern as Desintegrar. The itegrarStock flag is forwarded to
        /// Integrarlocal, whose stock-aware handlers receive it; the other handlers never see it.
        /// </summary>
        public IntegracaoResult Integrar(bool TransStart, bool itegrarStock, Plano caixaOrigem = null) {
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try {
                IntegracaoResult result = this.Integrarlocal(false, itegrarStock, caixaOrigem);
                if (!result.IsOk()) {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return result;
                }
                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                return IntegracaoResult.Ok();
            } catch (Exception ex) {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return IntegracaoResult.Error(ex);
            }
        }

        /// <summary>
        /// Transaction wrapper for the accounts-only posting. Failures and exceptions roll back
        /// just as in Integrar.
        /// </summary>
        public IntegracaoResult IntegrarApenasContas(bool TransStart) {
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try {
                IntegracaoResult result = this.IntegrarApenasContaslocal(false);
                if (!result.IsOk()) {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return result;
                }
                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                return IntegracaoResult.Ok();
            } catch (Exception ex) {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return IntegracaoResult.Error(ex);
            }
        }

        /// <summary>
        /// Transaction wrapper for IntegrarExtornolocal, which accepts a narrower set of types than
        /// Integrar.
        /// </summary>
        public IntegracaoResult IntegrarExtorno(bool TransStart, bool integraStock) {
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try {
                IntegracaoResult result = this.IntegrarExtornolocal(false, integraStock);
                if (!result.IsOk()) {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return result;
                }
                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                return IntegracaoResult.Ok();
            } catch (Exception ex) {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return IntegracaoResult.Error(ex);
            }
        }

        /// <summary>
        /// Posts with stock enabled and no origin cash account, so a Carregamento document reaches
        /// its handler with a null caixaOrigem.
        /// </summary>
        internal IntegracaoResult Integrarlocal(bool TransStart) {
            return this.Integrarlocal(TransStart, true);
        }

        /// <summary>
        /// Posts only to the accounts. Several types have no accounts-only handler and run their
        /// full posting here. Unlike Integrarlocal, other-entity accounts are not written.
        /// </summary>
        internal IntegracaoResult IntegrarApenasContaslocal(bool TransStart) {
            // The accumulator is created before validation, so a failed check still leaves an
            // empty, non-null contas.
            this.contas = new Contas();
            // No origin cash account here. Both the Carregamento check and its handler below
            // receive null.
            IntegracaoResult result = this.CanIntegrar(null);
            if (!result.IsOk()) {
                return result;
            }
            // ValeExtorno and DevolucaoLinhas pass CanIntegrar but have no case in this switch, so
            // in this path they end with TipoDesconhecido.
            switch (this.doc.TipoDocumento.Tipo) {
                case TiposDocumento.FaturaCliente:
                case TiposDocumento.FaturaRecibo:
                    result = FacturaCliente.IntegrarApenasContas(this, this.doc);
                    break;

                case TiposDocumento.AdiantamentoCliente:
                    result = ReciboAdiantamento.IntegrarApenasContas(this, this.doc);
                    break;

                case TiposDocumento.NotaCreditoFornecedor:
                    result = NotaCredito.IntegrarApenasContas(this, this.doc);
                    break;

                case TiposDocumento.NotaCredito:
                    result = NotaCredito.IntegrarApenasContas(this, this.doc);
                    break;

                case TiposDocumento.NotaDebito:
                    result = NotaDebito.Integrar(this, this.doc);
                    break;

                case TiposDocumento.NotaEncomenda:
                    result = NotaEncomenda.Integrar(this, this.doc);
                    break;

                case TiposDocumento.NotaEncomendaExtorno:
                    result = NotaEncomendaExtorno.Integrar(this, this.doc);
                    break;

                case TiposDocumento.NotaEntrada:
                case TiposDocumento.FaturaFornecedor:
                    // This handler receives only the document and not this instance. Whatever it
                    // posts does not go through this instance's contas.
                    result = NotaEntrada.IntegrarApenasContas(this.doc);
                    break;

                case TiposDocumento.OperacoesDiversas:
                    result = OperacoesDiversas.Integrar(this, this.doc);
                    break;

                case TiposDocumento.ReciboCliente:
                    result = ReciboCliente.IntegrarApenasContas(this, this.doc);
                    break;

                case TiposDocumento.ReciboClienteExtorno:
                    result = ReciboClienteExtorno.Integrar(this, this.doc);
                    break;

                case TiposDocumento.ReciboFornecedorExtorno:
                    result = ReciboClienteExtorno.Integrar(this, this.doc);
                    break;

                case TiposDocumento.Ticket:
                    result = Ticket.IntegrarApenasContas(this, this.doc);
                    break;

                case TiposDocumento.FaturaSimplificada:
                    // Simplified invoices post their accounts through the ticket handler here, but
                    // through the customer-invoice handler in Integrarlocal.
                    result = Ticket.IntegrarApenasContas(this, this.doc);
                    break;

                case TiposDocumento.TicketExtorno:
                    result = TicketExtorno.IntegrarApenasContas(this, this.doc);
                    break;

                case TiposDocumento.Vale:
                    result = Vale.Integrar(this, this.doc);
                    break;

                case TiposDocumento.VendaDinheiroCliente:
                    result = VendaDinheiroCliente.IntegrarApenasContas(this, this.doc);
                    break;

                case TiposDocumento.VendaDinheiroClienteExtorno:
                    result = VendaDinheiroClienteExtorno.IntegrarApenasContas(this, this.doc);
                    break;

                case TiposDocumento.Carregamento:
                    result = Carregamento.Integrar(this, this.doc, null);
                    break;

                case TiposDocumento.EntregaNumerario:
                    result = EntregaNumerario.Integrar(this, this.doc);
                    break;

                case TiposDocumento.EntregaNumerarioExtorno:
                    result = EntregaNumerarioExtorno.Integrar(this, this.doc, this.docorigem);
                    break;

                case TiposDocumento.CarregamentoExtorno:
                    result = CarregamentoExtorno.Integrar(this, this.doc);
                    break;

                case TiposDocumento.InternoExtorno:
                case TiposDocumento.DocumentoInternoExtorno:
                    result = DocumentoInternoEstorno.IntegrarApenasContas(this, this.doc);
                    break;

                case TiposDocumento.RegClienteFornecedor:
                    result = IntegracaoResult.Ok();
                    break;

                case TiposDocumento.DocumentoInterno:
                    result = DocumentoInterno.IntegrarApenasContas(this, this.doc);
                    break;

                case TiposDocumento.OrcamentoInterno:
                    result = DocumentoInterno.IntegrarApenasContas(this, this.doc);
                    break;

                case TiposDocumento.DocumentoTemporario:
                    result = DocumentoInterno.IntegrarApenasContas(this, this.doc);
                    break;

                default:
                    result = IntegracaoResult.TipoDesconhecido();
                    break;
            }
            if (result.IsOk()) {
                // Entries collected by the handler are saved only after it reports success. A save
                // failure returns the save message and leaves the status unchanged.
                Result result2 = this.contas.Save();
                if (!result2.Ok) {
                    return IntegracaoResult.Documento_NaoGravado(result2.Message);
                }
                // Status is changed only after the entries are saved. A failed row update returns
                // Documento_NotIntegrado so the wrapper rolls back.
                this.doc.Status = DocumentoStatus.Integrado;
                if (!this.doc.UpdateRow()) {
                    return IntegracaoResult.Documento_NotIntegrado();
                }
            }
            return result;
        }

        /// <summary>
        /// Full posting, which includes accounts, stock when the handler supports it, and
        /// other-entity accounts. There is no try block here, so an exception from a handler or
        /// from SetPlanosPrincipal reaches the caller; the public Integrar catches it and rolls
        /// back.
        /// </summary>
        internal IntegracaoResult Integrarlocal(bool TransStart, bool integraStock, Plano caixaOrigem = null) {
            QuabeLor.StoredProcedureExecutionLog.Instance.Debug("Integracao | Integrarlocal");
            this.contas = new Contas();
            // so_validar is false here, so the document must already be saved.
            IntegracaoResult result = this.CanIntegrar(caixaOrigem);
            if (!result.IsOk()) {
                return result;
            }
            switch (this.doc.TipoDocumento.Tipo) {
                case TiposDocumento.FaturaCliente:
                case TiposDocumento.FaturaRecibo:
                    result = FacturaCliente.Integrar(this, this.doc, integraStock);
                    break;

                case TiposDocumento.FaturaSimplificada:
                    // Simplified invoices use the customer-invoice handler with stock here, unlike
                    // the accounts-only and reversal paths, which use the ticket handlers.
                    result = FacturaCliente.Integrar(this, this.doc, integraStock);
                    break;

                case TiposDocumento.AdiantamentoCliente:
                    result = ReciboAdiantamento.Integrar(this, this.doc);
                    break;

                case TiposDocumento.NotaCreditoFornecedor:
                    result = NotaCredito.Integrar(this, this.doc, this.docorigem);
                    break;

                case TiposDocumento.NotaCredito:
                    result = NotaCredito.Integrar(this, this.doc, this.docorigem);
                    break;

                case TiposDocumento.NotaDebito:
                    result = NotaDebito.Integrar(this, this.doc);
                    break;

                case TiposDocumento.NotaEncomenda:
                    result = NotaEncomenda.Integrar(this, this.doc);
                    break;

                case TiposDocumento.NotaEncomendaExtorno:
                    result = NotaEncomendaExtorno.Integrar(this, this.doc);
                    break;

                case TiposDocumento.NotaEntrada:
                case TiposDocumento.FaturaFornecedor:
                    // Entry notes and supplier invoices take only the document, so they cannot add
                    // to contas and do not receive integraStock.
                    result = NotaEntrada.Integrar(this.doc);
                    break;

                case TiposDocumento.OperacoesDiversas:
                    result = OperacoesDiversas.Integrar(this, this.doc);
                    break;

                case TiposDocumento.ReciboCliente:
                    result = ReciboCliente.Integrar(this, this.doc);
                    break;

                case TiposDocumento.ReciboClienteExtorno:
                    result = ReciboClienteExtorno.Integrar(this, this.doc);
                    break;

                case TiposDocumento.ReciboFornecedorExtorno:
                    result = ReciboClienteExtorno.Integrar(this, this.doc);
                    break;

                case TiposDocumento.Ticket:
                    result = Ticket.Integrar(this, this.doc, integraStock);
                    break;

                case TiposDocumento.TicketExtorno:
                    result = TicketExtorno.Integrar(this, this.doc, this.docorigem, integraStock);
                    break;

                case TiposDocumento.Vale:
                    result = Vale.Integrar(this, this.doc);
                    break;

                case TiposDocumento.VendaDinheiroCliente:
                    result = VendaDinheiroCliente.Integrar(this, this.doc, integraStock);
                    break;

                case TiposDocumento.VendaDinheiroClienteExtorno:
                    result = VendaDinheiroClienteExtorno.Integrar(this, this.doc, this.docorigem, integraStock);
                    break;

                case TiposDocumento.DevolucaoLinhas:
                    // No handler runs, but the code below still saves the empty contas and marks
                    // the document Integrado.
                    result = IntegracaoResult.Ok();
                    break;

                case TiposDocumento.Carregamento:
                    // The only handler that receives caixaOrigem, the same value already passed to
                    // its check.
                    result = Carregamento.Integrar(this, this.doc, caixaOrigem);
                    break;

                case TiposDocumento.EntregaNumerario:
                    result = EntregaNumerario.Integrar(this, this.doc);
                    break;

                case TiposDocumento.EntregaNumerarioExtorno:
                    result = EntregaNumerarioExtorno.Integrar(this, this.doc, this.docorigem);
                    break;

                case TiposDocumento.CarregamentoExtorno:
                    result = CarregamentoExtorno.Integrar(this, this.doc);
                    break;

                case TiposDocumento.InternoExtorno:
                case TiposDocumento.DocumentoInternoExtorno:
                    result = DocumentoInternoEstorno.Integrar(this, this.doc, this.docorigem);
                    break;

                case TiposDocumento.RegClienteFornecedor:
                    result = IntegracaoResult.Ok();
                    break;

                case TiposDocumento.DocumentoInterno:
                    result = DocumentoInterno.Integrar(this, this.doc, integraStock);
                    break;

                case TiposDocumento.OrcamentoInterno:
                    // Budget documents always pass false for stock, whatever integraStock is, so
                    // posting a budget never moves stock.
                    result = DocumentoInterno.Integrar(this, this.doc, false);
                    break;

                case TiposDocumento.DocumentoTemporario:
                    result = DocumentoInterno.Integrar(this, this.doc, integraStock);
                    break;

                default:
                    result = IntegracaoResult.TipoDesconhecido();
                    break;
            }
            if (result.IsOk()) {
                // Account entries are saved before the other-entity writes and before the status
                // change. A failure at any of these steps returns early, leaving rollback to the
                // caller.
                Result result2 = this.contas.Save();
                if (!result2.Ok) {
                    return IntegracaoResult.Documento_NaoGravado(result2.Message);
                }
                // Each entry in the document's ContasOutraEntidade list is written through
                // SetPlanosPrincipal with its description, date, amount and entity name, together
                // with the document's user reference, PC and USR. The accounts-only path skips
                // this loop.
                if (this.doc.ContasOutraEntidade.Count > 0) {
                    for (Int32 j = 0; j < this.doc.ContasOutraEntidade.Count; j++) {
                        QuabeLor.Sige3.Business.Sige3AppBase.Database.PropertiesProvider.SetPlanosPrincipal(this.doc.refUtilizador, this.doc.ContasOutraEntidade[j].Descricao, this.doc.ContasOutraEntidade[j].Data, this.doc.ContasOutraEntidade[j].Valor, this.doc.PC, this.doc.USR, this.doc.ContasOutraEntidade[j].NomeEntidade);
                    }
                }
                // The status is set only after all writes succeed.
                this.doc.Status = DocumentoStatus.Integrado;
                if (!this.doc.UpdateRow()) {
                    return IntegracaoResult.Documento_NotIntegrado();
                }
            }
            return result;
        }

        /// <summary>
        /// Posting path for reversal documents. It requires the same Parcial status and
        /// source-document cap as Integrarlocal, but uses a smaller set of handlers. Types missing
        /// here, such as FaturaRecibo, Ticket, InternoExtorno or FaturaFornecedor, end with
        /// TipoDesconhecido.
        /// </summary>
        internal IntegracaoResult IntegrarExtornolocal(bool TransStart, bool integraStock) {
            this.contas = new Contas();
            // Called with no origin cash account. CarregamentoExtorno needs none, and Carregamento
            // itself has no case here.
            IntegracaoResult result = this.CanIntegrar(null);
            if (!result.IsOk()) {
                return result;
            }
            switch (this.doc.TipoDocumento.Tipo) {
                case TiposDocumento.NotaEncomendaExtorno:
                    result = NotaEncomendaExtorno.Integrar(this, this.doc);
                    break;

                case TiposDocumento.CarregamentoExtorno:
                    result = CarregamentoExtorno.Integrar(this, this.doc);
                    break;

                case TiposDocumento.EntregaNumerarioExtorno:
                    result = EntregaNumerarioExtorno.Integrar(this, this.doc, this.docorigem);
                    break;

                case TiposDocumento.FaturaCliente:
                    // Customer invoices use the dedicated invoice-reversal handler with the source
                    // document here, instead of FacturaCliente as in Integrarlocal.
                    result = FacturaClienteExtorno.Integrar(this, this.doc, this.docorigem);
                    break;

                case TiposDocumento.NotaCredito:
                    result = NotaCredito.Integrar(this, this.doc, this.docorigem);
                    break;

                case TiposDocumento.NotaDebito:
                    result = NotaDebito.Integrar(this, this.doc);
                    break;

                case TiposDocumento.ReciboClienteExtorno:
                    result = ReciboClienteExtorno.Integrar(this, this.doc);
                    break;

                case TiposDocumento.ReciboFornecedorExtorno:
                    result = ReciboClienteExtorno.Integrar(this, this.doc);
                    break;

                case TiposDocumento.TicketExtorno:
                    result = TicketExtorno.Integrar(this, this.doc, this.docorigem, integraStock);
                    break;

                case TiposDocumento.ValeExtorno:
                    result = ValeExtorno.Integrar(this, this.doc, this.docorigem);
                    break;

                case TiposDocumento.VendaDinheiroClienteExtorno:
                    result = VendaDinheiroClienteExtorno.Integrar(this, this.doc, this.docorigem, integraStock);
                    break;

                case TiposDocumento.AdiantamentoCliente:
                    result = ReciboAdiantamento.Integrar(this, this.doc);
                    break;

                case TiposDocumento.DocumentoInternoExtorno:
                    result = DocumentoInternoEstorno.Integrar(this, this.doc, this.docorigem);
                    break;

                case TiposDocumento.NotaCreditoFornecedor:
                    result = NotaCredito.Integrar(this, this.doc, this.docorigem);
                    break;

                case TiposDocumento.NotaEntrada:
                    // Entry notes take only the document here as well, so any source document is
                    // not forwarded to them.
                    result = NotaEntrada.Integrar(this.doc);
                    break;

                case TiposDocumento.OperacoesDiversas:
                    result = OperacoesDiversas.Integrar(this, this.doc);
                    break;

                default:
                    result = IntegracaoResult.TipoDesconhecido();
                    break;
            }
            if (result.IsOk()) {
                // Finishing steps are the same as in Integrarlocal. Entries are saved, then
                // other-entity accounts are written, then the status becomes Integrado. An early
                // return on failure leaves rollback to the caller.
                Result result2 = this.contas.Save();
                if (!result2.Ok) {
                    return IntegracaoResult.Documento_NaoGravado(result2.Message);
                }
                if (this.doc.ContasOutraEntidade.Count > 0) {
                    for (Int32 j = 0; j < this.doc.ContasOutraEntidade.Count; j++) {
                        QuabeLor.Sige3.Business.Sige3AppBase.Database.PropertiesProvider.SetPlanosPrincipal(this.doc.refUtilizador, this.doc.ContasOutraEntidade[j].Descricao, this.doc.ContasOutraEntidade[j].Data, this.doc.ContasOutraEntidade[j].Valor, this.doc.PC, this.doc.USR, this.doc.ContasOutraEntidade[j].NomeEntidade);
                    }
                }
                this.doc.Status = DocumentoStatus.Integrado;
                if (!this.doc.UpdateRow()) {
                    return IntegracaoResult.Documento_NotIntegrado();
                }
            }
            return result;
        }

        /// <summary>
        /// Called by handlers during a posting to add an entry to the shared accumulator. It works
        /// only after a posting method has assigned contas.
        /// </summary>
        internal void AddCC(Plano plano, Documento doc, decimal valor) {
            this.contas.AddCC(plano, doc, valor);
        }

        /// <summary>
        /// Same as the three-argument form, with dcseparados passed through unchanged to
        /// Contas.AddCC.
        /// </summary>
        internal void AddCC(Plano plano, Documento doc, decimal valor, bool dcseparados) {
            this.contas.AddCC(plano, doc, valor, dcseparados);
        }

        /// <summary>
        /// Adds an entry with an explicit description and passes an empty string as the fourth
        /// argument of Contas.AddCCDescricao.
        /// </summary>
        internal void AddCCDescricao(Plano plano, decimal valor, string descricao) {
            this.contas.AddCCDescricao(plano, valor, descricao, "");
        }

        /// <summary>
        /// Caps a derived document by its source and returns true when there is no source. A total
        /// above the source's fails at once. For example, a source total of 100 rejects a total of
        /// 120, while a total of exactly 100 passes. Supplier receipt reversals and documents
        /// derived from an order skip the line checks once the total check has passed. A document
        /// with no lines then passes.
        /// </summary>
        private bool ValidaComDocOrigem(Documento doc) {
            int indexOrigem = -1;
            if (this.docorigem == null) {
                return true;
            }
            if (doc.Total > this.docorigem.Total) {
                return false;
            }
            // This exemption is checked after the total comparison, so a supplier receipt reversal
            // still cannot exceed its source total.
            if (doc.TipoDocumentoTipo == TiposDocumento.ReciboFornecedorExtorno) {
                return true;
            }
            if (this.docorigem.TipoDocumentoTipo == TiposDocumento.NotaEncomenda) {
                return true;
            }
            for (int i = 0; i < doc.Linhas.Count; i++) {
                // Header lines are skipped. Line types other than product, description and parcel
                // are not checked at all.
                if (doc.Linhas[i].Tipo != DocumentoLinhaTipos.Cabecalho) {
                    if (doc.Linhas[i].Tipo == DocumentoLinhaTipos.Produto) {
                        // Each product must appear in the source. A product missing from the
                        // source fails the whole check.
                        indexOrigem = this.docorigem.Linhas.IndexOfProduto(doc.Linhas[i].refProduto);
                        if (indexOrigem == -1) {
                            return false;
                        }
                        // Compares the quantity that GetQuantProduto returns for this product in
                        // each document. For example, a source quantity of 5 against 6 here fails.
                        // If a product appears on several lines, the same comparison simply runs
                        // again.
                        if (doc.Linhas.GetQuantProduto(doc.Linhas[i].refProduto) > this.docorigem.Linhas.GetQuantProduto(doc.Linhas[i].refProduto)) {
                            return false;
                        }
                        continue;
                    }
                    // For description or parcel lines, the whole document's GetTotalValor is
                    // compared with the source's, not this line's value. The sum is recomputed for
                    // every such line.
                    if (((doc.Linhas[i].Tipo == DocumentoLinhaTipos.Descricao) || (doc.Linhas[i].Tipo == DocumentoLinhaTipos.Parcela)) && (doc.Linhas.GetTotalValor() > this.docorigem.Linhas.GetTotalValor())) {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
