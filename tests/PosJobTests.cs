/*
 * Tests how a till session closes in each of several modes. Each test maps the needed document
 * series to document types and builds products, then adds them to a `PosSession`. It then calls
 * `Close` with a `CloseSessionMode` and checks the `PosSessionResult` code or the documents,
 * stock, balances and tickets the close leaves in the database. Within a test the steps run in
 * order, and later assertions count on what earlier closes stored, such as stock levels, delivery
 * balances or a ticket's value. The workstation's warehouse is changed during one test and given
 * back through `Undo`.
 */
using QuabeLor.Business;
using QuabeLor.Business.Armazems;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Produtos;
using QuabeLor.BusinessLayer.IOs;
using QuabeLor.Sige3.Pos;
using PosResults = QuabeLor.Business.Pos.PosSessionResult.Results;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Till-session close modes other than the sale on an account: stock entry and warehouse
    /// transfer, the cash sale and the direct sale with its change voucher.
    /// </summary>
    [Collection("App")]
    public class PosJobTests : JobTest
    {
        /// <summary>
        /// Fails the test with the result's own error message when the close did not succeed.
        /// Otherwise it reads the document back from `Db` by the ID of `r.Doc`, so callers check
        /// its stored total, client and status.
        /// </summary>
        private static Documento Doc(QuabeLor.Business.Pos.PosSessionResult r)
        {
            Assert.True(r.IsOk(), r.GetErrorMessage());
            return Documento.GetByID(Db, ((QuabeLor.Data.IDBEntityBase)r.Doc).ID);
        }

        [Fact]
        public void PosEntrada_EntersStockAndTransfersBetweenWarehouses_WithoutAKindIsRefused()
        {
            // Both the entry and the exit series are mapped to the entry-note type; the transfer
            // later in this test also closes in `POSEntrada` mode.
            Serie(TipoConfiguracaoSerie.POSEntrada, TiposDocumento.NotaEntrada);
            Serie(TipoConfiguracaoSerie.POSSaida, TiposDocumento.NotaEntrada);
            Produto papel = NewProduto(3m, p => p.ControlaStock = true), tinta = NewProduto(7m, p => p.ControlaStock = true);
            var entrada = new PosSession(PosSession.Modes.POSEntrada);
            entrada.AddProduct(papel);
            entrada.AddProduct(papel);
            entrada.AddProduct(tinta);
            // With no `TipoIO` set, the close is refused with `POSMode_desconhecido`. The same
            // session is closed again below, and the stock check of 2 papel shows that the refused
            // close kept both of its lines.
            Assert.Equal(PosResults.POSMode_desconhecido, entrada.Close(PosSession.CloseSessionMode.Ok, false).Result);
            entrada.TipoIO = ProdutoIOTipo.RegularizacaoEntrada;
            var doc = Doc(entrada.Close(PosSession.CloseSessionMode.Ok, false));
            // Papel was added twice and tinta once, so the workstation's stock reads 2 and 1.
            Assert.Equal((2d, 1d), (papel.GetStock(MioApplication.PostoPC), tinta.GetStock(MioApplication.PostoPC)));

            // A transfer moves stock between the workstation's warehouse and another: the
            // workstation gets one while the transfer runs.
            Armazem loja = new Armazem(Db) { Nome = "Loja " + Tag() }, armazem = new Armazem(Db) { Nome = "Armazém " + Tag() };
            // Both warehouses must be stored before their IDs can be given to the workstation and
            // to the session.
            Assert.True(loja.Insert() > 0 && armazem.Insert() > 0);
            var posto = MioApplication.PostoPC;
            long antes = posto.refArmazem;
            posto.refArmazem = loja.ID;
            // Registers the workstation's earlier warehouse to be put back, so later tests see it
            // unchanged.
            Undo(() => posto.refArmazem = antes);
            // No `TipoIO` is set here, unlike the first close; with an origin warehouse set, the
            // close is still expected to succeed.
            var transf = new PosSession(PosSession.Modes.POSEntrada) { ArmazemOrigem = armazem };
            transf.AddProduct(papel);
            var rt = transf.Close(PosSession.CloseSessionMode.Ok, false);
            Assert.True(rt.IsOk(), rt.GetErrorMessage());
            // One unit comes from the other warehouse into the workstation's; the total stays.
            Assert.Equal((-1d, 1d, 2d), (papel.GetStockByArmazem(armazem.ID), papel.GetStockByArmazem(loja.ID), papel.GetStockByArmazem(0)));
        }

        [Fact]
        public void PosVD_SellsToThePublicClientForCash_AndTheDirectSaleGivesAChangeVoucher()
        {
            // Sale, voucher and receipt series are all needed: the cash sale is receipted, and the
            // direct sale below issues a voucher.
            Serie(TipoConfiguracaoSerie.POSVendaDesktop, TiposDocumento.FacturaRecibo);
            Serie(TipoConfiguracaoSerie.ComprovativoOperacao, TiposDocumento.Vale);
            Serie(TipoConfiguracaoSerie.Recibo, TiposDocumento.Recibo);
            var publico = ClientePublico();
            Produto cafe = NewProduto(0.8m), bolo = NewProduto(1.7m);
            QuabeLor.Business.Planos.Plano caixa;
            // The basket comes to 0.80 + 1.70 + 0.80 = 3.30, which matches the payment built here;
            // `caixa` receives the account that `Movimento` checks below.
            var vd = new PosSession(PosSession.Modes.POSVD) { DocumentoPagamento = Pagamento(3.3m, out caixa) };
            vd.AddProduct(cafe);
            vd.AddProduct(bolo);
            vd.AddProduct(cafe);
            var doc = Doc(vd.Close(PosSession.CloseSessionMode.Ok, false));
            // The kiosk's cash sale is not made: answered as an error.
            Assert.Equal(PosResults.Error, new PosSession(PosSession.Modes.KIOSKVD).Close(PosSession.CloseSessionMode.Ok, false).Result);
            Assert.Equal((3.30m, publico.ID, DocumentoStatus.Integrado), (doc.Total, doc.refTerceiro, doc.Status));
            // The sale is receipted apart: the receipt takes the cash into the till.
            Assert.Equal((doc.ID, 3.30m), (vd.DocumentoDePagamento.Linhas.Single().RecRefDocumento, Movimento(vd.DocumentoDePagamento, caixa)));

            // A direct sale paid with 5.00 for 2.50 leaves a change voucher of 2.50 (its line
            // taking the sale off is negative: negative values allowed).
            Setting("ContaVales", NewPlano("Vales").ID.ToString());
            Setting("PermiteValorNegativoProduto", "1");
            // The amount handed over is 5.00 against a basket of 1.70 + 0.80 = 2.50.
            var direta = new PosSession(PosSession.Modes.POSVD) { TotalCarregamentoPendente = 5m, DocumentoPagamento = Pagamento(5m, out caixa) };
            direta.AddProduct(bolo);
            direta.AddProduct(cafe);
            // Closing as a direct sale returns the sale in `Doc` and the change voucher in `Doc2`.
            var r = direta.Close(PosSession.CloseSessionMode.VendaDirecta, true);
            Assert.Equal(2.50m, Doc(r).Total);
            // The voucher is 5.00 − 2.50 = 2.50 and is already integrated.
            var vale = Documento.GetByID(Db, ((QuabeLor.Data.IDBEntityBase)r.Doc2).ID);
            Assert.Equal((TiposDocumento.Vale, 2.50m, DocumentoStatus.Integrado), (vale.TipoDocumentoTipo, vale.Total, vale.Status));

            // A cash voucher closed at the till, where no receipt is made, while the cash machine's
            // session is open: the session takes the voucher.
            var sessao = new QuabeLor.Business.Hardware.Money.MoneySession(Db);
            // The cash machine's session must be stored before the close can write the voucher's
            // ID onto it.
            Assert.True(sessao.Insert() > 0);
            // The session has no products; the 4.00 pending amount alone becomes the voucher's
            // total.
            var comprovativo = Doc(new PosSession(PosSession.Modes.POS) { TotalCarregamentoPendente = 4m, MoneySession = sessao }.Close(PosSession.CloseSessionMode.VendaDirectaVale, true));
            // Reloads the money session so that `refDocumento`, as written by the close, is what
            // gets checked.
            Assert.True(sessao.Select(sessao.ID));
            Assert.Equal((4.00m, comprovativo.ID), (comprovativo.Total, sessao.refDocumento));
        }

        [Fact]
        public void PosEntrega_DeliversPartOfAnOrderPaidWithTheTicket_MoreThanItsBalanceIsRefused()
        {
            Serie(TipoConfiguracaoSerie.POSEntregaDesktop, TiposDocumento.FacturaRecibo);
            ClientePublico();
            // A default ticket payment mode is created only when none exists, so the delivery can
            // be paid with it.
            if (ModoPagamento.getDefaultSenha() == null)
                Assert.True(new ModoPagamento(Db) { Nome = "Senha", Codigo = Tag(), TipoEnum = ModoPagamentoTipos.SENHA }.Insert() > 0);
            var ut = NewUser();
            var sopa = NewProduto(2m, p => p.Tipo = ProdutoTipos.Normal);
            var encomenda = new Documento(Db);
            // The order is an invoice-receipt for 2 soups at the product's price of 2.00, which
            // gives a 4.00 balance to deliver against.
            encomenda.FillUtilizador(NewSerie(TiposDocumento.FacturaRecibo), Sige3AppBase.Now, ut);
            encomenda.Linhas.AddNormal(sopa, 2, sopa.GetPrecoProduto(null, ut, 0));
            Assert.True(encomenda.InsertAndIntegrate(true).IsOk());
            // The incremental delivery is built from the integrated order and carries its balance.
            var entrega = QuabeLor.Business.EntregaIncrementals.EntregaIncremental.CreateFromDoc(encomenda);

            var pos = new PosSession(PosSession.Modes.POSEntrega) { EntregaIncremental = entrega };
            pos.AddProduct(sopa);
            var doc = Doc(pos.Close(PosSession.CloseSessionMode.Ok, false));
            // Each delivery is billed to the public client and paid by a single ticket payment.
            Assert.Equal((2.00m, MioApplication.SIGE.Params.ClientePublico.ID, ModoPagamentoTipos.SENHA), (doc.Total, doc.refTerceiro, doc.Pagamentos.Single().Modo.TipoEnum));
            // Reloads the delivery so the balance includes what the close just stored: 4.00 − 2.00
            // = 2.00.
            entrega = QuabeLor.Business.EntregaIncrementals.EntregaIncremental.GetByID(entrega.ID);
            Assert.Equal(2.00m, entrega.GetSaldo());
            // A product the order lacks is delivered from its balance too.
            var outro = new PosSession(PosSession.Modes.POSEntrega) { EntregaIncremental = entrega };
            outro.AddProduct(NewProduto(1m, p => p.Tipo = ProdutoTipos.Normal));
            Doc(outro.Close(PosSession.CloseSessionMode.Ok, false));
            entrega = QuabeLor.Business.EntregaIncrementals.EntregaIncremental.GetByID(entrega.ID);
            // The 1.00 product the order lacks is also taken from the balance: 2.00 − 1.00 = 1.00.
            Assert.Equal(1.00m, entrega.GetSaldo());
            var mais = new PosSession(PosSession.Modes.POSEntrega) { EntregaIncremental = entrega };
            mais.AddProduct(sopa);
            mais.AddProduct(sopa);
            // Two soups cost 4.00, which is more than the 1.00 left, so the balance check refuses
            // the close.
            Assert.Equal(PosResults.AnaliseSaldoResultError, mais.Close(PosSession.CloseSessionMode.Ok, false).Result);
        }

        [Fact]
        public void PosSenha_ATicketPaysTheBasket_MoreThanItsValueIsRefused()
        {
            Serie(TipoConfiguracaoSerie.POSEntregaDesktop, TiposDocumento.FacturaRecibo);
            Serie(TipoConfiguracaoSerie.Recibo, TiposDocumento.Recibo);
            ClientePublico();
            Operador();
            Conta("PlanoCaixa");
            // Tickets belong to a processing batch, which must be stored first so the ticket can
            // point at it.
            var proc = new QuabeLor.Business.Senhas.SenhaProcessamento(Db) { Nome = "Senhas " + Tag(), Tipo = QuabeLor.Business.Senhas.SenhaTipos.PrevF, DataEmissao = DateTime.Today };
            Assert.True(proc.Insert() > 0);
            // The ticket is good for one day and is worth 3.00.
            var senha = new QuabeLor.Business.Senhas.Senha(Db) { refSenhaProcessamento = proc.ID, DataInicio = DateTime.Today, IsDiaUnico = true, Valor = 3m };
            Assert.True(senha.Insert() > 0, senha.ErrorMsg());
            Produto sopa = NewProduto(1m), prato = NewProduto(2m);
            var caro = new PosSession(PosSession.Modes.SENHA) { Senha = senha };
            caro.AddProduct(prato);
            caro.AddProduct(prato);
            // Two plates come to 4.00, more than the ticket's 3.00, so the close is refused and
            // the ticket stays unused for the next session.
            Assert.Equal(PosResults.AnaliseSaldoResultError, caro.Close(PosSession.CloseSessionMode.Ok, false).Result);

            var pos = new PosSession(PosSession.Modes.SENHA) { Senha = senha };
            pos.AddProduct(sopa);
            pos.AddProduct(prato);
            // Soup plus plate is 1.00 + 2.00 = 3.00, which exactly uses up the ticket.
            var doc = Doc(pos.Close(PosSession.CloseSessionMode.Ok, false));
            // Reads the ticket again by its barcode so the state and document link set by the
            // close are the ones checked.
            var usada = QuabeLor.Business.Senhas.Senha.GetByCodigo(senha.CodigoBarras);
            Assert.Equal((3.00m, doc.ID, QuabeLor.Business.Documentos.SenhaEstados.Utilizada), (doc.Total, usada.refDocumento, usada.Estado));

            // A PAE ticket with no public client set is refused and leaves no transaction open.
            Serie(TipoConfiguracaoSerie.POSEntregaFatura, TiposDocumento.FacturaRecibo);
            // Setting the public client to 0 leaves the PAE ticket's sale with no third party to
            // bill.
            Setting("ClientePublico", "0");
            proc = new QuabeLor.Business.Senhas.SenhaProcessamento(Db) { Nome = "PAE " + Tag(), Tipo = QuabeLor.Business.Senhas.SenhaTipos.PAE, DataEmissao = DateTime.Today };
            Assert.True(proc.Insert() > 0);
            var pae = new QuabeLor.Business.Senhas.Senha(Db) { refSenhaProcessamento = proc.ID, DataInicio = DateTime.Today, IsDiaUnico = true, Valor = 3m };
            Assert.True(pae.Insert() > 0, pae.ErrorMsg());
            var semCliente = new PosSession(PosSession.Modes.SENHA) { Senha = pae };
            semCliente.AddProduct(sopa);
            var r = semCliente.Close(PosSession.CloseSessionMode.Ok, false).Result;
            // The transaction state is read and any open transaction is rolled back before
            // asserting, so a failure cannot leave a transaction open for the other tests in the
            // shared collection.
            bool aberta = Db.IsInTransaction;
            if (aberta)
                Db.Rollback();
            Assert.Equal((PosResults.TerceiroNull, false), (r, aberta));
        }
    }
}
