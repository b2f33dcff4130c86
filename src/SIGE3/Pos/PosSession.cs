/*
 * Manages one point-of-sale session: it collects product lines, checks the customer's balance and,
 * when closed, turns the lines into sales, stock, voucher, ticket or delivery documents inside one
 * database transaction. Callers build the session with a mode and optionally an account or a
 * suspended sale, then add products. Along the way they set flags such as DocumentoInterno,
 * ForcaFactura, TalaoDespesa and IsVendaSemCartao. Close then picks a confirmation routine from
 * the close mode and the session mode. Most sale paths end in the five-argument ConfirmCreateDoc.
 * That method applies a pending reversal (_docExtorno) and a deposit return, fills the document
 * from the lines, inserts and integrates it, and may add a receipt. Every confirmation path that
 * opens a transaction rolls back before each early return and commits only at the end, so a
 * failure leaves no partial documents.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Business;
using QuabeLor.Business.Pos;
using QuabeLor.Business.Produtos;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Armazems;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Strings;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Documentos.Extornos;
using QuabeLor.Business.Produtos.Categorias;
using QuabeLor.Business.Senhas;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.VendasSuspensas;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Hardware.Money;
using QuabeLor.Business.Bonificacoes;
using QuabeLor.Business.CestoCompras;
using SecurityNS;
using QuabeLor.Business.CAES;
using QuabeLor.Business.Takeaways;
using QuabeLor.Business.SIGAUtilizadores;
using QuabeLor.Business.CentroCustos;
using QuabeLor.Business.EntregaIncrementals;
using QuabeLor.Business.EntregaIncrementalDetalhes;
using QuabeLor.Business.Interfaces;
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using static SecurityNS.Securities.Sistema.Aplicacoes;

namespace QuabeLor.Sige3.Pos
{
    public class PosSession : QuabeLor.Business.Pos.IPosSession<PosSession, PosSessionProducts, PosSessionProdutc> 
    {
        bool _RequerAutorizacao; //este boolean é utilizado para o Kiosk,, o preço não pode ser pago com saldo, gera um documento de venda nã integrado e emite uma mensagem de aguarde.
        public bool DocumentoInterno { get; set; }
        /// <summary>
        /// Turning the flag on also forces DocumentoInterno to true, so the sale becomes an
        /// internal document. Turning it off again leaves DocumentoInterno as it was.
        /// </summary>
        public bool RequerAutorizacao 
        {
            get { return _RequerAutorizacao; }
            set { _RequerAutorizacao = value; if (value) DocumentoInterno = true; }
        }
        public bool FaturaSemNIF { get; set; }
        /// <summary>
        /// When not empty at Close, the matching DocumentoAPI record is linked to the resulting
        /// document and this value is then reset to an empty string.
        /// </summary>
        public string TrsactionID { get; set; }
        QuabeLor.Business.VendasSuspensas.VendaSuspensa _vs;
        /// <summary>
        /// Read-only; set only through the constructor that takes a VendaSuspensa. Confirmation
        /// paths close it against the new document, and SaveVendaSuspensa and SetSesaoRestaurante
        /// dereference it.
        /// </summary>
        public QuabeLor.Business.VendasSuspensas.VendaSuspensa VendaSuspensa { get { return _vs; } }
        public Utilizador UtilizadorAutoriza { get; set; } //O BOTÃO DE FINALIZAR ESTÁ ATIVO SE NÃO TIVER SALDO,TEM DE TER UmA AUTORIZAÇÃO DE POSSE DO UTILIZAOR DE BACKOFFICE E DEPOIS DE FINALIZAR UMA VENDA DÁ AUTORIZAÇÃO.
        public bool IsTPA { get; set; }
        public bool ForcaFactura { get; set; }  

        /// <summary>
        /// Captured once, from the server clock, by every constructor. Confirmation paths take
        /// their own date from GetPOSDate or Sige3AppBase.Now instead.
        /// </summary>
        public DateTime DataLocal { get { return base.DataLocal; } }


        public PosSession(PosSession.Modes mode) { this.mode = mode; base.DataLocal = Sige3AppBase.Now; }
        public PosSession(PosSession.Modes mode, VendaSuspensa vs) { this.mode = mode; _vs = vs; base.DataLocal = Sige3AppBase.Now; }
        /// <summary>
        /// For the three kiosk modes, an operator user makes the security context switch to that
        /// operator. The context reverts to the default operator when the operator fails the
        /// kiosk's specific access-control check. Other modes only store the account.
        /// </summary>
        public PosSession(PosSession.Modes mode, UtilizadorConta conta)
        {
            QuabeLor.Applications.MioApplicationBase.Log("PosSession..ctor | contaID: " + (conta?.ContaUtilizadorID.ToString() ?? "NULL") + ", entidadeID: " + (Sige3AppBase.Database.EntidadeActual?.ID.ToString() ?? "NULL"));
            this.mode = mode; _conta = conta; base.DataLocal = Sige3AppBase.Now;
            if (this.mode == PosSession.Modes.KIOSK || this.mode == PosSession.Modes.KIOSKTICKETSENTREGA || this.mode == Modes.KIOSKVD)
                if (Utilizador.IsOperador())
                {
                    SecurityNS.Securities.AlterarOperador(Utilizador.Operador);
                    if (!((QuabeLor.Applications.MioApplicationBase)Sige3AppBase.Instance).CheckSecurity(QuabeLor.Types.Enums.ActionType.ControloAcessoEspecifico, AppKiosk.ActionName).Ok)
                        Securities.VoltarAOperadorPorDefeito(); 
                }
            

        }


        /// <summary>
        /// Lazily loaded cache: the first read of Categorias loads all price categories, and later
        /// reads return the same list for the life of the session.
        /// </summary>
        ProdutoPrecoCategoriaList _categorias;
        /// <summary>
        /// Todas as categorias de produtos
        /// </summary>
        public ProdutoPrecoCategoriaList Categorias 
        {
            get
            {
                if (_categorias != null) return _categorias;
                _categorias = ProdutoPrecoCategoriaList.GetAll();
                return _categorias;
            }
        }


        /// <summary>
        /// Cast view of the stored account; it is null when the session was built without one.
        /// ForceConta and setSessionConta change what it returns.
        /// </summary>
        internal UtilizadorConta Conta { get { return (UtilizadorConta)_conta; } }
        
        bool _istakeaway;
        /// <summary>
        /// Caso seja true requere o take away period, e o take away PontoEntrega, caso contrario nao requerem e nao pode ser encomenda takeaway
        /// </summary>
        public bool IsTakeaway { get { return _istakeaway; } set { _istakeaway = value; } }

        Periodo _TakeawayPeriodo;
        public Periodo TakeawayPeriodo { get { return _TakeawayPeriodo; } set { _TakeawayPeriodo = value; } }

        TakeawayPostos _TakeawayPostos;
        public TakeawayPostos TakeawayPostos { get { return _TakeawayPostos; } set { _TakeawayPostos = value; } }
        /// <summary>
        /// Read by the confirmation paths. When set, its name, NIF and address override the
        /// customer data on the document; several paths fall back to the public customer when it is
        /// null.
        /// </summary>
        public Terceiro t;

        /// <summary>
        /// Year 1900 acts as "not set": until a value is assigned, each read returns the current
        /// server time, so the order hour keeps moving.
        /// </summary>
        DateTime _HoraEncomenda = new DateTime(1900, 1, 1);
        public DateTime HoraEncomenda 
        {
            get 
            {
                if (_HoraEncomenda.Year == 1900)
                    return Sige3AppBase.Now;
                return _HoraEncomenda;
            }
            set { _HoraEncomenda = value; }
        }
        bool _ForceNewStart = false;
        bool _ForceChangeEntidade = false;
        public bool ForceNewStart { get { return _ForceNewStart; } set { _ForceNewStart = value; } }
        public bool ForceChangeEntidade { get { return _ForceChangeEntidade; } set { _ForceChangeEntidade = value; } }


        /// <summary>
        /// When present, it is linked to the receipt, or to the sale document when there is no
        /// receipt, and updated inside the same transaction in the direct-sale paths.
        /// </summary>
        MoneySession _MoneySession;
        /// <summary>
        /// Dados sobre pagamento com dinheiro
        /// </summary>
        public MoneySession MoneySession { get { return _MoneySession; } set { _MoneySession = value; } }

        PosSession.Modes mode;
        /// <summary>
        /// Modo de operação que pode ser, POS, KIOSK
        /// </summary>
        public PosSession.Modes Mode { get { return mode; } }

        public EnumTipoPagamento TipoPagamento { get; set; }

        /// <summary>
        /// Cash amount handed over in direct-sale paths. The voucher logic compares it with
        /// Total.TotalComIVa, and ConfirmVendaDirectaValeSession books it as a single cash-delivery
        /// line.
        /// </summary>
        decimal _TotalCarregamentoPendente = decimal.Zero;
        /// <summary>
        /// Totals are recomputed from the lines on every read, so each access to Total walks the
        /// session's line collection again.
        /// </summary>
        public PrecoProduto TotalSemPrecoVariavel { get { return list.GetTotalProdutoSemPrecoVariavel(); } }
        public PrecoProduto Total { get { return list.GetTotalProduto(); } }
        
        /// <summary>
        /// Retorna o total da sessão excluindo refeições a negativo
        /// </summary>
        public PrecoProdutoRefeicoesANegativo TotalExcluindoNRefeicoesANegativoSIGA
        {
            // The filtered total is used only with SIGA integration active and a non-zero
            // SIGANumeroRefeicoesANegativo parameter. Otherwise it wraps the plain Total, so
            // balance checks see no meals excluded.
            get { return MioApplication.SIGE.Params.Integracoes.IntegracaoSIGAActiva && MioApplication.SIGE.Params.Integracoes.SIGANumeroRefeicoesANegativo != 0 ? list.GetTotalProdutoExcuindoNRefeicoesANegativo() : new PrecoProdutoRefeicoesANegativo(Total); }
        }

        /// <summary>
        /// Retorna o total da sessão, com os produtos que nao contribuiem para os limites diarios a zero, uma vez que estes produtos nº contribuem
        /// </summary>
        public PrecoProduto TotalLimiteDiario { get { return list.GetTotalProdutoLimiteDiario(); } }
        
        /// <summary>
        /// Formats the sum of both price components with VAT. For example, 3.00 normal plus 5.00
        /// second component gives the string for 8.00.
        /// </summary>
        public string TotalAsStr { get { return MioConv.ToStr(Total.ValorComIva + Total.Valor2ComIva); } }
        
        public string Total1AsStr { get { return MioConv.ToStr(Total.ValorComIva); } }
        public string Total2AsStr { get { return MioConv.ToStr(Total.Valor2ComIva); } }

        /// <summary>
        /// Total do carregamento pendente
        /// </summary>
        public decimal TotalCarregamentoPendente { get { return _TotalCarregamentoPendente; } set { _TotalCarregamentoPendente = value; } }

        /// <summary>
        /// Linhas que estão em seção
        /// </summary>
        public PosSessionProducts Lines { get { return list; } }

        /// <summary>
        /// Retorna o utilizador da conta
        /// </summary>
        public Utilizador Utilizador { get { return GetUtilizador(); } }
        /// <summary>
        /// Returns null when the session has no account; callers such as AnaliseSaldo and
        /// AddBonificado dereference Utilizador directly.
        /// </summary>
        private Utilizador GetUtilizador()
        {
            if (this.Conta == null) return null;
            return this.Conta.Utilizador;
        }

        /// <summary>
        /// Inside this method, mode is the close-mode parameter and hides the session-mode field.
        /// Cancel and any value not listed fall through to CancelSession, which writes nothing.
        /// </summary>
        public PosSessionResult Close(CloseSessionMode mode, bool MakeVale)
        {
            PosSessionResult res = null;
            switch (mode)
            {
                case CloseSessionMode.Ok:
                    res = ConfirmSession();
                    break;
                case CloseSessionMode.VD:
                    res = ConfirmVDSession();
                    break;

                case CloseSessionMode.VendaDirecta:
                    res = ConfirmVendaDirectaSession(MakeVale);
                    break;
                case CloseSessionMode.VendaDirectaVale:
                    res = ConfirmVendaDirectaValeSession(MakeVale);
                    break;
                default:
                    res = CancelSession();
                    break;
            }

            // Runs only after a successful close with a pending API transaction and a produced
            // document. The API record then gets the document ID and a state date.
            if (res.IsOk() && !String.IsNullOrEmpty(this.TrsactionID))
            {
                DocumentoAPI d = DocumentoAPI.DocumentoMovimento(this.TrsactionID);
                if (d != null && res.Doc != null)
                {
                    d.refDocumento = res.Doc.DocumentoID;

                    // State "004" is written unless the configured payment API type is SPG; in
                    // that case only the document link and date are updated.
                    if (!(MioApplication.SIGE.Params.Multibanco.APIPagamentoTipos == APIPagamentoTipos.SPG))    
                       d.Estado = "004";
                    
                    d.DataEstado = Sige3AppBase.Now;
                    d.Update();
                    this.TrsactionID = ""; //eleminar depois de fazer update ao API
                }
            }
            return res;
        }

        /// <summary>
        /// Cash-voucher close: writes a single operation-proof document that holds the pending cash
        /// amount, plus an optional receipt.
        /// </summary>
        private PosSessionResult ConfirmVendaDirectaValeSession(bool MakeVale)
        {
            // With MakeVale false nothing is written and no transaction is opened; the result is
            // Ok with a null document.
            if (MakeVale ==false ) //Pagamento em numerário (sem vale)
                return PosSessionResult.Ok((ItblDocumentoBase)null); 
            
            bool TransStart = true;
            DateTime dataLocal = Sige3AppBase.Now;

            // The series is looked up before the transaction starts but checked inside it, so its
            // null case goes through the same rollback path as other failures.
            TipoDocumentoSerie serie_juma = MioApplication.SIGE.Params.Serie.GetSerie(dataLocal, QuabeLor.Types.Enums.TipoConfiguracaoSerie.ComprovativoOperacao);
            
            
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);

            try
            {
                Documento doc1 = null;

                if (serie_juma == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return PosSessionResult.SerieNull();
                }

                doc1 = new Documento(Sige3AppBase.Database);
                doc1.CAE = this.CAE;
                if (CentroCusto != null)
                    doc1.refCentroCusto = CentroCusto.ID;
                if (UtilizadorClasse != null) 
                    doc1.refUtilizadorClasse = UtilizadorClasse.ID;
                
                // The customer is chosen in order: the account's user, then t, then the public
                // customer from parameters.
                if (Utilizador!=null)
                    doc1.FillUtilizador(serie_juma, dataLocal, Utilizador);
                else if (t != null) 
                    doc1.FillTerceiro(serie_juma, dataLocal, t);
                else doc1.FillTerceiro(serie_juma, dataLocal, MioApplication.SIGE.Params.ClientePublico);

                // The document carries one value line; for example, with TotalCarregamentoPendente
                // 20.00 its total is 20.00, whatever the session lines hold.
                doc1.Linhas.AddValor(MioResources.EntregaNumerario, TotalCarregamentoPendente);

                InsertAndIntegrateResult res;
                // In barcode mode SemStock, with consumption stock deduction on, the document is
                // integrated without moving stock; otherwise it is fully integrated.
                if (MioApplication.SIGE.POS.Params.FuncionamentoCodigoBarras == QuabeLor.Types.Enums.FuncionamentoCodigoBarras.SemStock && MioApplication.SIGE.POS.Params.DescontaStockComsumo)
                {
                    res = doc1.InsertAndIntegrateSemIntegrarStock(false);
                }
                else
                {
                    res = doc1.InsertAndIntegrate(false);
                }

                if (!res.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return PosSessionResult.Doc_Error(res.GetErrorMessage());
                }

                InsertAndIntegrateResult res3 = null;

                // A receipt is produced for the VD modes, or for a sale without card whose
                // document type is not a simplified invoice. In every other case res3 stays null.
                if (this.Mode == Modes.KIOSKVD ||
                    this.Mode == Modes.POSVD ||
                    (IsVendaSemCartao && doc1.TipoDocumentoTipo != TiposDocumento.FaturaSimplificada))
                {
                    res3 = Documento.CreateRecibo(doc1, dataLocal, DocumentoPagamento);
                }

                if (res3 != null && !res3.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return PosSessionResult.Doc_Error(res3.GetErrorMessage());
                }

                // The money session is linked to the receipt when one was created, otherwise to
                // the main document.
                if (MoneySession != null)
                {
                    MoneySession.Documento = (res3 != null ? res3.Documento : doc1) as Documento;
                    MoneySession.Update();
                }

                // Clears any pending reversal so a later close does not reverse the same document
                // again.
                _docExtorno = null;

                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);

                return PosSessionResult.Ok(doc1);
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return PosSessionResult.Error(ex);
            }
        }

        /// <summary>
        /// Direct-sale close: writes a sales document from the lines and, when more cash was handed
        /// over than the total, a voucher document that carries the difference.
        /// </summary>
        private PosSessionResult ConfirmVendaDirectaSession(bool makeVale)
        {
            // Sets the flag on the session itself, so it stays true for later closes and balance
            // checks on this instance.
            IsVendaSemCartao = true;

            DateTime dataLocal = Sige3AppBase.Now;
            bool TransStart = true;


            // The VendaDirectaDocumentoInterno parameter chooses between the delivery series, for
            // an internal document, and the sale series.
            TipoDocumentoSerie serie_Normal = null;
            if (MioApplication.SIGE.POS.Params.VendaDirectaDocumentoInterno)
            {
                serie_Normal = MioApplication.SIGE.Params.Serie.GetSerie(dataLocal, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSEntregaDesktop);
            }
            else
            {
                serie_Normal = MioApplication.SIGE.Params.Serie.GetSerie(dataLocal, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSVendaDesktop);
            }

            TipoDocumentoSerie serie_juma = MioApplication.SIGE.Params.Serie.GetSerie(dataLocal, QuabeLor.Types.Enums.TipoConfiguracaoSerie.ComprovativoOperacao);
            Documento doc2 = null;

            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);

            try
            {
                Documento doc1 = null;

                // Both series are required even when no voucher is issued, so a missing
                // operation-proof series blocks plain direct sales too.
                if (serie_Normal == null || serie_juma == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return PosSessionResult.SerieNull();
                }

                doc1 = new Documento(Sige3AppBase.Database);

                if (CentroCusto != null)
                    doc1.refCentroCusto = CentroCusto.ID;
                if (UtilizadorClasse != null) doc1.refUtilizadorClasse = UtilizadorClasse.ID;

                doc1.Obs = Obs;
                
                if (Utilizador!=null)
                    doc1.FillUtilizador(serie_Normal, dataLocal, Utilizador);
                else if (t != null) doc1.FillTerceiro(serie_Normal, dataLocal, t);
                else doc1.FillTerceiro(serie_Normal, dataLocal, MioApplication.SIGE.Params.ClientePublico);

                // The payment is attached before the lines are filled, so it is part of the
                // document when it is inserted.
                if (DocumentoPagamento != null) doc1.Pagamentos.Add(DocumentoPagamento);


                // Any failure from filling the lines is reported as a stock shortage, whatever the
                // actual cause.
                ProdutoVendaResult resp = list.FillDocVenda(doc1);
                if (!resp.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return PosSessionResult.SemStockProduto();
                }

                // For the listed invoice and receipt types, the document is marked as
                // invoice-receipt for card-less sales when the configuration does not print a
                // separate cash-sale receipt.
                if ((doc1.TipoDocumentoTipo == TiposDocumento.FaturaRecibo || doc1.TipoDocumentoTipo == TiposDocumento.Fatura || doc1.TipoDocumentoTipo == TiposDocumento.ReciboVendaADinheiro || doc1.TipoDocumentoTipo == TiposDocumento.TalaoVendaADinheiro || doc1.TipoDocumentoTipo == TiposDocumento.FaturaReciboGalvaZa || doc1.TipoDocumentoTipo == TiposDocumento.RecaFasoFaoGalvaZa || doc1.TipoDocumentoTipo == TiposDocumento.ReciboDesconto) && !MioApplication.SIGE.Params.Documento.ImprimeReciboVendaDinheiro && IsVendaSemCartao)
                    doc1.IsFacturaRecibo = true;

                InsertAndIntegrateResult res;
                if (MioApplication.SIGE.POS.Params.FuncionamentoCodigoBarras == QuabeLor.Types.Enums.FuncionamentoCodigoBarras.SemStock && MioApplication.SIGE.POS.Params.DescontaStockComsumo)
                {
                    res = doc1.InsertAndIntegrateSemIntegrarStock(false);
                }
                else
                {
                    res = doc1.InsertAndIntegrate(false);
                }
                if (!res.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return PosSessionResult.Doc_Error(res.GetErrorMessage());
                }

                // The non-short-circuit & evaluates both sides. Example: pending 20.00 and total
                // 12.50 give lines of +20.00 and -12.50, so the voucher nets 7.50. makeVale is
                // cleared so the later voucher block is skipped.
                if (TotalCarregamentoPendente > Total.TotalComIVa & makeVale)
                {
                    makeVale = false;
                    doc2 = new Documento(Sige3AppBase.Database);
                    doc2.FillTerceiro(serie_juma, Sige3AppBase.Now, MioApplication.SIGE.Params.ClientePublico);

                    doc2.Linhas.AddValor(MioResources.EntregaNumerario, TotalCarregamentoPendente);

                    doc2.Linhas.AddValor(doc1.Descricao, -Total.TotalComIVa);


                    var res5 = doc2.InsertAndIntegrate(false);
                    if (!res5.IsOk())
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                        return PosSessionResult.Doc_Error(res5.GetErrorMessage());
                    }
                }

                InsertAndIntegrateResult res3 = null;

                if (this.Mode == Modes.KIOSKVD ||
                    this.Mode == Modes.POSVD ||
                    (IsVendaSemCartao && doc1.TipoDocumentoTipo != TiposDocumento.FaturaSimplificada))
                {
                    // The voucher is linked to the sale only here, just before the receipt is
                    // created; without a receipt ValeEmitido is not set.
                    doc1.ValeEmitido = doc2;
                    res3 = Documento.CreateRecibo(doc1, dataLocal, DocumentoPagamento);
                }

                if (res3 != null && !res3.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return PosSessionResult.Doc_Error(res3.GetErrorMessage());
                }


                if (MoneySession != null)
                {
                    MoneySession.Documento = (res3 != null ? res3.Documento : doc1) as Documento;
                    MoneySession.Update();
                }
                
                // Builds a voucher as a miscellaneous-operations document that is inserted without
                // integration. A zero insert ID rolls everything back.
                if (TotalCarregamentoPendente > Total.TotalComIVa & makeVale)
                {
                    makeVale = false;
                    doc2 = new Documento(Sige3AppBase.Database);
                    doc2.FillOperacoesDiversas(serie_juma, Sige3AppBase.Now);

                    // When the cash counted by the money session differs from the pending amount,
                    // the difference is booked as change. Example: counted 25.00 and pending 20.00
                    // give +25.00 and -5.00, then minus the sale total.
                    if (MoneySession != null && MoneySession.GetTotalsemTroco() - TotalCarregamentoPendente != 0)
                    {
                        doc2.Linhas.AddValor(MioResources.EntregaNumerario, MoneySession.GetTotalsemTroco());
                        doc2.Linhas.AddValor(MioResources.Troco, -(MoneySession.GetTotalsemTroco() - TotalCarregamentoPendente));
                    }
                    else
                    {
                        doc2.Linhas.AddValor(MioResources.EntregaNumerario, TotalCarregamentoPendente);
                    }
                    doc2.Linhas.AddValor(doc1.Descricao, -Total.TotalComIVa);
                    long rrr = doc2.Insert();
                    if (rrr == 0)
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                        return PosSessionResult.Doc_Error(doc2.ErrorMsg());
                    }
                }
                _docExtorno = null;

                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                // The second document in the result is the voucher when one was written, so
                // callers get one or two documents.
                if (doc2 == null)
                    return PosSessionResult.Ok(doc1);
                return PosSessionResult.Ok(doc1, doc2);
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return PosSessionResult.Error(ex);
            }
        }

        /// <summary>
        /// Only the Insuficiente result counts as too little balance; other failures, such as an
        /// exceeded daily limit or an invalid account type, make this return true. Because it calls
        /// AnaliseSaldo, it may also write the SIGA negative-meal count.
        /// </summary>
        public bool TemSaldoSuficiente()
        {
            return (RequerAutorizacao && UtilizadorAutoriza != null)
                || AnaliseSaldo(Conta).Result != AnaliseSaldoResult.Results.Insuficiente;
            // se requer autorizacao para vender tem saldo suficiente
        }
        /// <summary>
        /// Dispatches on the session mode field. RESTAURANTE uses the ticket path when a Senha is
        /// attached, and KIOSKTICKETSENTREGA and none fall to the unknown-mode result.
        /// </summary>
        private PosSessionResult ConfirmSession()
        {
            switch (mode)
            {
                case Modes.POSEntrega:
                    return ConfirmEntrega();
                case Modes.SENHA:
                    return ConfirmSenha();
                case Modes.RESTAURANTE:
                    // A restaurant session with a ticket is billed exactly like a ticket-mode
                    // session.
                    if (Senha != null)
                        return ConfirmSenha();
                    else
                        return ConfirmRestaurante();
                case Modes.POS:
                    return ConfirmPOS();
                case Modes.POSVD:
                    return ConfirmPOSVD();
                case Modes.POSEntrada:
                    return ConfirmPOSEntrada();
                case PosSession.Modes.KIOSK:
                    return ConfirmKiosk();
                case PosSession.Modes.KIOSKVD:
                    return ConfirmKioskVD();
                default:
                    return PosSessionResult.POSMode_desconhecido();
            }
        }

        /// <summary>
        /// Incremental delivery close: invoices the session lines against an incremental order,
        /// pays them from its balance and records each delivered product against the order details.
        /// </summary>
        private PosSessionResult ConfirmEntrega()
        {
            PosSessionResult retorno;

            // A missing incremental order is reported with the account-missing result.
            if (EntregaIncremental == null)
            {
                return PosSessionResult.ContaNull();
            }

            Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
            try
            {
                Terceiro c;

                if (EntregaIncremental.Documento == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return retorno = PosSessionResult.Doc_Error(MioResources.Erro);
                }
                TipoDocumentoSerie serie;

                // Orders whose document is a discount receipt use the delivery-invoice series; all
                // others use the desktop delivery series.
                if (EntregaIncremental.Documento.TipoDocumentoTipo == TiposDocumento.ReciboDesconto)
                {
                    serie = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now,
                        QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSEntregaFatura);
                }
                else
                    serie = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now,
                        QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSEntregaDesktop);

                if (serie == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return retorno = PosSessionResult.SerieNull();
                }


                Documento doc = new Documento(Sige3AppBase.Database);


                if (CentroCusto != null)
                    doc.refCentroCusto = CentroCusto.ID;

                // The public customer object from parameters has its name, NIF and address
                // overwritten, taken from t when set and otherwise from the order's original
                // document.
                c = MioApplication.SIGE.Params.ClientePublico;
                if (t != null)
                {
                    c.Nome = t.Nome;
                    c.NIF = t.NIF;
                    c.Morada = t.Morada;
                }
                else
                {
                    c.Nome = EntregaIncremental.Documento.Nome;
                    c.NIF = EntregaIncremental.Documento.NIF;
                    c.Morada = EntregaIncremental.Documento.Morada;
                }

                doc.FillTerceiro(serie, Sige3AppBase.Now, c);
                doc.Linhas.AddTexto(MioResources.Senha + " Nº " + EntregaIncremental.ID.ToString());

                // The check fails only when the normal total exceeds the order's remaining
                // balance, unless a zero total with negative-balance sales allowed passes
                // outright.
                var resSaldo = AnaliseSaldo(EntregaIncremental.GetSaldo());
                if (!resSaldo.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return retorno = PosSessionResult.AnaliseSaldoResultError(resSaldo);
                }

                ProdutoVendaResult resp = list.FillDocVenda(doc);
                if (!resp.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return retorno = PosSessionResult.SemStockProduto();
                }

                // The payment uses the default ticket payment method and always covers the full
                // document total with VAT.
                DocumentoPagamento pagamento = new DocumentoPagamento(Sige3AppBase.Database);
                pagamento.Modo = ModoPagamento.getDefaultSenha();
                pagamento.ValorEntregue = doc.Totais.TotalComIva;

                doc.Pagamentos.Add(pagamento);
                doc.IsFacturaRecibo = true;

                var res = doc.InsertAndIntegrateSemIntegrarStock(false);
                if (!res.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return retorno = PosSessionResult.Doc_Error(res.GetErrorMessage());
                }
                //ASsocio o pagamento ao documento
                DocumentoPagamentoList pags = new DocumentoPagamentoList(Sige3AppBase.Database);
                // The payment is saved again against the inserted document so it carries the
                // document reference.
                pags.Add(pagamento);
                pags.InsertOrUpdate(doc);
                
                // Details are read after insertion so each document line can be matched by product
                // ID to the order's remaining balance.
                var detalhes = EntregaIncremental.GetProdutosComSaldo();
                //Passa os documentos para as envtregas e associa a respectiva linha do documento de encomenda
                foreach (DocumentoLinha item in doc.Linhas)
                {
                    // Text lines, such as the ticket-number line added above, have no product and
                    // are skipped.
                    if (item.refProduto == 0)
                        continue;
                    // Find returns the first detail with the same product. A matching detail is
                    // integrated with the line quantity truncated to an integer; a product not on
                    // the order gets a new detail.
                    EntregaIncrementalDetalhe det = detalhes.Find(p => p.refProduto == item.refProduto);
                    if (det != null)
                        det.Intregar(false, (int)item.Quant, item.Produto, item);
                    else
                        EntregaIncrementalDetalhe.InsertByEntrega(EntregaIncremental, item.Quant, item.Produto, item);
                    
                }

                Sige3AppBase.Database.CommitIfStartedByMe(true);
                return retorno = PosSessionResult.Ok(doc);
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(true);
                return retorno = PosSessionResult.Error(ex);
            }
        }

        /// <summary>
        /// Ticket close: bills the lines against a prepaid ticket, tops the document up to the
        /// ticket value, issues a receipt and marks the ticket as used.
        /// </summary>
        private PosSessionResult ConfirmSenha()
        {
            //Emite faturas no POS normal

            if (Senha == null)
                return PosSessionResult.SenhaNull();


            Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
            try
            {
                Terceiro c;
                // The ticket's processing record is required, because both the series and the
                // customer data come from it.
                if (Senha.Processamento == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return PosSessionResult.Doc_Error(MioResources.Erro);
                }

                TipoDocumentoSerie serie;
                // PAE tickets use the delivery-invoice series and customer data from processing;
                // other tickets use the desktop delivery series and an internal document.
                if (Senha.Processamento.Tipo == SenhaTipos.PAE)
                {
                    serie = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSEntregaFatura);
                }
                else
                    serie = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSEntregaDesktop);

                if (serie == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return PosSessionResult.SerieNull();
                }

                Documento doc = new Documento(Senha.Database);
                if (CentroCusto != null)
                    doc.refCentroCusto = CentroCusto.ID;

                c = MioApplication.SIGE.Params.ClientePublico;
                // For PAE the public customer object from parameters is overwritten with the
                // processing's name, NIF, address, locality and postal code.
                if (Senha.Processamento.Tipo == SenhaTipos.PAE)
                {
                    doc.ForceDocumentoInterno = false; //Tem de sair Fatura ou Fatura Recibo
                    if (c == null)
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(true);
                        return PosSessionResult.TerceiroNull();
                    }
                    c.Nome = Senha.Processamento.ClienteNome;
                    c.NIF = Senha.Processamento.ClienteNIF;
                    c.Morada = Senha.Processamento.ClienteMorada;
                    c.Localidade = Senha.Processamento.ClienteLocalidade;
                    c.CodigoPostal = Senha.Processamento.ClienteCP;
                }
                else
                    doc.ForceDocumentoInterno = true;

                doc.FillTerceiro(serie, Sige3AppBase.Now, c);
                // A text line carrying the ticket serial number is added before the products.
                doc.Linhas.AddTexto(MioResources.Senha + " Nº " + Senha.SerieNum);

                // Passes unless the session's normal total is larger than the ticket value.
                var resSaldo = this.AnaliseSaldo(Senha.Valor);
                if (!resSaldo.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return PosSessionResult.AnaliseSaldoResultError(resSaldo);
                }

                ProdutoVendaResult resp = list.FillDocVenda(doc);
                if (Senha.Valor > doc.Totais.TotalComIva)
                    doc.Linhas.AddNormal(MioApplication.SIGE.POS.Params.ProdutoAcertoSenhas, 1, new PrecoProduto(Senha.Valor - doc.Totais.TotalComIva, 0));


                // The fill result is checked only after the adjustment line has been added; a
                // failure still rolls everything back as a stock shortage.
                if (!resp.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return PosSessionResult.SemStockProduto();
                }

                doc.IsFacturaRecibo = true;

                var res = doc.InsertAndIntegrate(false);
                if (!res.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return PosSessionResult.Doc_Error(res.GetErrorMessage());
                }

                // A receipt is always produced on this path, using the session payment and the
                // same customer object.
                var res2 = Documento.CreateRecibo(doc, Sige3AppBase.Now, this.DocumentoPagamento, c);
                if (!res2.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return PosSessionResult.Doc_Error(res2.GetErrorMessage());
                }


                // An attached suspended sale is closed against the new document before the ticket
                // update.
                if (this.VendaSuspensa != null)
                {
                    VendaSuspensa.Close(doc);
                }


                // The ticket is marked used only after all documents are written; a failed update
                // rolls back the documents as well.
                Senha.refDocumento = doc.ID;
                Senha.Estado = SenhaEstados.Utilizada;
                if (!Senha.Update())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return PosSessionResult.Doc_Error(Senha.ErrorMsg());
                }
                Sige3AppBase.Database.CommitIfStartedByMe(true);
                return PosSessionResult.Ok(doc);
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(true);
                return PosSessionResult.Error(ex);
            }
        }

        /// <summary>
        /// Turns the lines into a takeaway order instead of a document. Lines are sorted into three
        /// lists by takeaway type, and lines without a product or with any other type are left out.
        /// </summary>
        private PosSessionResult ConfirmTakeaway(bool verificasaldo)
        {
            ProdutoQuantidade pq;
            ProdutoQuantidadeList plistA = new ProdutoQuantidadeList();  //Produtos do tipo Agenda, 
            ProdutoQuantidadeList plistBag = new ProdutoQuantidadeList();  //Produtos do tipo Bebid, 
            ProdutoQuantidadeList plistAcomp = new ProdutoQuantidadeList();  //Produtos do tipo Acompanhamentos, 
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Produto != null)
                {
                    pq = new ProdutoQuantidade();
                    pq.Produto = list[i].Produto;
                    pq.Quantidade = list[i].Quant;

                    pq.ProdutoID = list[i].Produto.ID;
                    // The weight uses the quantity truncated to an integer; for example, quantity
                    // 2.7 with product weight 150 gives 300.
                    pq.Peso = (int)list[i].Quant * list[i].Produto.ProdutoPeso;
                    switch (list[i].Produto.TakeawayTipos)
                    {
                        case TakeawayTipos.Agenda:
                            plistA.Add(pq);
                            break;
                        case TakeawayTipos.Bebidas:
                            plistBag.Add(pq);
                            break;
                        case TakeawayTipos.Acompanhamentos:
                            plistAcomp.Add(pq);
                            break;
                        default:
                            break;
                    }
                }

            }
            // Period and post are checked only after the lists are built; neither check touches
            // the database.
            if (TakeawayPeriodo == null)
                return PosSessionResult.Doc_Error(MioResources.ENecessarioEscolherPeriodo);

            if (TakeawayPostos == null)
                return PosSessionResult.Doc_Error(MioResources.ENecessarioEscolherPosto);

            // verificasaldo is true from the POS close and false from the VD close, and is passed
            // on to the order creation.
            return TakeawayEncomendas.Encomendar(plistA, plistBag, plistAcomp, Utilizador, HoraEncomenda, TakeawayPostos.ID, TakeawayPeriodo.ID, verificasaldo);
        }

        /// <summary>
        /// Restaurant close without a ticket. It calls the five-argument ConfirmCreateDoc directly,
        /// so no account is required here and the account-type series overrides are not applied.
        /// </summary>
        private PosSessionResult ConfirmRestaurante()
        {
            // When t is null it is replaced with the public customer, and the field keeps that
            // value after this call.
            DateTime data_local = GetPOSDate();
            //Como o terceiro nao e sobreposto, entao vai buscar o Params.ClientePublico()
            
            if (t == null)
                t = MioApplication.SIGE.Params.ClientePublico;

           

            // Internal documents use the delivery or expense-slip series and drop the account.
            // Sales with an account use the kiosk-with-discount series; otherwise the sale series
            // is used. ForcaFactura picks the non-simplified variant of the series.
            TipoDocumentoSerie s;
            UtilizadorConta conta = Conta;
            if (DocumentoInterno && !TalaoDespesa)
            {
                if (TalaoDespesa) //Mesmo que a série seja DocumentoInterno, no caso de Talão de despesa vai buscar o seriTalaoDespesa 
                    s = MioApplication.SIGE.Params.Serie.GetSerie(data_local, QuabeLor.Types.Enums.TipoConfiguracaoSerie.TalaoDespesa);
                else s = MioApplication.SIGE.Params.Serie.GetSerie(data_local, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSEntregaDesktop);
                    conta = null;
                    IsVendaSemCartao = false;
            }
            else if (DocumentoInterno && TalaoDespesa)
            {
                s = MioApplication.SIGE.Params.Serie.GetSerie(data_local, QuabeLor.Types.Enums.TipoConfiguracaoSerie.TalaoDespesa);
                conta = null;
                IsVendaSemCartao = false;
            }
            else if (Conta!=null)
            {
                // GetSerie's result is dereferenced for SerieNaoSimplificada, so a missing series
                // here throws before any transaction is opened.
                if (this.ForcaFactura)
                    s = MioApplication.SIGE.Params.Serie.GetSerie(data_local, QuabeLor.Types.Enums.TipoConfiguracaoSerie.KioskComDescontoDesktop).SerieNaoSimplificada;
                else
                    s = MioApplication.SIGE.Params.Serie.GetSerie(data_local, QuabeLor.Types.Enums.TipoConfiguracaoSerie.KioskComDescontoDesktop);
            }
            else
            {
                if (this.ForcaFactura)
                    s = MioApplication.SIGE.Params.Serie.GetSerie(data_local, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSVendaDesktop).SerieNaoSimplificada;
                else
                    s = MioApplication.SIGE.Params.Serie.GetSerie(data_local, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSVendaDesktop);
            }
            // t is passed as customer; with a null account, ConfirmCreateDoc fills the document
            // from that customer.
            return ConfirmCreateDoc(true, s, t, conta, data_local);
        }
        /// <summary>
        /// Normal POS close. Takeaway sessions become orders with a balance check; all others go
        /// through the account overload, which returns the account-missing result when Conta is
        /// null.
        /// </summary>
        private PosSessionResult ConfirmPOS()
        {
            DateTime data_local = GetPOSDate();
            if (IsTakeaway)
                return ConfirmTakeaway(true);


            // Series precedence: internal without expense slip uses delivery, internal with
            // expense slip uses expense slip, ForcaFactura uses the non-simplified
            // kiosk-with-discount series, and otherwise the kiosk-with-discount series.
            return ConfirmCreateDoc(
                true,
                DocumentoInterno && !TalaoDespesa ?
                    MioApplication.SIGE.Params.Serie.GetSerie(data_local, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSEntregaDesktop) :
                    DocumentoInterno && TalaoDespesa ?
                    MioApplication.SIGE.Params.Serie.GetSerie(data_local, QuabeLor.Types.Enums.TipoConfiguracaoSerie.TalaoDespesa) :
                    ForcaFactura ?
                        MioApplication.SIGE.Params.Serie.GetSerie(data_local, QuabeLor.Types.Enums.TipoConfiguracaoSerie.KioskComDescontoDesktop).SerieNaoSimplificada
                        : MioApplication.SIGE.Params.Serie.GetSerie(data_local, QuabeLor.Types.Enums.TipoConfiguracaoSerie.KioskComDescontoDesktop),
                Conta, data_local);
        }
        /// <summary>
        /// Card-less sale to the public customer. The customer's details come from t unless the
        /// VDUsaClienteFinal parameter keeps the public customer's own details.
        /// </summary>
        private PosSessionResult ConfirmPOSVD()
        {
            IsVendaSemCartao = true;
            Terceiro c = new Terceiro(Sige3AppBase.Database);
            c = MioApplication.SIGE.Params.ClientePublico;

            if (c == null)
                return PosSessionResult.TerceiroNull();

            // The public customer object from parameters is modified in place with t's name, NIF,
            // address, postal code and locality.
            if (t != null && !MioApplication.SIGE.POS.Params.VDUsaClienteFinal)
            {
                c.Nome = t.Nome;
                c.NIF = t.NIF;
                c.Morada = t.Morada;
                c.CodigoPostal = t.CodigoPostal;
                c.Localidade = t.Localidade;
            }

            DateTime data_local = GetPOSDate();

            // Unlike ConfirmPOS, ForcaFactura is checked first here, so it wins over
            // DocumentoInterno. A null account is passed, so no balance check runs.
            return ConfirmCreateDoc
                (
                true,
                ForcaFactura ?
                    MioApplication.SIGE.Params.Serie.GetSerie(data_local, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSVendaDesktop).SerieNaoSimplificada
                : DocumentoInterno && !TalaoDespesa ?
                    MioApplication.SIGE.Params.Serie.GetSerie(data_local, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSEntregaDesktop) :
                DocumentoInterno && TalaoDespesa ?
                    MioApplication.SIGE.Params.Serie.GetSerie(data_local, QuabeLor.Types.Enums.TipoConfiguracaoSerie.TalaoDespesa) :                                             
                    MioApplication.SIGE.Params.Serie.GetSerie(data_local, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSVendaDesktop),
                c,
                null,
                data_local
                );
        }

        public QuabeLor.BusinessLayer.IOs.ProdutoIOTipo TipoIO { get; set; }

        public Armazem ArmazemDestino { get; set; }
        public Armazem ArmazemOrigem { get; set; }

        /// <summary>
        /// Stock entry mode: a chosen source or destination warehouse means a transfer; otherwise
        /// the IO type selects an entry or exit adjustment document without a customer or account.
        /// </summary>
        private PosSessionResult ConfirmPOSEntrada()
        {
            DateTime data = GetPOSDate();
            // Either warehouse being set is enough to choose the transfer path, whatever TipoIO
            // holds.
            if (ArmazemDestino != null||ArmazemOrigem!=null)
            {
                return TransferirStock(data); 
            }
            else if (this.TipoIO == QuabeLor.BusinessLayer.IOs.ProdutoIOTipo.RegularizacaoEntrada)
                return ConfirmCreateDoc(true, MioApplication.SIGE.Params.Serie.GetSerie(data, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSEntrada), data);
            else if (this.TipoIO == QuabeLor.BusinessLayer.IOs.ProdutoIOTipo.RegularizacaoSaida)
                return ConfirmCreateDoc(true, MioApplication.SIGE.Params.Serie.GetSerie(data, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSSaida), data);
            return PosSessionResult.POSMode_desconhecido();
        }


        public Caucao Caucao { get; set; }
        /// <summary>
        /// Moves the session lines between this post's warehouse and another one by writing an exit
        /// document and then an entry document in one transaction.
        /// </summary>
        private PosSessionResult TransferirStock(DateTime data)
        {
            //obter as séries para os documentos internos
            TipoDocumentoSerie serieEntradaStock = MioApplication.SIGE.Params.Serie.GetSerie(data, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSEntrada);
            if (serieEntradaStock == null)
                return PosSessionResult.SerieNull();

            TipoDocumentoSerie serieSaidaStock = MioApplication.SIGE.Params.Serie.GetSerie(data, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSSaida);
            if (serieSaidaStock == null)
                return PosSessionResult.SerieNull();


            InsertAndIntegrateResult res = null;
            Armazem ArmazemSaida = null;

            Armazem ArmazemEntrada = null;

            // With ArmazemOrigem set, the exit-series document is placed on the origin warehouse
            // and the entry-series document on the post's warehouse. When both are set, the
            // ArmazemDestino block runs last and its values win.
            if (ArmazemOrigem != null)
            {
                ArmazemEntrada = this.ArmazemOrigem;
                ArmazemSaida = MioApplication.PostoPC.Armazem;
            }

            if (ArmazemDestino != null)
            {
                ArmazemEntrada = MioApplication.PostoPC.Armazem;
                ArmazemSaida = this.ArmazemDestino;
            }

            // A transaction is started and finished here only when none is already open; otherwise
            // the caller's transaction governs commit and rollback.
            bool _trans = !Sige3AppBase.Database.IsInTransaction;
            Sige3AppBase.Database.StartTransactionIfStartedByMe(_trans);            
            try
            {
                // The first document uses the exit series and exit-adjustment lines on
                // ArmazemEntrada.
                Documento doc = new Documento(Sige3AppBase.Database);
                doc.Obs = Obs;
                doc.CAE = this.CAE;                
                doc.FillOperacoesDiversas(serieSaidaStock, data);
                doc.refArmazem = ArmazemEntrada.ID;
                 
                
                PosCanBuyResult resp = list.FillDocCompra(doc, QuabeLor.BusinessLayer.IOs.ProdutoIOTipo.RegularizacaoSaida);
                if (!resp.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(_trans);
                    return PosSessionResult.ErroNaCriacaoDocumentoEntrada(resp);
                }
                res = doc.InsertAndIntegrate(false);
                if (!res.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(_trans);
                    return PosSessionResult.Doc_Error(res.GetErrorMessage());
                }

                // The second document uses the entry series and entry-adjustment lines on
                // ArmazemSaida; a failure here also rolls back the first document.
                Documento doc2 = new Documento(Sige3AppBase.Database);
                doc2.Obs = Obs;
                doc2.CAE = this.CAE;
                doc2.FillOperacoesDiversas(serieEntradaStock, data);
                doc2.refArmazem = ArmazemSaida.ID;
                PosCanBuyResult resp2 = list.FillDocCompra(doc2, QuabeLor.BusinessLayer.IOs.ProdutoIOTipo.RegularizacaoEntrada);
                if (!resp2.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(_trans);
                    return PosSessionResult.ErroNaCriacaoDocumentoEntrada(resp2);
                }
                res = doc2.InsertAndIntegrate(false);
                if (!res.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(_trans);
                    return PosSessionResult.Doc_Error(res.GetErrorMessage());
                }
                Sige3AppBase.Database.CommitIfStartedByMe(_trans);

                return PosSessionResult.Ok();
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(_trans);
                return PosSessionResult.Error(ex);
            }
        }
        /// <summary>
        /// The kiosk always goes through the account overload, so a session without an account
        /// fails with the account-missing result.
        /// </summary>
        private PosSessionResult ConfirmKiosk()
        {
            DateTime data = GetPOSDate();
            return ConfirmCreateDoc(true, MioApplication.SIGE.Params.Serie.GetSerie(data, QuabeLor.Types.Enums.TipoConfiguracaoSerie.KioskComDescontoDesktop), Conta, data);
        }
        private PosSessionResult ConfirmKioskVD()
        {
            return PosSessionResult.Error(new Exception(MioResources.TheMethodOrOperationIsNotImplemented));
        }
        /// <summary>
        /// When true, balance checks and account-switching are skipped, and receipts may be issued
        /// for non-simplified documents. Several close paths set it to true and never reset it.
        /// </summary>
        public bool IsVendaSemCartao { get; set; }

        /// <summary>
        /// Card-less close with the sale series. Takeaway sessions become orders without a balance
        /// check; others still need an account, because Conta goes through the account overload.
        /// </summary>
        private PosSessionResult ConfirmVDSession()
        {
            IsVendaSemCartao = true;
            DateTime data2 = GetPOSDate();
            if (IsTakeaway)
                return ConfirmTakeaway(false);
            
            return ConfirmCreateDoc(true, 
                ForcaFactura ?  MioApplication.SIGE.Params.Serie.GetSerie(data2, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSVendaDesktop).SerieNaoSimplificada 
                :MioApplication.SIGE.Params.Serie.GetSerie(data2, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSVendaDesktop), Conta, data2);
        }
        /// <summary>
        /// Account-less, customer-less variant: the document is filled as miscellaneous operations.
        /// </summary>
        private PosSessionResult ConfirmCreateDoc(bool TransStart, TipoDocumentoSerie serie, DateTime data)
        {
            return ConfirmCreateDoc(TransStart, serie, (Terceiro)null, (UtilizadorConta)null, data);
        }
        /// <summary>
        /// Requires an account, then lets its type override the series before delegating.
        /// </summary>
        private PosSessionResult ConfirmCreateDoc(bool TransStart, TipoDocumentoSerie serie, UtilizadorConta conta, DateTime data)
        {
            if (conta == null)
                return PosSessionResult.ContaNull();

            // Common accounts keep the given series, except students when credit authorisation is
            // on, who get the delivery series. Family accounts use the debit sale series and
            // dependent accounts the delivery series; other types keep the given series.
            if (conta.Tipo == ContaTipos.Comum)
            {
                if (conta.Utilizador.Tipo == UtilizadorTipos.aluno && MioApplication.SIGE.Params.Multibanco.AutorizacaoDeCredito)
                    serie = MioApplication.SIGE.Params.Serie.GetSerie(data, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSEntregaDesktop);
            }
            else if (conta.Tipo == ContaTipos.Familia)
                serie = MioApplication.SIGE.Params.Serie.GetSerie(data, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSVendaADebito);

            else if (conta.Tipo == ContaTipos.Dependente)
                serie = MioApplication.SIGE.Params.Serie.GetSerie(data, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSEntregaDesktop);
            

            return ConfirmCreateDoc(TransStart, serie, (Terceiro)null, conta, data);
        }
        /// <summary>
        /// Central document writer used by most close paths; cli and conta choose how the
        /// document's customer is filled, and TransStart controls transaction ownership.
        /// </summary>
        private PosSessionResult ConfirmCreateDoc(bool TransStart, TipoDocumentoSerie serie ,Terceiro cli, UtilizadorConta conta, DateTime data)
        {
            AnaliseSaldoResult analisesaldoresult = null;

            // A common account linked to a SIGA wallet is swapped for the user's VDSIGA account
            // when SIGA integration and SIGA-account sales are on, the sale uses a card, the SIGA
            // ID parses to non-zero, the stored SIGA balance is positive, and total plus plan
            // balance is positive.
            if (MioApplication.SIGE.Params.Integracoes.IntegracaoSIGAActiva 
                && MioApplication.SIGE.Params.Integracoes.VendeProdutosPelaContaSIGA 
                && !IsVendaSemCartao 
                && conta != null 
                && conta.Tipo == ContaTipos.Comum 
                && conta.Utilizador != null
                && conta.Utilizador.SIGA != null 
                && MioConv.StrToInt(conta.Utilizador.SIGA.IDSiga) != 0
                && conta.Utilizador.SIGA.TemWallet 
                && Total.Total + conta.Plano.Saldo > 0 
                && QuabeLor.Business.SIGAUtilizadores.SIGAUtilizador.SaldoGuardado(conta.Utilizador)>0)
            {
                //Evitar que a conta fique negativa. Faço uma troca do tipo de conta para VDSIgaGestor
                conta = conta.Utilizador.GetConta(ContaTipos.VDSIGA);
            }

            // With student sales routed to invoicing, a student account is replaced by the user's
            // invoice account, created if needed, and the delivery series is used. This check runs
            // after the SIGA swap above.
            if (MioApplication.SIGE.POS.Params.VendaAlunosParaFaturacao &&  conta?.Utilizador?.Tipo == UtilizadorTipos.aluno)
            {
                serie = MioApplication.SIGE.Params.Serie.GetSerie(data, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSEntregaDesktop);
                conta = conta.Utilizador.EnsureContaBySectorTipo(ContaTipos.Fatura);
            }

            // Everything below runs in one transaction, so the reversal, the deposit return, the
            // sale and the receipt commit or roll back together.
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try
            {
                // The series is checked after the transaction starts so the null case follows the
                // same rollback path.
                if (serie == null)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return PosSessionResult.SerieNull();
                }
                Documento docExtorno = null;
                //Create Extorno
                if (_docExtorno != null)
                {
                    // A pending reversal document is reversed first, with the session payment as a
                    // list when there is one. The reversal document is returned in docExtorno and
                    // later becomes the second result document.
                    var res = _docExtorno.Extornar(false, out docExtorno, data, true, DocumentoPagamento == null ? null : DocumentoPagamento.AsList(), true, (TipoDocumentoSerie)null);
                    if (!res.IsOk())
                    {
                        docExtorno = null;
                        Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                        return PosSessionResult.Doc_Error(res.ErrorMsg);
                    }

                    // An estorno note overrides the reversal document's observations with a
                    // separate update.
                    if (!String.IsNullOrEmpty(ObsEstorno))
                    {
                        docExtorno.Obs = ObsEstorno;
                        docExtorno.Update();
                    }                    
                }

                Documento doc = new Documento(Sige3AppBase.Database);
                if (CentroCusto != null)
                    doc.refCentroCusto = CentroCusto.ID;

                doc.Obs = Obs;
                doc.CAE = this.CAE;

                if (UtilizadorClasse!=null)
                    doc.refUtilizadorClasse = UtilizadorClasse.ID;

                // These flags only ever set the document properties; when the session flag is
                // false the document keeps its own default.
                if (DocumentoInterno)
                    doc.ForceDocumentoInterno = true;

                // Sales needing authorisation are written without sales integration.
                if (RequerAutorizacao)
                    doc.IntegraVendas = false;

                // No account and no customer gives a miscellaneous-operations document. A customer
                // alone fills from that customer. An account fills from the account, and t then
                // overrides its NIF, address and name.
                if (conta == null)
                    if (cli == null)
                        doc.FillOperacoesDiversas(serie, data);
                    else
                        doc.FillTerceiro(serie, data, cli);
                else
                {
                    doc.FillUtilizador(serie, data, conta);
                    
                    // A set t replaces the name, NIF and address taken from the account;
                    // FaturaSemNIF further down can still replace them again.
                    if (t != null)
                    {
                        doc.NIF = t.NIF;
                        doc.Morada = t.Morada;
                        doc.Nome = t.Nome;
                    }
                }

                // The balance check runs only for card sales with an account; card-less sales and
                // account-less documents skip it.
                if (conta != null && !IsVendaSemCartao)
                {
                    // The same SIGA swap as at the top is tested again against the possibly
                    // switched account. When it applies, the session account is updated and the
                    // document refilled from the VDSIGA account.
                    if (MioApplication.SIGE.Params.Integracoes.IntegracaoSIGAActiva && MioApplication.SIGE.Params.Integracoes.VendeProdutosPelaContaSIGA && conta.Tipo == ContaTipos.Comum && conta.Utilizador != null && conta.Utilizador.SIGA != null && MioConv.StrToInt(conta.Utilizador.SIGA.IDSiga) != 0 && conta.Utilizador.SIGA.TemWallet && this.Total.Total + conta.Plano.Saldo > 0  && QuabeLor.Business.SIGAUtilizadores.SIGAUtilizador.SaldoGuardado(conta.Utilizador) > 0)
                    {
                        //Evitar que a conta fique negativa
                        conta = Utilizador.GetConta(ContaTipos.VDSIGA);
                        setSessionConta(conta);
                        doc.FillUtilizador(serie, data, conta);
                    }

                    // The result is kept and passed to FillDocVenda; a failing result rolls back
                    // the reversal as well.
                    analisesaldoresult = this.AnaliseSaldo(conta);
                    if (!analisesaldoresult.IsOk())
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                        return PosSessionResult.AnaliseSaldoResultError(analisesaldoresult);
                    }
                }

                // Assigned on every path, so a null Caucao clears any deposit on the document.
                doc.Caucao = this.Caucao;

                // Entry mode fills purchase lines; every other mode fills sale lines.
                switch (Mode)
                {
                    case Modes.POSEntrada:
                        // Reception invoices fill lines as order receptions; other types as normal
                        // entries. A set supplier replaces the requisition's customer because it
                        // is assigned second.
                        var rec = list.FillDocCompra(doc, doc.TipoDocumentoTipo == TiposDocumento.RecepcaoFatura ?QuabeLor.BusinessLayer.IOs.ProdutoIOTipo.RecepcaoEncomenda:QuabeLor.BusinessLayer.IOs.ProdutoIOTipo.Normal);

                        if (DocumentoRequisicao != null)
                            doc.Terceiro = DocumentoRequisicao.Terceiro;

                        if (this.Fornecedor != null)
                            doc.Terceiro = this.Fornecedor;

                        if (!string.IsNullOrEmpty(NumeroEncomenda))
                        {
                            doc.EntradaProdutoDetalhe = new QuabeLor.Business.EntradaProdutoDocumentos.EntradaProdutoDocumento(Sige3AppBase.Database);
                            doc.EntradaProdutoDetalhe.NumDocumento = NumeroEncomenda;
                            doc.EntradaProdutoDetalhe.refTipoDocumento = QuabeLor.Business.EntradaProdutoTipoDocumentos.EntradaProdutoTipoDocumentoList.GetDefaultEntrada();
                        }

                        if (!rec.IsOk())
                        {
                            Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                            return PosSessionResult.ErroNaCriacaoDocumentoEntrada(rec);
                        }
                        break;
                    default:
                        // The fill result is checked only after any deposit return has been
                        // written; a failure still rolls everything back as a stock shortage.
                        var resp = list.FillDocVenda(doc, analisesaldoresult);
                        //Cauções
                        if (Caucao != null && (doc.TipoDocumentoTipo == TiposDocumento.FaturaRecibo || doc.TipoDocumentoTipo == TiposDocumento.Fatura || doc.TipoDocumentoTipo == TiposDocumento.DocumentoInterno))
                        {
                            // The original deposit document supplies the product of its first
                            // line, which is reused on the return document.
                            Documento orgCaucao = Documento.GetByID(Sige3AppBase.Database, Caucao.refDocumento);
                            doc.Linhas.AddTexto(string.Format(MioResources.RetornoCaucao, Caucao.Descricao, Caucao.ValorEntregue));
                            Documento docAnuCaucao = new Documento(Sige3AppBase.Database);
                            docAnuCaucao.IsCaucao = true;
                            TipoDocumentoSerie serieAnuCaucao = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, QuabeLor.Types.Enums.TipoConfiguracaoSerie.OutrosLancamentos);

                            if (serieAnuCaucao == null)
                            {
                                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                                return PosSessionResult.SerieNull();
                            }

                            // The return document is issued to the session user, with one unit at
                            // the amount paid in, and is reversed against the original deposit
                            // document.
                            docAnuCaucao.FillUtilizador(serieAnuCaucao, Sige3AppBase.Now, Utilizador);
                            docAnuCaucao.Linhas.AddNormal(orgCaucao.Linhas[0].Produto, 1, new PrecoProduto(Caucao.ValorEntregue, 0));
                            // TransStart is passed through to the reversal insert, which runs
                            // inside the transaction opened above.
                            var res = docAnuCaucao.InsertAndIntegrateExtorno(TransStart, orgCaucao, true);
                            if (!res.IsOk())
                            {
                                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                                return PosSessionResult.Doc_Error(res.GetErrorMessage());
                            }
                            // The deposit is linked to its return document and updated without
                            // checking the result.
                            Caucao.refDocumentoExtorno = docAnuCaucao.ID;
                            Caucao.Update();
                        }

                        if (!resp.IsOk())
                        {
                            Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                            return PosSessionResult.SemStockProduto();
                        }
                        break;
                }

                // The session payment is attached after the lines are filled.
                if (DocumentoPagamento != null)
                    doc.Pagamentos.Add(DocumentoPagamento);

                // Same invoice-receipt rule as the direct sale, for the listed document types on
                // card-less sales.
                if ((doc.TipoDocumentoTipo == TiposDocumento.FaturaRecibo || doc.TipoDocumentoTipo == TiposDocumento.Fatura || doc.TipoDocumentoTipo == TiposDocumento.ReciboVendaADinheiro || doc.TipoDocumentoTipo == TiposDocumento.TalaoVendaADinheiro || doc.TipoDocumentoTipo == TiposDocumento.ReciboDesconto || doc.TipoDocumentoTipo == TiposDocumento.FaturaReciboGalvaZa || doc.TipoDocumentoTipo == TiposDocumento.RecaFasoFaoGalvaZa) && !MioApplication.SIGE.Params.Documento.ImprimeReciboVendaDinheiro && this.IsVendaSemCartao)
                    doc.IsFacturaRecibo = true;
                                
                InsertAndIntegrateResult res2 = null;

                // When a back-office user authorised the sale, a basket records the buyer and the
                // authoriser. This dereferences Utilizador, so it expects an account with a user.
                if (UtilizadorAutoriza != null)
                {
                    doc.Cesto = new CestoCompra(Sige3AppBase.Database);
                    doc.Cesto.refUtilizadorComprou = Utilizador.ID;
                    doc.Cesto.refUtilizadorAutorizou = UtilizadorAutoriza.ID;
                }


                if (DocumentoRequisicao != null)
                {
                    doc.Requisicao = DocumentoRequisicao;
                }

                // For card sales with an account, the insert receives a callback that re-runs
                // AnaliseSaldo on an account it supplies.
                Func<UtilizadorConta, AnaliseSaldoResult> getConta = null;
                if (conta != null && !IsVendaSemCartao)
                {
                    getConta = (c) => { return this.AnaliseSaldo(c); };
                }
                // Sales without NIF get the fixed NIF value shown and empty name and address,
                // replacing anything set earlier.
                if (FaturaSemNIF)
                {
                    doc.NIF = "999999990";
                    doc.Morada = "";
                    doc.Nome = "";
                }

                // Kiosk modes with consumption stock deduction insert without moving stock; all
                // other cases integrate stock too.
                if (MioApplication.SIGE.POS.Params.DescontaStockComsumo && IsKiosk())
                    res2 = doc.InsertAndIntegrateSemIntegrarStock(false, getConta);
                else
                    res2 = doc.InsertAndIntegrate(false, getConta);
                                
                if (!res2.IsOk())
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                    return PosSessionResult.Doc_Error(res2.GetErrorMessage());
                }
                // A receipt is added only for certified configurations, not for cash-sale slips,
                // and only in VD modes or for card-less non-simplified documents.
                if (doc.TipoDocumentoTipo != TiposDocumento.TalaoVendaADinheiro && ConfigDocs.IsCertificado)                    
                    if (this.Mode == Modes.KIOSKVD || 
                        this.Mode == Modes.POSVD || 
                        (IsVendaSemCartao && doc.TipoDocumentoTipo != TiposDocumento.FaturaSimplificada))
                    {
                        var res = Documento.CreateRecibo(doc, data, DocumentoPagamento, cli);
                        if (!res.IsOk())
                        {
                            Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                            return PosSessionResult.Error(new Exception(res.GetErrorMessage()));
                        }
                        // The receipt is exposed through DocumentoDePagamento; when no receipt is
                        // created the property keeps any earlier value.
                        DocumentoDePagamento = res.Documento as Documento;
                    }
                // A suspended sale is closed for non-internal documents, or for internal ones when
                // ForceCloseVendaSuspensa is set.
                if ((!doc.ForceDocumentoInterno || ForceCloseVendaSuspensa) && this.VendaSuspensa != null)
                    VendaSuspensa.Close(doc);
                // Clearing the pending reversal before commit means the same document cannot be
                // reversed twice by this session.
                _docExtorno = null;
                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                if (docExtorno == null)
                    return PosSessionResult.Ok(doc);
                return PosSessionResult.Ok(doc, docExtorno);
            }
            catch (Exception ex)
            {
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return PosSessionResult.Error(ex);
            }
        }

        public Documento DocumentoDePagamento { get; set; }

        /// <summary>
        /// KIOSK, KIOSKTICKETSENTREGA and KIOSKVD count as kiosk modes; every other mode does not.
        /// </summary>
        private bool IsKiosk()
        {
            switch (Mode)
            {
                case Modes.KIOSK:
                case Modes.KIOSKTICKETSENTREGA:
                    case Modes.KIOSKVD:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the session against a fixed amount, such as a ticket value or an order balance,
        /// rather than an account.
        /// </summary>
        private AnaliseSaldoResult AnaliseSaldo(decimal valor)
        {
            if (Total.Valor + Total.Valor2 == decimal.Zero && MioApplication.SIGE.POS.Params.VendeComSaldoNegativo)
                return AnaliseSaldoResult.Ok();

            // Only the normal component is compared. For example, normal total 8.00 against 10.00
            // passes, while 12.00 gives Insuficiente; the second component is ignored.
            if (Total.Valor > valor)
                return AnaliseSaldoResult.Insuficiente();
            

            return AnaliseSaldoResult.Ok();
        }



        public bool RefeicoesANegativoDescontadas { get; set; }

        /// <summary>
        /// Balance rules by account type. Results are Ok, Insuficiente, LimiteDiarioExcedido,
        /// SoComTransferencia or TipoContaInvalido, and a pending reversal's amount counts as given
        /// back to the account.
        /// </summary>
        public AnaliseSaldoResult AnaliseSaldo(UtilizadorConta conta)
        {
            // An authorised sale passes before the account is looked at, so conta may be null only
            // on this path.
            if (RequerAutorizacao && UtilizadorAutoriza!=null)
                return AnaliseSaldoResult.Ok();

            // A zero total passes at once when negative-balance sales are allowed.
            if (Total.Valor + Total.Valor2 == decimal.Zero && MioApplication.SIGE.POS.Params.VendeComSaldoNegativo)
                return AnaliseSaldoResult.Ok();

            
            switch (conta.Tipo)
            {
                case ContaTipos.Comum:
                case ContaTipos.Familia:
                case ContaTipos.Dependente:
                    // With a usable SIGA wallet, a normal total within the stored SIGA balance
                    // passes without checking the account.
                    if (MioApplication.SIGE.Params.Integracoes.IntegracaoSIGAActiva && 
                        MioApplication.SIGE.Params.Integracoes.VendeProdutosPelaContaSIGA &&
                         Utilizador.SIGA != null && 
                        Utilizador.SIGA.ID!=0 &&
                        MioConv.StrToInt(Utilizador.SIGA.IDSiga) != 0 &&
                        Utilizador.SIGA.TemWallet)
                    {
                        decimal saldoCN1 = SIGAUtilizador.SaldoGuardado(Utilizador);
                        if (Total.Valor <= saldoCN1)
                            return AnaliseSaldoResult.Ok();
                    }

                    // Read once here because it is computed from the lines on every access.
                    PrecoProdutoRefeicoesANegativo totalFiltrado = this.TotalExcluindoNRefeicoesANegativoSIGA;

                    decimal consumosANegativo = decimal.Zero; //Se estiver em reembolso, o consumo retorno a conta, logo o saldo do utilizador ja contempla esse valor
                    // The reversed document's total is added back to the balance, since reversing
                    // it returns that amount to the account.
                    if (_docExtorno != null) 
                    {
                        consumosANegativo = _docExtorno.Total;
                    }

                    // Example: saldo 4.00 with a pending reversal of 2.00 gives 6.00 for the
                    // comparisons below.
                    decimal saldo = conta.GetSaldoComCreditoInv() + consumosANegativo; 
                    // A zero total passes when the balance is not negative or negative-balance
                    // sales are allowed.
                    if (this.Total.Valor + this.Total.Valor2 == decimal.Zero)
                        if (saldo >= 0 || MioApplication.SIGE.POS.Params.VendeComSaldoNegativo)
                            return AnaliseSaldoResult.Ok();

                    // A deposit being returned lowers the required amount. Example: saldo 4.00,
                    // filtered total 6.00 and deposit 3.00 compare 4.00 < 3.00, so it passes.
                    // Then, with a daily limit of 10.00, 7.00 consumed today and 4.00 counting
                    // toward the limit, 11.00 > 10.00 gives LimiteDiarioExcedido.
                    if ( saldo < totalFiltrado.Total.Valor - (Caucao == null ? 0 : Caucao.ValorEntregue))
                        return AnaliseSaldoResult.Insuficiente();


                    //Verificar a questão dos limites diários
                    if (conta.Utilizador.LimiteDiario > 0 && conta.GetConsumoDoDia() + TotalLimiteDiario.Valor > conta.Utilizador.LimiteDiario)
                        return AnaliseSaldoResult.LimiteDiarioExcedido();

                    // Side effect: the first successful check with SIGA active writes the number
                    // of negative meals to the user's SIGA record. The flag stops later checks in
                    // the same session from writing it again.
                    if (MioApplication.SIGE.Params.Integracoes.IntegracaoSIGAActiva && !this.RefeicoesANegativoDescontadas)
                    {
                        Utilizador.SIGA.NumeroRefeicoesANegativo = totalFiltrado.Numero;
                        Utilizador.SIGA.UpdateOrInsert();
                        this.RefeicoesANegativoDescontadas = true;
                    }

                    return AnaliseSaldoResult.Ok();

                // Plan accounts split the total: the normal component is paid from the common
                // account and the second component from the plan. A shortfall can be met by
                // transfer.
                case ContaTipos.Plano:

                    decimal totalNormalDevolvido = 0;
                    decimal totalSubsidiadoDevolvido = 0;

                    // Only a reversal that is not yet reversed and was charged to a plan account
                    // gives back its two VAT-inclusive totals.
                    if (this._docExtorno != null && !this._docExtorno.IsExtornado() && this._docExtorno.Conta != null && _docExtorno.Conta.Tipo == ContaTipos.Plano)
                    {
                        totalNormalDevolvido = _docExtorno.Totais.Total1ComIva;
                        totalSubsidiadoDevolvido = _docExtorno.Totais.Total2ComIva;
                    }

                    // GetConta's result is dereferenced below, so the user is expected to have a
                    // common account.
                    var contanotmal = conta.Utilizador.GetConta(ContaTipos.Comum);

                    // Normal component first: common balance plus returned normal must cover
                    // Total.Valor when that is positive.
                    if (contanotmal.GetSaldoComCreditoInv() + totalNormalDevolvido < this.Total.Valor && this.Total.Valor > 0)
                        return AnaliseSaldoResult.Insuficiente();

                    // A plan with exactly zero available, after returns, fails even if the second
                    // component is zero.
                    if((conta.GetSaldoComCreditoInv() + totalSubsidiadoDevolvido)==0)
                        return AnaliseSaldoResult.Insuficiente();


                    // Plan balance covering the second component passes.
                    if (conta.GetSaldoComCreditoInv() + totalSubsidiadoDevolvido >= this.Total.Valor2)
                        return AnaliseSaldoResult.Ok();

                    // Plan plus common balance must cover both components together.
                    if (conta.GetSaldoComCreditoInv() + contanotmal.GetSaldoComCreditoInv() < this.Total.Valor + this.Total.Valor2)
                        return AnaliseSaldoResult.Insuficiente();

                    // Example: normal 3.00, second 5.00, plan 2.00 and common 10.00 give
                    // SoComTransferencia(2.00, 5.00 - 2.00 + 3.00 = 6.00).
                    return AnaliseSaldoResult.SoComTransferencia(conta.GetSaldoComCreditoInv(), this.Total.Valor2 - conta.GetSaldoComCreditoInv() + Total.Valor);

                // Credit accounts follow the plan pattern without the separate normal-component
                // check, and the transfer amount leaves out the normal total.
                case ContaTipos.Credito:

                    decimal totalNormalForDevolvido = 0;
                    decimal totalSubsidiadaDevolvido = 0;
                    if (this._docExtorno != null && this._docExtorno.Conta != null && _docExtorno.Conta.Tipo == ContaTipos.Credito)
                    {
                        totalNormalForDevolvido = _docExtorno.Totais.Total1ComIva;
                        totalSubsidiadaDevolvido = _docExtorno.Totais.Total2ComIva;
                    }
                    var contanotmalforreg = conta.Utilizador.GetConta(ContaTipos.Comum);

                    // A zero credit balance after returns fails; this uses the returned normal
                    // total, not the second component.
                    if (conta.GetSaldoComCreditoInv() + totalNormalForDevolvido == 0)
                        return AnaliseSaldoResult.Insuficiente();


                    if (conta.GetSaldoComCreditoInv() + totalSubsidiadaDevolvido >= this.Total.Valor2)
                        return AnaliseSaldoResult.Ok();

                    if (conta.GetSaldoComCreditoInv() + contanotmalforreg.GetSaldoComCreditoInv() < this.Total.Valor + this.Total.Valor2)
                        return AnaliseSaldoResult.Insuficiente();

                    // Example: second component 5.00 and credit balance 2.00 give
                    // SoComTransferencia(2.00, 3.00).
                    return AnaliseSaldoResult.SoComTransferencia(conta.GetSaldoComCreditoInv(), this.Total.Valor2 - conta.GetSaldoComCreditoInv());

                // Same rules as the credit case, applied to this account type and its own
                // reversals.
                case ContaTipos.BDKandBia:
                    decimal totalNormalCartaoDevolvido = 0;
                    decimal totalSubsidiadoCartaoDevolvido = 0;

                    if(this._docExtorno != null && this._docExtorno.Conta != null && _docExtorno.Conta.Tipo == ContaTipos.BDKandBia)
                    {
                        totalNormalCartaoDevolvido = _docExtorno.Totais.Total1ComIva;
                        totalSubsidiadoCartaoDevolvido = _docExtorno.Totais.Total2ComIva;
                    }

                    var contanotmalCartao = conta.Utilizador.GetConta(ContaTipos.Comum);

                    if (conta.GetSaldoComCreditoInv() + totalNormalCartaoDevolvido == 0)
                        return AnaliseSaldoResult.Insuficiente();


                    if (conta.GetSaldoComCreditoInv() + totalSubsidiadoCartaoDevolvido >= this.Total.Valor2)
                        return AnaliseSaldoResult.Ok();

                    if (conta.GetSaldoComCreditoInv() + contanotmalCartao.GetSaldoComCreditoInv() < this.Total.Valor + this.Total.Valor2)
                        return AnaliseSaldoResult.Insuficiente();

                    return AnaliseSaldoResult.SoComTransferencia(conta.GetSaldoComCreditoInv(), this.Total.Valor2 - conta.GetSaldoComCreditoInv());


                // Only the normal total is compared. Example: balance 5.00 with 1.00 returned
                // against 7.00 gives Insuficiente; a zero normal total always passes.
                case ContaTipos.TarifarioOpcional:
                    decimal totalTarifarioOpDevolvido = 0;


                    if (this._docExtorno != null && this._docExtorno.Conta != null && _docExtorno.Conta.Tipo == ContaTipos.TarifarioOpcional)
                    {
                        totalTarifarioOpDevolvido = _docExtorno.Total;
                    }

                    // A returned reversal counts only when it was charged to an account of the
                    // same type.
                    if (this.Total.Valor != 0 && conta.GetSaldoComCreditoInv() + totalTarifarioOpDevolvido < this.Total.Valor)
                        return AnaliseSaldoResult.Insuficiente();

                    return AnaliseSaldoResult.Ok();

                // Requires a linked SIGA record; passes when the normal total is within the stored
                // SIGA balance.
                case ContaTipos.VDSIGA: 
                    if (Utilizador.SIGA == null || Utilizador.SIGA.ID==0)
                        return AnaliseSaldoResult.Insuficiente();
                    decimal saldoSIGA = QuabeLor.Business.SIGAUtilizadores.SIGAUtilizador.SaldoGuardado(Utilizador);
                    if (Total.Valor > saldoSIGA)
                        return AnaliseSaldoResult.Insuficiente();

                    return AnaliseSaldoResult.Ok();

                // Invoice accounts are never limited by balance.
                case ContaTipos.Fatura:
                    return AnaliseSaldoResult.Ok();

                default:
                    break;
            }
            // Any other account type gives TipoContaInvalido.
            return AnaliseSaldoResult.TipoContaInvalido();
            
        }
        /// <summary>
        /// Session operating modes; the constructor, IsKiosk and ConfirmSession dispatch on these
        /// values.
        /// </summary>
        public enum Modes
        {
            /// <summary>
            /// Modo desconhecido
            /// </summary>
            none = 0,
            /// <summary>
            /// O modo onde é efectuado pagamentos e ou recargas
            /// </summary>
            POS = 1,
            /// <summary>
            /// O modo onde as movimentações são efectuadas sem terem de ser pagas
            /// </summary>
            POSVD = 2,
            /// <summary>
            /// Entrada de produtos
            /// </summary>
            POSEntrada = 3,
            /// <summary>
            /// Terminal embebido para clientes internos sujeitos a descontos
            /// </summary>
            KIOSK = 4,
            /// <summary>
            /// KIOSKVD, KIOSKTICKETSENTREGA and KIOSK are treated alike as kiosk modes by the
            /// constructor and by IsKiosk.
            /// </summary>
            KIOSKVD = 5,
            KIOSKTICKETSENTREGA = 6,
            RESTAURANTE = 7,
            SENHA = 8,
            /// <summary>
            /// Entrega de Pedidos com saldo ou emite uma fatura caso o cliente não tenha saldo dependendo da serie associada, Entidade privada
            /// </summary>
            POSEntrega = 9,
        }

        /// <summary>
        /// When the DataLocal parameter is on, the local clock is used; otherwise the server clock
        /// is used.
        /// </summary>
        public DateTime GetPOSDate()
        {
            DateTime data = MioTime.Now;

            if (!MioApplication.SIGE.POS.Params.DataLocal) //Data do server
                data = Sige3AppBase.Now;

            return data;
        }

        /// <summary>
        /// Only drops a pending reversal: lines stay in the session and nothing is written to the
        /// database.
        /// </summary>
        private PosSessionResult CancelSession()
        {
            _docExtorno = null;
            return PosSessionResult.Ok();
        }

        /// <summary>
        /// Each overload forwards to the line collection, which owns the merging and validation
        /// rules.
        /// </summary>
        public PosSessionProdutc AddProduct(QuabeLor.Business.Produtos.Produto produto, QuabeLor.Business.Produtos.Refeicoes.ProdutoInfoRefeicao parent = null)
        {
            return list.AddProduct(produto, parent);
        }

        public PosSessionProdutc AddProduct(QuabeLor.Business.Produtos.Produto produto, BonificacaoDesconto bd)
        {
            return list.AddProduct(produto, bd);
        }
        public PosSessionProdutc AddProduct(QuabeLor.Business.Produtos.Produto produto, QuabeLor.Business.Menus.MenuAgenda ma)
        {
            return list.AddProduct(produto, ma);
        }


        public PosSessionProdutc AddProduct(QuabeLor.Sige3.Refeicoes.ProdutoRefeicao refeicao, bool semuser)
        {
            return list.AddProduct(refeicao, semuser);
        }
        public PosSessionProdutc AddProduct(QuabeLor.Sige3.Autocarros.ProdutoBus bus)
        {
            return list.AddProduct(bus);
        }

        public PosSessionProdutc AddProduct(ProdutoParquePos pp)
        {
            return list.AddProduct(pp);
        }
        public PosSessionProdutc AddProduct(ProdParquePre pp)
        {
            return list.AddProduct(pp);
        }

        /// <summary>
        /// Forwards to the line collection, which decides how matching lines are removed.
        /// </summary>
        public void RemoveProduct(QuabeLor.Business.Produtos.Produto produto)
        {
            list.RemoveProduct(produto);
        }

        /// <summary>
        /// Exclusivity rules: with meal sales exclusive, a product may be added only while no meal
        /// is in the session. It then also needs no passes when passes are exclusive, and no
        /// parking when parking is exclusive. With meal exclusivity off, anything goes.
        /// </summary>
        public bool PodeAdicionarProduto()
        {
            if (!MioApplication.SIGE.POS.Params.POSVendaRefeicoesExclusivo)
                return true;
            bool podeAdicionar = !list.ExistsRefeicao();
            if (podeAdicionar)
            {
                if (MioApplication.SIGE.POS.Params.RefeicoesDocumentoInterno)
                {
                    foreach (var item in Lines)
                    {
                        if (item.Refeicao != null)
                            return false;
                    }
                }

                if (!MioApplication.SIGE.POS.Params.POSVendaPassesExclusivo)
                    return true;
                podeAdicionar = !list.ExistsPasses();
                if (podeAdicionar)
                {
                    if (!MioApplication.SIGE.POS.Params.POSVendaParqueExclusivo)
                        return true;
                    return !list.ExistsParque();
                }
            }
            return false;
        }

        /// <summary>
        /// Meals in internal documents cannot share a session with any line that has a product.
        /// With meal exclusivity on, meals also need no products, passes or parking.
        /// </summary>
        public bool PodeAdicionarRefeicao()
        {
            if (MioApplication.SIGE.POS.Params.RefeicoesDocumentoInterno)
            {
                foreach (var item in Lines)
                {
                    if (item.Produto != null)
                        return false;
                }
            }

            if (!MioApplication.SIGE.POS.Params.POSVendaRefeicoesExclusivo)
                return true;
            return !list.ExistsProduto() && !list.ExistsPasses() && !list.ExistsParque();
           


        }
        /// <summary>
        /// With parking exclusive, parking may only be added to a session with no products, passes
        /// or meals.
        /// </summary>
        public bool PodeAdicionarParque()
        {
            if (!MioApplication.SIGE.POS.Params.POSVendaParqueExclusivo)
                return true;
            return !list.ExistsProduto() && !list.ExistsPasses() && !list.ExistsRefeicao();
        }
        /// <summary>
        /// With passes exclusive, passes may only be added to a session with no products, meals or
        /// parking.
        /// </summary>
        public bool PodeAdicionarPasses()
        {
            if (!MioApplication.SIGE.POS.Params.POSVendaPassesExclusivo)
                return true;
            return !list.ExistsProduto() && !list.ExistsRefeicao() && !list.ExistsParque();
        }
        /// <summary>
        /// skipChecks is forwarded to the line collection, which applies or skips its own checks.
        /// </summary>
        public void SetQuant(QuabeLor.Business.Produtos.Produto produto, int quant, bool skipChecks = false)
        {
            list.SetQuant(produto, quant, skipChecks);
        }

        /// <summary>
        /// Only plan accounts use the second price component; no account means false.
        /// </summary>
        public bool NeedTotal2()
        {
            if (Conta == null)
                return false;


            switch (this.Conta.Tipo)
            {
                case ContaTipos.Plano:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Moves money from the user's normal account to this session's account with a pair of
        /// accounting lines in a miscellaneous document. Returns null when the insert fails.
        /// </summary>
        public Documento TransferFromNormalToSubsidiada(bool TransStart)
        {

            DateTime dataLocal = GetPOSDate();

            TipoDocumentoSerie serie = MioApplication.SIGE.Params.Serie.GetSerie(dataLocal, QuabeLor.Types.Enums.TipoConfiguracaoSerie.SubsidioToNormal);
            Documento doc = new Documento(Conta.Database);
            doc.FillOperacoesDiversas(serie, dataLocal);

            // Example: second component 5.00 with account balance 1.00 gives 6.00, booked +6.00 on
            // the normal account's plan and -6.00 on this account's plan.
            decimal Total = this.Total.Valor2 + this.Conta.Saldo;

            doc.Linhas.AddContabilidade(this.GetContaNormal().Plano, Total);
            doc.Linhas.AddContabilidade(this.Conta.Plano, -Total);

            if (!doc.InsertAndIntegrate(TransStart).IsOk())
                return null;

            return doc;

        }

        /// <summary>
        /// Uses the user's default account from GetConta.
        /// </summary>
        private UtilizadorConta GetContaNormal()
        {
            return this.Conta.Utilizador.GetConta();
        }


        /// <summary>
        /// Each GetQuant returns zero when there are no lines and otherwise asks the line
        /// collection.
        /// </summary>
        public double GetQuant(Periodo periodo, DateTime data)
        {
            if (Lines == null)
                return 0;
          
            return Lines.GetQuant(periodo, data);
        }
        public double GetQuant(QuabeLor.Sige3.Refeicoes.ProdutoRefeicao prodAgenda)
        {
            if (Lines == null)
                return 0;
            return Lines.GetQuant(prodAgenda);
        }
        public double GetQuant(Produto prod)
        {
            if (Lines == null)
                return 0;

            return Lines.GetQuant(prod);
        }
        /// <summary>
        /// Pending document to reverse; non-null means estorno mode, and it is cleared after a
        /// successful ConfirmCreateDoc or a direct-sale close, by CancelSession and by
        /// ClearExtorno.
        /// </summary>
        Documento _docExtorno = null;
        public Documento DocEstorno { get { return _docExtorno; } }

        public bool EmModoEstorno { get { return _docExtorno != null; } }

        public string ObsEstorno { get; set; }
        /// <summary>
        /// Adiciona todas as linhas do documento a esta sessao de POS e ao
        /// estorno deste documento
        /// </summary>
        /// <param name="doc">Documento a extornar</param>
        public void AddLinesDoc(Documento doc, bool semuser)
        {
            // Only one document can be reversed per session; a second call, or a null document, is
            // ignored.
            if (_docExtorno != null)
                return;

            if (doc == null)
                return;

            // The document is stored before its lines are added, so balance checks on the new
            // lines already count it as returned.
            _docExtorno = doc;
            QuabeLor.Sige3.Refeicoes.ProdutoRefeicao refeicao;
            foreach (DocumentoLinha linha in doc.Linhas)
            {
                if (linha.Produto == null) continue;
                // General products are added and then set to the line quantity truncated to an
                // integer; for example, 2.5 becomes 2.
                if (ProdutoGeral(linha.Produto.Tipo))
                {
                    var v = list.AddProduct(linha.Produto);
                    SetQuant(linha.Produto, (int)linha.Quant);
                }
                else if (linha.Produto.Tipo == QuabeLor.Business.Produtos.ProdutoTipos.Refeicoes)
                {
                    // Meals are rebuilt from their booking, using the first meal's rule and the
                    // document's user class. Meal lines without a booking, and products of other
                    // types such as takeaway, parking, bus, pass or top-up, are skipped.
                    if (linha.Marcacao!=null)
                    {
                        refeicao = new QuabeLor.Sige3.Refeicoes.ProdutoRefeicao(linha.MarcacaoInicio,
                            linha.Marcacao.Refeitorio.GetAsList(),
                            linha.Marcacao.Periodo,
                            linha.Produto,
                            QuabeLor.Sige3.Refeicoes.RefeicaoRegra.GetBy(linha.Marcacao.Refeicoes[0]),
                            null, doc.UtilizadorClasse != null ? doc.UtilizadorClasse.ID : 0);
                        var good = list.AddProduct(refeicao, semuser);
                    }
                }
            }
        }

        /// <summary>
        /// Bonus, menu, food and unidentified products count as general, and so does any type not
        /// listed; the listed special types do not.
        /// </summary>
        private bool ProdutoGeral(QuabeLor.Business.Produtos.ProdutoTipos produtoTipos)
        {
            switch (produtoTipos)
            {
                case QuabeLor.Business.Produtos.ProdutoTipos.Bonus:
                case QuabeLor.Business.Produtos.ProdutoTipos.Menu:
                case QuabeLor.Business.Produtos.ProdutoTipos.Comida:
                case QuabeLor.Business.Produtos.ProdutoTipos.SemIdentificacao:
                    return true;
                case QuabeLor.Business.Produtos.ProdutoTipos.Refeicoes:
                case QuabeLor.Business.Produtos.ProdutoTipos.TakeAway:
                case QuabeLor.Business.Produtos.ProdutoTipos.Parque:
                case QuabeLor.Business.Produtos.ProdutoTipos.Bus:
                case QuabeLor.Business.Produtos.ProdutoTipos.Passe:
                case QuabeLor.Business.Produtos.ProdutoTipos.Carregamento:
                    return false;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Compares each line through IsTheSameProduto and stops at the first match.
        /// </summary>
        public bool ProdutoExists(QuabeLor.Business.Produtos.Produto p)
        {
            for (int j = 0; j < list.Count; j++)
            {
                if (list[j].IsTheSameProduto(p))
                    return true;
            }

            return false;
        }

        public void ClearExtorno()
        {
            _docExtorno = null;
        }

        /// <summary>
        /// Replaces the account only when one is already set; a session without an account keeps
        /// none.
        /// </summary>
        public void setSessionConta(UtilizadorConta conta)
        {
            if (_conta != null)
                _conta = conta;
        }

        /// <summary>
        /// False only when the account's available balance plus any same-type reversal is exactly
        /// zero while there is a second component to pay.
        /// </summary>
        public bool ContaSubSaldoOK()
        {
            decimal consumoSubDevol = 0;

            // A pending reversal counts as returned only when it was charged to an account of the
            // session account's type.
            if (_docExtorno != null && _docExtorno.Conta != null && _docExtorno.Conta.Tipo == Conta.Tipo)
                consumoSubDevol = _docExtorno.Total;

            if (this.Conta.GetSaldoComCreditoInv() + consumoSubDevol == 0 && this.Total.Valor2 != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Compares the user's common account, plus a same-type reversal total, with the normal
        /// component; for example, 4.00 + 1.00 &lt; 6.00 gives false.
        /// </summary>
        public bool ContaNormalSaldoOK()
        {
            decimal consumoNormDevol = 0;

            if (_docExtorno != null && _docExtorno.Conta != null && _docExtorno.Conta.Tipo == Conta.Tipo)
                consumoNormDevol = _docExtorno.Total;

            UtilizadorConta contanormal = this.Utilizador.GetConta(ContaTipos.Comum);
            if (contanormal.GetSaldoComCreditoInv() + consumoNormDevol < this.Total.Valor)
                return false;

            return true;
        }

        /// <summary>
        /// Payment attached to documents on most close paths; null means none is added.
        /// </summary>
        public DocumentoPagamento DocumentoPagamento { get; set; }
        public Documento DocumentoRequisicao { get; private set; }
        /// <summary>
        /// Stores the requisition, which ConfirmCreateDoc then links to the document and, for
        /// entries, uses for its customer. Each requisition product is added once per unit of its
        /// quantity.
        /// </summary>
        public void AddRequisicao(Documento d)
        {
            DocumentoRequisicao = d;
            CRequisicaoList requi = CRequisicaoList.GetByDocumento(d);
            foreach (var item in requi)
            {
                for (int i = 0; i < item.Quant; i++)
                {
                    this.AddProduct(item.Produto);
                }
            }
        }

        /// <summary>
        /// Saves the session lines into the suspended sale: lines are matched by product ID,
        /// created when missing, and sale lines whose products are no longer in the session are
        /// removed. Nothing is saved unless the sale itself was stored.
        /// </summary>
        public void SaveVendaSuspensa()
        {
            List<long> lines = new List<long>();
            if (VendaSuspensa.UpdateOrInsert() > 0)
            {
                for (int j = 0; j < list.Count; j++)
                {
                    // Matching is by product only, so several session lines with the same product
                    // end up writing to the same suspended line.
                    int ix = VendaSuspensa.Linhas.IndexOfProduto(list[j].Produto.ID);
                    VendaSuspensaLinha linha;
                    if (ix == -1)
                    {
                        linha = new VendaSuspensaLinha(Sige3AppBase.Database);
                        linha.refProduto = list[j].Produto.ID;
                        linha.refVendaSuspensa = VendaSuspensa.ID;
                        VendaSuspensa.Linhas.Add(linha);
                    }
                    else linha = VendaSuspensa.Linhas[ix];
                    // The stored quantity is the session quantity plus the quantity already in the
                    // line's sub-lines; for example, 2 in session and 1 stored gives 3.
                    linha.Quant = list[j].Quant + linha.Linhas.GetQuant();
                    if (list[j].MenuAgenda != null)
                    {
                        //Preencher com a Menu agenda;
                        linha.MenuAgenda = list[j].MenuAgenda;
                    }
                    linha.UpdateOrInsert();
                    linha.SaveAgenda();

                    lines.Add(list[j].Produto.ID);
                }
                // Removes suspended lines whose product ID is not among the ones just written.
                VendaSuspensa.Linhas.ClearNotProdutos(lines);
            }
        }
        /// <summary>
        /// Loads a suspended sale back into the session, adding each product once per unit and
        /// using the forced menu agenda when the line has one.
        /// </summary>
        public void SetSesaoRestaurante()
        {
            if (VendaSuspensa == null) return;

            for (int i = 0; i < VendaSuspensa.Linhas.Count; i++)
            {
                for (int j = 0; j < VendaSuspensa.Linhas[i].Quant; j++)
                {
                    if (VendaSuspensa.Linhas[i].MenuAgenda != null)
                        AddProduct(VendaSuspensa.Linhas[i].Produto, VendaSuspensa.Linhas[i].MenuAgendaForced);
                    else
                        AddProduct(VendaSuspensa.Linhas[i].Produto);
                }

            }
        }

        /// <summary>
        /// Replaces the account unconditionally, unlike setSessionConta.
        /// </summary>
        public void ForceConta(UtilizadorConta c)
        {
            _conta = c;
        }

        /// <summary>
        /// Makes the session match a chosen subset. It walks backwards so removals do not shift
        /// unvisited indexes, drops lines whose product is missing from result, and decreases the
        /// others one step at a time; for example, 5 to 3 takes two DecQuant calls.
        /// </summary>
        public void ChangeQuantList(List<PosSessionProdutc> result)
        {
            for (int i = list.Count - 1; i >= 0; i--)
            {
                int prdIx = ProdutoExists(this.list[i].Produto, result);
                if (prdIx == -1)
                    this.list.RemoveAt(i);
                else
                {
                    PosSessionProdutc pso = result[prdIx];
                    while (pso.Quant != this.list[i].Quant && this.list[i].Quant > 0)
                    {
                        list[i].DecQuant();
                    }
                }
            }
        }

        /// <summary>
        /// Matches by ProdutoID and returns the first index, or -1 when absent.
        /// </summary>
        private int ProdutoExists(Produto produto, List<PosSessionProdutc> result)
        {
            for (int i = 0; i < result.Count; i++)
            {
                if (result[i].Produto.ProdutoID == produto.ProdutoID)
                    return i;
            }
            return -1;
        }

        public string Obs { get; set; }

        /// <summary>
        /// Lets internal documents also close the attached suspended sale.
        /// </summary>
        public bool ForceCloseVendaSuspensa { get; set; }

        public UtilizadorClasse UtilizadorClasse { get; set; }
        public override ItblUtilizadorClasse GetUtilizadorClasse()
        {
            return UtilizadorClasse;
        }

        public Senha Senha { get; set; }

        /// <summary>
        /// Sums the points of every discount-bonus line.
        /// </summary>
        public int GetPontosDesconto()
        {
            int pontos = 0;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].BonificacaoDesconto != null)
                {
                    pontos += list[i].BonificacaoDesconto.Pontos;
                }
            }
            return pontos;
        }

        public void ClearBonificado(bool todos)
        {
            if (todos)
            {
                //Apaga todos
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (list[i].BonificacaoDesconto != null)
                    {
                        list.RemoveAt(i);
                    }
                }
            }
            else
            {
                //Apaga o primeiro só
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (list[i].BonificacaoDesconto != null)
                    {
                        list.RemoveAt(i);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Adds discount bonuses while the user's points cover them. Example: balance 100 with 30
        /// used, then items of 50 and 40: the first raises the used points to 80 and the second
        /// would need 120, so it is skipped. Null or already-present bonuses are ignored.
        /// </summary>
        public void AddBonificado(BonificacaoDescontoList lista)
        {
            int pontosutilizados = GetPontosDesconto();

            foreach (var item in lista)
            {
                if (item != null && !BonificadoExists(item))
                {
                    if (Utilizador.SaldoPontos >= pontosutilizados + item.Pontos)
                    {
                        pontosutilizados += item.Pontos;

                        AddProduct(item.Produto, item);

                    }
                }
            }
        }

        /// <summary>
        /// Matches on the bonus ID.
        /// </summary>
        private bool BonificadoExists(BonificacaoDesconto item)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].BonificacaoDesconto != null && list[i].BonificacaoDesconto.ID == item.ID)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Returns the points of the first line with the given bonus ID, or zero.
        /// </summary>
        public int GetPontosBonificado(long ID)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].BonificacaoDesconto != null && list[i].BonificacaoDesconto.ID == ID)
                {
                    return list[i].BonificacaoDesconto.Pontos;
                }
            }
            return 0;
        }

        /// <summary>
        /// Adds, for each bonus line, the product's base total times its discount percentage; for
        /// example, 4.00 at 15 gives 0.60.
        /// </summary>
        public decimal GetValorDesconto()
        {
            decimal r = 0;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].BonificacaoDesconto != null)
                {
                    // Casting before dividing makes the division decimal, so 15 becomes 0.15
                    // rather than zero.
                    r += list[i].Produto.GetPrecoProduto(null, null, 0).Total * ((decimal)list[i].BonificacaoDesconto.Desconto / 100);
                }
            }
            return r;
        }

        public CentroCusto CentroCusto { get; set; }

        /// <summary>
        /// Devolve o Documento de consulta, não integrado, da PreVenda
        /// </summary>
        /// <returns></returns>
        public Documento GetConsultaMesa()
        {
            // Builds a preview document for a table that is never inserted, returning null when
            // the delivery series is missing or the lines cannot be filled.
            DateTime data_local = GetPOSDate();

            // Side effect: a null t is replaced with the public customer and keeps that value for
            // later closes.
            if (this.t == null)
                this.t = MioApplication.SIGE.Params.ClientePublico;
                        
            TipoDocumentoSerie serie = MioApplication.SIGE.Params.Serie.GetSerie(data_local, QuabeLor.Types.Enums.TipoConfiguracaoSerie.POSEntregaDesktop);

            if (serie == null)
            {
                return null;
            }

            Documento doc = new Documento(Sige3AppBase.Database);
            doc.NomeDocumento = MioResources.Consulta;
            doc.refPosto = MioApplication.PostoID;

            if (CentroCusto != null)
                doc.refCentroCusto = CentroCusto.ID;

            doc.Obs = Obs;

            if (UtilizadorClasse!=null)
                doc.refUtilizadorClasse = UtilizadorClasse.ID;
            // The preview is always an internal document on the desktop delivery series, named
            // with the consultation label.
            doc.ForceDocumentoInterno = true;

            doc.FillTerceiro(serie, data_local, t);

            switch (Mode)
            {
                default:

                    var resp = list.FillDocVenda(doc);
                    if (!resp.IsOk())
                    {
                        return null;
                    }
                    break;
            }

            // Each line gets a back-reference to the preview, since the document is never
            // inserted.
            for (int i = 0; i < doc.Linhas.Count; i++)
            {
                doc.Linhas[i].Documento = doc;
            }
            return doc;
        }

        /// <summary>
        /// Consulted together with DocumentoInterno when choosing the series: internal plus this
        /// flag selects the expense-slip series.
        /// </summary>
        public bool TalaoDespesa { get; set; }
        public string CAE { get; set; }
        public EntregaIncremental EntregaIncremental { get; set; }
        public string NumeroEncomenda { get; set; }
        public Terceiro Fornecedor { get; set; }
        /// <summary>
        /// Close selects the confirmation path from this value; Cancel has no case of its own and
        /// reaches CancelSession through the default.
        /// </summary>
        public enum CloseSessionMode
        {
            Ok,
            Cancel,
            VD,
            VendaDirecta,
            VendaDirectaVale
        }
        public enum EnumTipoPagamento
        {
            VendaDiretaSemUtilizador,
            VendaDiretaComUtilizador,
            Carregamento
        }
    }
}
