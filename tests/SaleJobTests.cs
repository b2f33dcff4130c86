/*
 * Runs the sale jobs end to end against the database shared through the JobTest base. Each test
 * builds its own users, products and document series with the base helpers, drives one sale path,
 * then reads back the stored documents, account balances, movements or records. The paths covered
 * are requisitions, batch sales, deposits, book orders and their delivery, support articles,
 * incremental delivery, the till session, parked table sales, showers, laundries, the sales
 * listing and extension hours. Balances given to Saldo are negative for money held: an account
 * given -30 and then charged 20 reads -10 from GetSaldo. Names carry Tag or Uniq, and reads filter
 * on the IDs just created, so rows from other tests in the collection are not matched.
 */
using QuabeLor.Business;
using QuabeLor.Business.Chuveiros;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.ArtigosApoio;
using QuabeLor.Business.EntregaIncrementalDetalhes;
using QuabeLor.Business.EntregaIncrementals;
using QuabeLor.Business.Familias;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.IOs;
using QuabeLor.BusinessLayer.IOs;
using QuabeLor.Sige3.ArtigosApoio;
using QuabeLor.Sige3.Caucoes;
using QuabeLor.Sige3.Encomendas;
using QuabeLor.Business.Requisicoes;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Horarios;
using QuabeLor.Business.VendasSuspensas;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.BusinessLayer.Apps.Facturacao;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Jobs that sell to a user (the user's account is charged): requisitions, batch sales,
    /// parked sales, deposits, support articles, the till sale.
    /// </summary>
    [Collection("App")]
    public class SaleJobTests : JobTest
    {
        [Fact]
        public void Requisicao_Requerer_RecordsTheRequestAndChargesTheUsersAccount_NoStockUndoesIt()
        {
            // Sets the DocVendaUtilizador series to the invoice-receipt type before anything is
            // requested. The sale later found for the user is a document issued through it.
            Serie(TipoConfiguracaoSerie.DocVendaUtilizador, TiposDocumento.FacturaRecibo);
            var ut = NewUser();
            var livro = NewProduto(12.5m);
            // ControlaStock is on and this test never enters stock for the product, so any sale of
            // it finds no quantity.
            var esgotado = NewProduto(3m, p => p.ControlaStock = true);
            // Both requisitions are active and valid for nine more days, and each is tied to one
            // product. The only difference between them is stock.
            Requisicao a = new Requisicao(Db) { Nome = "Livro " + Tag(), Activa = 1, refProduto = livro.ID, ValidadeFim = DateTime.Today.AddDays(9) },
                b = new Requisicao(Db) { Nome = "Bata " + Tag(), Activa = 1, refProduto = esgotado.ID, ValidadeFim = DateTime.Today.AddDays(9) };
            Assert.True(a.Insert() > 0 && b.Insert() > 0);

            // Requerer both records the user's request and sells the product to the user's
            // account. The result reports success in IsOk and the reason in ErrorMsg.
            var r = a.Requerer(ut);
            Assert.True(r.IsOk, r.ErrorMsg);
            Assert.Equal(ut.ID, a.Pedidos.Single().refUtilizador);
            var venda = new DocumentoList(Db);
            venda.SelectByrefUtilizador(ut.ID);
            // The user should have exactly one document. Its total, 12.50, is the product price,
            // it is posted to the user's account, and Movimento on that account's plan also gives
            // 12.50.
            Assert.Equal((12.50m, ut.Conta.ID, 12.50m), (venda.Single().Total, venda.Single().refUtilizadorConta, Movimento(venda.Single(), ut.Conta.Plano)));
            // The product has no stock: the sale is refused and the request with it.
            Assert.False(b.Requerer(ut).IsOk);
            // The requisition is read again by ID, so the check runs against stored rows and not
            // against b's in-memory list.
            Assert.Empty(Requisicao.GetByID(b.ID).Pedidos);
        }

        [Fact]
        public void VendaMultipla_Processar_IssuesOneDocumentPerUserWithTheProducts_ASeriesOfAnotherTypeIsRefused()
        {
            // Only one series is of the invoice-receipt type. The batch is first given the
            // document type of a separate credit-note series, so its type and its series disagree.
            var serie = NewSerie(TiposDocumento.FacturaRecibo);
            Utilizador a = NewUser(), b = NewUser();
            Produto caneta = NewProduto(1.5m), caderno = NewProduto(4m);
            var venda = new VendaMultipla(Db) { TipoDocumento = NewSerie(TiposDocumento.NotaCredito).TipoDocumento, Data = Sige3AppBase.Now, DataVencimento = Sige3AppBase.Now };
            venda.Serie = serie;
            venda.Utilizadores.Add(a);
            venda.Utilizadores.Add(b);
            // The pen is added twice, 2 and then 1. The expected two lines and total of 8.50 (3 ×
            // 1.50 + 4.00) show that a repeated product ends up on a single line.
            venda.Produtos.AddRow(caneta, 2);
            venda.Produtos.AddRow(caderno, 1);
            venda.Produtos.AddRow(caneta, 1);
            var erros = new System.Collections.Generic.List<ErrorsVendaMultipla>();
            // OnError raises each problem as an ErrorsVendaMultipla value. Collecting them lets
            // the test require exactly one error.
            venda.OnError += e => erros.Add(e);
            // Processar returns false while the series is not of the batch's TipoDocumento, and no
            // document is issued.
            Assert.False(venda.Processar(true));
            Assert.Equal(ErrorsVendaMultipla.Série_não_é_deste_tipo_Documento, erros.Single());

            // The same batch object is processed again once its type matches the series.
            venda.TipoDocumento = serie.TipoDocumento;
            venda.Serie = serie;
            Assert.True(venda.Processar(true));
            // Every user in the batch gets a separate document with the same lines and the same
            // total.
            foreach (var ut in new[] { a, b })
            {
                var docs = new DocumentoList(Db);
                docs.SelectByrefUtilizador(ut.ID);
                var d = docs.Single();
                Assert.Equal((8.50m, 2, 8.50m), (d.Total, d.Linhas.Count, Movimento(d, ut.Conta.Plano)));
            }
        }

        [Fact]
        public void CaucoesForSale_Order_ChargesTheDepositAndRecordsIt_NothingSelectedOrNoBalanceIsRefused()
        {
            // Configures the series used for selling and returning deposits.
            Serie(TipoConfiguracaoSerie.VendaCaucoesDevolverCaucoes, TiposDocumento.FacturaRecibo);
            var ut = NewUser();
            Produto cacifo = NewProduto(20m), bata = NewProduto(35m);
            foreach (var p in new[] { cacifo, bata })
                Assert.True(new ProdutoCaucao(Db) { refProduto = p.ID, DataInicio = DateTime.Today.AddDays(-1), DataFim = DateTime.Today.AddDays(1) }.Insert() > 0);
            // The user holds 30. That covers the 20 locker deposit but not the 35 coat deposit.
            Saldo(ut.Conta.Plano, -30m);
            var venda = new CaucoesForSale(ut, ut.Conta);
            // The user's list may also offer deposits that other tests created, so only these two
            // products are kept.
            var items = venda.Where(c => c.Produto.ID == cacifo.ID || c.Produto.ID == bata.ID).ToList();
            Assert.Equal(2, items.Count);
            // Ordering with nothing selected gives NenhumaCaucaoSeleccionada before any balance is
            // checked.
            Assert.Equal(PosCaucaoOrderSessionResult.Results.NenhumaCaucaoSeleccionada, venda.Order(true).Result);
            items.Single(c => c.Produto.ID == bata.ID).Selected = true;
            // With only the 35 coat selected, 35 exceeds the 30 held and the result is
            // SaldoInsuficiente.
            Assert.Equal(PosCaucaoOrderSessionResult.Results.SaldoInsuficiente, venda.Order(true).Result);
            // The coat is deselected before the locker is picked, so only the 20 deposit is
            // ordered.
            items.Single(c => c.Produto.ID == bata.ID).UnSelected();
            items.Single(c => c.Produto.ID == cacifo.ID).Selected = true;

            var r = venda.Order(true);
            Assert.True(r.Ok, r.Result.ToString());
            var caucoes = new CaucaoList(Db);
            caucoes.SelectByUser(ut.ID);
            var cau = caucoes.Single();
            // The stored deposit records 20 delivered and points to its sale document, whose total
            // is also 20.
            Assert.Equal((20m, 20m), (cau.ValorEntregue, Documento.GetByID(Db, cau.refDocumento).Total));
            // 30 held minus the 20 charged leaves 10, read as -10.
            Assert.Equal(-10m, Utilizador.GetByID(ut.ID).Conta.GetSaldo());
            // The deposit held is no longer on sale to the user.
            Assert.DoesNotContain(new CaucoesForSale(ut, ut.Conta), c => c.Produto.ID == cacifo.ID);
        }

        /// <summary>
        /// A new user orders a book (9.00, 4.00 at the user's class) on an account of the given kind
        /// that holds the given balance, from a schedule then opened for delivery.
        /// </summary>
        private static (Utilizador ut, UtilizadorConta conta) EncomendaLivro(ContaTipos tipo, decimal saldo, Action<Produto> set = null)
        {
            Operador();
            Conta("PlanoAdiatamentosUtilizadores");
            // Two series are configured: one for order notes, and one for invoicing with an agent.
            Serie(TipoConfiguracaoSerie.Encomendas, TiposDocumento.NotaEncomenda);
            Serie(TipoConfiguracaoSerie.FacturarComAgente, TiposDocumento.FaturaCliente);
            var ut = NewUser();
            // The user's account of the requested kind is the one that receives the balance and
            // pays for the order below.
            var conta = ut.EnsureContaBySectorTipo(tipo);
            // The schedule is active from yesterday for ten days. Entregar stays off until the
            // order is placed.
            var pedido = new EncomendaSchedule(Db) { Nome = Uniq("Manuais"), Activo = true, Inicio = DateTime.Today.AddDays(-1), Fim = DateTime.Today.AddDays(10) };
            Assert.True(pedido.Insert() > 0, pedido.ErrorMsg());
            var manual = NewProduto(9m, set);
            var sp = new EncomendaScheduleProduto(Db) { refEncomendaSchedule = pedido.ID, refProduto = manual.ID };
            Assert.True(sp.Insert() > 0);
            // The user's own escalão pays 4.00 for the product priced 9.00. Callers see 5.00 still
            // owed because of this difference.
            Assert.True(new EncomendaScheduleEscalao(Db) { refEncomendaScheduleProduto = sp.ID, refEscalao = ut.UtilizadorAnoLectivo.refEscalao, Preco = 4m }.Insert() > 0);
            // The balance goes on the plan of the chosen account, not on the user's default
            // account.
            Saldo(conta.Plano, saldo);
            var venda = new PosEncomendasOrderSession(ut, conta);
            venda.Encomendas.Single(e => e.Produto.ID == manual.ID).Selected = true;
            var ordem = venda.Order(true);
            Assert.True(ordem.Ok, ordem.GetErrorMsg());
            // Delivery is opened only after ordering. The deliver sessions in the callers then
            // find the order.
            pedido.Entregar = true;
            Assert.True(pedido.Update());
            return (ut, conta);
        }

        [Fact]
        public void EncomendasDeliver_ABooksAccountPaysWhatIsStillOwedOnTheOrderFromItsOwnBalance()
        {
            // The book (9.00) is ordered paying 4.00 of the account's 6.00.
            var (ut, livros) = EncomendaLivro(ContaTipos.Livros, -6m, p => { p.SubLivro_Active = true; p.SubLivro_refProdutoPlanoProfile = p.refProdutoPlanoProfile; });
            // The user is also given a treasury account. The delivery below still goes through on
            // the books account's own balance.
            ut.EnsureContaBySectorTipo(ContaTipos.Tesouraria);
            // A schedule of a single day saves; one that ends before it starts is refused.
            var dia = new EncomendaSchedule(Db) { Nome = Uniq("Dia"), Inicio = DateTime.Today, Fim = DateTime.Today };
            Assert.True(dia.Insert() > 0, dia.ErrorMsg());
            dia.Fim = DateTime.Today.AddDays(-1);
            Assert.Equal((false, EncomendaSchedule.Errors.DataInicioMaiorDataFim), (dia.Update(), dia.Error));

            // 5.00 is still owed: the 2.00 left is 3.00 short.
            var curta = new PosEncomendasDeliverSession(ut, livros, false);
            curta.Encomendas.Single().Selected = true;
            // TestSaldoToSell weighs what the selected orders still owe against the account.
            // Value2 carries the shortfall, 5.00 owed − 2.00 held = 3.00.
            var falta = curta.TestSaldoToSell();
            Assert.Equal((QuabeLor.Business.Pos.AnaliseSaldoResult.Results.Insuficiente, 3m), (falta.Result, falta.Value2));
            // With 6.00 its own balance covers what is owed: no transfer from the treasury account
            // is asked and the book is delivered.
            Saldo(livros.Plano, -4m);
            var entrega = new PosEncomendasDeliverSession(ut, livros, false);
            entrega.Encomendas.Single().Selected = true;
            Assert.Equal(QuabeLor.Business.Pos.AnaliseSaldoResult.Results.Ok, entrega.TestSaldoToSell().Result);
            var entregue = entrega.DeliverOrder(true);
            Assert.True(entregue.Ok, entregue.GetErrorMsg());
            // A fresh session lists no orders once this one has been delivered.
            Assert.Empty(new PosEncomendasDeliverSession(ut, livros, false).Encomendas);
        }

        [Fact]
        public void EncomendasDeliver_ThroughAMultiBancoAccount_TheOrderKeepsItsPrice()
        {
            // 20 held on this account is enough to pay the 4.00 order price.
            var (ut, mb) = EncomendaLivro(ContaTipos.MultiBanco, -20m);

            // The MultiBanco lines swap the two price values for the document only: the order
            // still shows 9.00 with 5.00 owed.
            var entrega = new PosEncomendasDeliverSession(ut, mb, false);
            // The order object is kept so that, after DeliverOrder, the assertion sees the values
            // the delivery left on it.
            var livro = entrega.Encomendas.Single();
            livro.Selected = true;
            var entregue = entrega.DeliverOrder(true);
            Assert.True(entregue.Ok, entregue.GetErrorMsg());
            // Price 9 and still owed 5 (9 − 4 paid), both with a zero second value, are what
            // remains on the order after the document is issued.
            Assert.Equal((9m, 0m, 5m, 0m), (livro.Preco.Valor, livro.Preco.Valor2, livro.FaltaPagar.Valor, livro.FaltaPagar.Valor2));
        }

        [Fact]
        public void ArtigosApoio_CanBuyWithinTheAllowance_TheSaleOnItsAccountMovesIt()
        {
            var serie = NewSerie(TiposDocumento.FacturaRecibo);
            var ut = NewUser();
            // A tax sector shared by both families, each of which needs one.
            var irs = new QuabeLor.Business.Produtos.IRS.SectorIRS(Db) { Nome = "Educação" };
            Assert.True(irs.Insert() > 0);
            Familia livros = new Familia(Db) { Nome = "Livros " + Tag(), Codigo = Tag(), refSectorIRS = irs.ID }, batas = new Familia(Db) { Nome = "Batas " + Tag(), Codigo = Tag(), refSectorIRS = irs.ID };
            Assert.True(livros.Insert() > 0 && batas.Insert() > 0);
            // Only the book gets a support profile, equal to its own plan profile. The coat has
            // none.
            Produto livro = NewProduto(8m, p => { p.refFamilia = livros.ID; p.Apoio_refProdutoPlanoProfile = p.refProdutoPlanoProfile; }), bata = NewProduto(15m, p => p.refFamilia = batas.ID);
            // The user may take 3 books a month, counting from yesterday.
            var apoio = new ArtigoApoio(Db) { refUtilizador = ut.ID, refProduto = livro.ID, refFamilia = livros.ID, Quant = 3, Inicio = DateTime.Today.AddDays(-1), Periodicidade = Periodicidades.Mensal };
            Assert.True(apoio.Insert() > 0, apoio.ErrorMsg());
            var artigos = Utilizador.GetByID(ut.ID).GetArtigosApoio();
            // 3 books fit within the allowance. The coat, from a family with no allowance, gives
            // Bloqueado.
            Assert.Equal(ArtigosApoioVendaResult.Ok().Result, artigos.CanBuy(livro, 3).Result);
            Assert.Equal(ArtigosApoioVendaResult.Bloqueado().Result, artigos.CanBuy(bata, 1).Result);

            // An account of type Artigo on the user's plan. A sale on this account draws on the
            // allowance.
            var conta = new UtilizadorConta(Db) { refUtilizador = ut.ID, Plano = ut.Conta.Plano, Tipo = ContaTipos.Artigo };
            Assert.True(conta.Insert() > 0, conta.ErrorMsg());
            var doc = new Documento(Db);
            doc.FillUtilizador(serie, Sige3AppBase.Now, conta);
            // The price is taken for this account and this user, so the line is priced as the
            // account sells it.
            doc.Linhas.AddNormal(livro, 2, livro.GetPrecoProduto(conta, ut, 0));
            var r = doc.InsertAndIntegrate(true);
            Assert.True(r.IsOk(), r.GetErrorMessage());
            var io = new ArtigoApoioIOList(Db);
            io.SelectByUtilizadorProduto(ut, livro);
            // Integrating the document writes one allowance movement of -2, linked to the
            // document's first line.
            Assert.Equal((-2d, doc.Linhas[0].ID), (io.Single().Quant, io.Single().refDocumentoLinha));
            // 3 allowed − 2 sold = 1 left.
            Assert.Equal(1d, apoio.GetSaldo());
            // Asking for 2 with only 1 left gives Esgotado.
            Assert.Equal(ArtigosApoioVendaResult.Esgotado().Result, Utilizador.GetByID(ut.ID).GetArtigosApoio().CanBuy(livro, 2).Result);
        }

        [Fact]
        public void EntregaIncremental_DeliversPartOfTheOrder_MoreThanIsLeftIsRefused()
        {
            var ut = NewUser();
            Produto sopa = NewProduto(2m, p => p.Tipo = ProdutoTipos.Normal), pao = NewProduto(0.5m, p => p.Tipo = ProdutoTipos.Normal);
            // Ten soups enter stock a minute before now. The bread gets no stock entry.
            Assert.True(new ProdutoIO(Db) { refProduto = sopa.ID, Data = Sige3AppBase.Now.AddMinutes(-1), Quant = 10, Tipo = ProdutoIOTipo.Entrada, Descricao = "Entrada" }.Insert() > 0);
            var doc = new Documento(Db);
            doc.FillUtilizador(NewSerie(TiposDocumento.FacturaRecibo), Sige3AppBase.Now, ut);
            doc.Linhas.AddNormal(sopa, 3, sopa.GetPrecoProduto(null, ut, 0));
            doc.Linhas.AddNormal(pao, 2, pao.GetPrecoProduto(null, ut, 0));
            // Three soups at 2.00 and two breads at 0.50 give a 7.00 document, integrated before
            // the delivery is built.
            Assert.True(doc.InsertAndIntegrate(true).IsOk());
            // CreateFromDoc builds the incremental delivery from the integrated document's lines.
            var entrega = EntregaIncremental.CreateFromDoc(doc);
            // The restaurant pre-sale mode (the default) orders each unit on a detail of its own.
            var detalhes = EntregaIncrementalDetalheList.GetByParentID(entrega.ID);
            Assert.Equal((3, 2), (detalhes.Count(d => d.refProduto == sopa.ID), detalhes.Count(d => d.refProduto == pao.ID)));
            var detalhe = detalhes.First(d => d.refProduto == sopa.ID);
            // Each detail holds a single unit available.
            Assert.Equal(1, detalhe.QuantidadeDisponivel);

            // Intregar(1) delivers one unit. On success ErrorMsg is empty.
            detalhe.Intregar(1);
            Assert.Equal("", detalhe.ErrorMsg());
            // GetByParentID listed 5 details before delivery and 4 after. The delivered one can
            // still be read by ID below.
            Assert.Equal(4, EntregaIncrementalDetalheList.GetByParentID(entrega.ID).Count);
            // One soup of three (6.00) out of 7.00: the balance keeps the other two and the bread.
            Assert.Equal(5m, EntregaIncremental.GetByID(entrega.ID).GetSaldo());
            // Grouped, the soups still show the two not delivered.
            Assert.Equal(2, EntregaIncremental.GetByID(entrega.ID).Detalhes.GetAgrupado().Where(d => d.refProduto == sopa.ID).Sum(d => d.Quantidade));
            var again = EntregaIncrementalDetalhe.GetByID(detalhe.ID);
            // Read again, the delivered detail has 0 available.
            Assert.Equal(0, again.QuantidadeDisponivel);
            again.Intregar(1);
            // A second delivery on the same detail is refused with the already-used message.
            Assert.Equal(QuabeLor.Strings.MioResources.Senha_ja_consumida, again.ErrorMsg());
        }

        [Fact]
        public void PosSession_AddProductAndClose_ChargesTheUsersAccount_WithoutBalanceIsRefused()
        {
            // Sets the kiosk series to the invoice-receipt type before the session closes its
            // document.
            Serie(TipoConfiguracaoSerie.KioskComDescontoDesktop, TiposDocumento.FacturaRecibo);
            var ut = NewUser();
            Produto sumo = NewProduto(1.2m), sande = NewProduto(2.3m);
            // The POS session is opened on the user's account, which the closing sale charges.
            var pos = new QuabeLor.Sige3.Pos.PosSession(QuabeLor.Sige3.Pos.PosSession.Modes.POS, ut.Conta);
            pos.AddProduct(sumo);
            pos.AddProduct(sande);
            // Juice, sandwich, juice: 1.20 + 2.30 + 1.20 = 4.70. The two lines expected later show
            // the juices merged.
            pos.AddProduct(sumo);
            // With no balance yet, Close stops at the balance analysis and issues no document.
            Assert.Equal(QuabeLor.Business.Pos.PosSessionResult.Results.AnaliseSaldoResultError, pos.Close(QuabeLor.Sige3.Pos.PosSession.CloseSessionMode.Ok, false).Result);
            // A take-away order needs its period.
            pos.IsTakeaway = true;
            Assert.Equal(QuabeLor.Strings.MioResources.ENecessarioEscolherPeriodo, pos.Close(QuabeLor.Sige3.Pos.PosSession.CloseSessionMode.Ok, false).GetErrorMessage());
            // Takeaway is turned back off so that the next Close reaches the balance check again.
            pos.IsTakeaway = false;

            // The account now holds 10.00.
            Saldo(ut.Conta.Plano, -10m);
            var r = pos.Close(QuabeLor.Sige3.Pos.PosSession.CloseSessionMode.Ok, false);
            Assert.True(r.IsOk(), r.GetErrorMessage());
            // r.Doc is cast to IDBEntityBase only to get its ID, and the document is then read
            // fresh from the database.
            var doc = Documento.GetByID(Db, ((QuabeLor.Data.IDBEntityBase)r.Doc).ID);
            Assert.Equal((4.70m, 2, DocumentoStatus.Integrado), (doc.Total, doc.Linhas.Count, doc.Status));
            // 10.00 − 4.70 = 5.30 left, read as -5.30.
            Assert.Equal(-5.30m, Utilizador.GetByID(ut.ID).Conta.GetSaldo());

            // With the SIGA integration on, the meals still allowed on a negative balance (a limit
            // of 1, none taken) are left out of the balance check: of two meals and a juice
            // (6.20), 3.70 is checked. Checking leaves the session's lines and total as they are.
            Setting("IntegracaoSIGAActiva", "1");
            Setting("SIGANumeroRefeicoesANegativo", "1");
            // A meal for today from a new product of type Refeicoes priced 2.50. The other
            // constructor arguments are null.
            var almoco = new QuabeLor.Sige3.Refeicoes.ProdutoRefeicao(DateTime.Today, null, null, NewProduto(2.5m, p => p.Tipo = ProdutoTipos.Refeicoes), null, null);
            var refeicoes = new QuabeLor.Sige3.Pos.PosSession(QuabeLor.Sige3.Pos.PosSession.Modes.POS, Utilizador.GetByID(ut.ID).Conta);
            // The meal is added twice with false. The check further down finds a single meal line
            // with quantity 2.
            refeicoes.AddProduct(almoco, false);
            refeicoes.AddProduct(almoco, false);
            refeicoes.AddProduct(sumo);
            var semRefeicao = refeicoes.TotalExcluindoNRefeicoesANegativoSIGA;
            Assert.Equal((3.70m, 0), (semRefeicao.Total.Valor, semRefeicao.Numero));
            // The user holds 5.30. That covers the 3.70 checked but would not cover the full 6.20,
            // so this passes only because one meal is left out.
            Assert.True(refeicoes.TemSaldoSuficiente());
            Assert.Equal((2d, 6.20m), (refeicoes.Lines.Single(l => l.PosRefeicao != null).Quant, refeicoes.Total.Valor));
        }

        [Fact]
        public void VendaSuspensa_ParkedAtATableIsOpenUntilItsSaleCloses_NoStockKeepsItOpen()
        {
            Serie(TipoConfiguracaoSerie.POSVendaDesktop, TiposDocumento.FacturaRecibo);
            ClientePublico();
            // Only the dish controls stock, and it has none yet.
            Produto prato = NewProduto(9m, p => p.ControlaStock = true), vinho = NewProduto(4m);
            // A random room number means GetActivaByNumero(sala, 4) can only find this test's
            // table.
            long sala = new Random().Next(1, int.MaxValue);
            var mesa = new QuabeLor.Sige3.Pos.PosSession(QuabeLor.Sige3.Pos.PosSession.Modes.RESTAURANTE, new VendaSuspensa(Db) { refRestauranteSala = sala, NumeroMesa = 4, Nome = "Mesa 4", DataHora = Sige3AppBase.Now });
            mesa.AddProduct(prato);
            mesa.AddProduct(vinho);
            mesa.AddProduct(vinho);
            // Stores the table's open sale with its three lines, so a new session can load it.
            mesa.SaveVendaSuspensa();

            var aberta = VendaSuspensaList.GetActivaByNumero(sala, 4);
            Assert.Contains(VendaSuspensaList.GetAllActiva(), v => v.ID == aberta.ID);
            // A second session is opened on the stored parked sale, not on the first session.
            var conta = new QuabeLor.Sige3.Pos.PosSession(QuabeLor.Sige3.Pos.PosSession.Modes.RESTAURANTE, aberta);
            conta.SetSesaoRestaurante();
            // Closing fails because the dish has no stock. The error names the dish and the
            // table's sale stays active.
            var semStock = conta.Close(QuabeLor.Sige3.Pos.PosSession.CloseSessionMode.Ok, false);
            Assert.Equal(QuabeLor.Business.Pos.PosSessionResult.Results.Doc_Error, semStock.Result);
            Assert.Contains(prato.Descricao, semStock.GetErrorMessage());
            Assert.Equal(aberta.ID, VendaSuspensaList.GetActivaByNumero(sala, 4).ID);

            // Five dishes enter stock a minute before now.
            Assert.True(new ProdutoIO(Db) { refProduto = prato.ID, Data = Sige3AppBase.Now.AddMinutes(-1), Quant = 5, Tipo = ProdutoIOTipo.Entrada, Descricao = "Entrada" }.Insert() > 0);
            // The same session that failed is closed again.
            var r = conta.Close(QuabeLor.Sige3.Pos.PosSession.CloseSessionMode.Ok, false);
            Assert.True(r.IsOk(), r.GetErrorMessage());
            // 9.00 + 2 × 4.00 = 17.00.
            Assert.Equal(17m, Documento.GetByID(Db, ((QuabeLor.Data.IDBEntityBase)r.Doc).ID).Total);
            // Once the sale closes, the table has no active sale and the stored one is in state
            // Fechada.
            Assert.Null(VendaSuspensaList.GetActivaByNumero(sala, 4));
            Assert.Equal(VendaSuspensaEstados.Fechada, VendaSuspensa.GetByID(Db, aberta.ID).Estado);
        }

        [Fact]
        public void Chuveiro_CanBuyWithTheBalance_BuyChargesTheProgram()
        {
            var ut = NewUser();
            // The controller issues its documents through a new invoice-receipt series.
            var controlador = new ChuveiroControlador(Db) { Descricao = "Balneário " + Tag(), Nome = Tag(), refTipoDocumentoSerie = NewSerie(TiposDocumento.FacturaRecibo).ID };
            Setting("EntidadePorDefeito", Db.EntidadeActual.ID.ToString());
            var chuveiro = new Chuveiro(Db) { Numero = 1 };
            Assert.True(controlador.Insert() > 0, controlador.ErrorMsg());
            chuveiro.refChuveiroControlador = controlador.ID;
            Assert.True(chuveiro.Insert() > 0, chuveiro.ErrorMsg());
            var programas = new ChuveiroProgramaList(Db);
            // One 5-minute program priced 1.50. The list is only built in memory.
            programas.Add(new ChuveiroPrograma(Db) { Nome = "5 min", Tempo = 5, refProduto = NewProduto(1.5m).ID });
            // CanBuy answers in text: SemSaldo here, and an empty string when the purchase is
            // allowed.
            Assert.Equal("SemSaldo", controlador.CanBuy(ut, programas));

            // 2.00 held, more than the 1.50 program.
            Saldo(ut.Conta.Plano, -2m);
            Assert.Equal("", controlador.CanBuy(ut, programas));
            Assert.Equal("", controlador.Buy(ut, chuveiro, programas));
            var docs = new DocumentoList(Db);
            docs.SelectByrefUtilizador(ut.ID);
            Assert.Equal((1.5m, DocumentoStatus.Integrado), (docs.Single().Total, docs.Single().Status));
            // 2.00 − 1.50 = 0.50 left.
            Assert.Equal(-0.5m, Utilizador.GetByID(ut.ID).Conta.GetSaldo());
        }

        [Fact]
        public void ListagemVendas_NovaListagem_GivesTheProfilesSalesReturnsAndReceipts_AReversedRangeIsRefused()
        {
            // The second product shares the first one's plan profile, so one listing over that
            // profile covers both.
            Produto a = NewProduto(10m), b = NewProduto(4m, p => p.refProdutoPlanoProfile = a.refProdutoPlanoProfile);
            var ut = NewUser();
            // 50 held, enough for all three documents.
            Saldo(ut.Conta.Plano, -50m);
            // An invoice of 2 × a (20), a simplified invoice issued as an invoice-receipt of 1 × b
            // (4), and a credit note of 1 × a (10).
            foreach (var (tipo, p, q, fr) in new[] { (TiposDocumento.Fatura, a, 2, false), (TiposDocumento.FaturaSimplificada, b, 1, true), (TiposDocumento.NotaCredito, a, 1, false) })
            {
                var d = new Documento(Db) { IsFacturaRecibo = fr };
                d.FillUtilizador(NewSerie(tipo), Sige3AppBase.Now, ut);
                d.Linhas.AddNormal(p, q, p.GetPrecoProduto(null, ut, 0));
                var r = d.InsertAndIntegrate(true);
                Assert.True(r.IsOk(), r.GetErrorMessage());
            }
            // Each group of the listing becomes one string of sorted entries such as a2:20
            // (product letter, quantity, total). An empty group becomes an empty string.
            var listas = QuabeLor.Business.POS.ListagemVendasList.NovaListagem(a.GetPlanoProfile(), DateTime.Today, DateTime.Today).ListagemVendas
                .Select(l => string.Join(" ", l.Select(x => $"{(x.Descricao == a.Descricao ? "a" : "b")}{x.Qtd}:{x.Total}").OrderBy(x => x))).ToArray();
            // Sales (invoices 2, simplified 3), returns (credit notes 7), receipts (the invoice-receipt), receipt returns.
            Assert.Equal(new[] { "a2:20 b1:4", "a1:10", "b1:4", "" }, listas);
            // The one-day range above is accepted. Passing yesterday and today gives
            // DatasInvalidas in the result instead of groups.
            Assert.Equal(QuabeLor.Business.POS.ListagemVendasResult.Results.DatasInvalidas,
                QuabeLor.Business.POS.ListagemVendasList.NovaListagem(a.GetPlanoProfile(), DateTime.Today.AddDays(-1), DateTime.Today).Result);
        }

        [Fact]
        public void Lavandaria_CanBuyInADebitNoteSeries_BuyChargesTheProgramme_AnotherSeriesIsRefused()
        {
            var ut = NewUser();
            // The laundry is created with an invoice-receipt series, which CanBuy refuses below.
            var lav = new QuabeLor.Business.Config.RedeSIGE.Lavandarias.Lavandaria(Db) { Nome = "Lavandaria " + Tag(), IP = "127.0.0.1", refTipoDocumentoSerie = NewSerie(TiposDocumento.FacturaRecibo).ID };
            Setting("EntidadePorDefeito", Db.EntidadeActual.ID.ToString());
            Assert.True(lav.Insert() > 0, lav.ErrorMsg());
            // The machine and the programme are only built in memory. The programme is priced
            // 3.00.
            var maquina = new QuabeLor.Business.Config.RedeSIGE.Lavandarias.LavandariaMaquina(Db) { refLavandaria = lav.ID, Numero = 1 };
            var programa = new QuabeLor.Business.Config.RedeSIGE.Lavandarias.LavandariaPrograma(Db) { Nome = "40º", refProduto = NewProduto(3m).ID, Numero = 1 };
            Saldo(ut.Conta.Plano, -5m);
            // CanBuy answers in text. With the invoice-receipt series it returns Série errada.
            Assert.Equal("Série errada", lav.CanBuy(ut, maquina, false, programa));

            // Switching to a debit-note series lets the purchase through. The document issued
            // takes that type.
            lav.Serie = NewSerie(TiposDocumento.NotaDebito);
            Assert.Equal("", lav.CanBuy(ut, maquina, false, programa));
            Assert.Equal("", lav.Buy(ut, maquina, false, programa));
            var docs = new DocumentoList(Db);
            docs.SelectByrefUtilizador(ut.ID);
            Assert.Equal((3m, DocumentoStatus.Integrado, TiposDocumento.NotaDebito), (docs.Single().Total, docs.Single().Status, docs.Single().TipoDocumentoTipo));
            // 5.00 − 3.00 = 2.00 left.
            Assert.Equal(-2m, Utilizador.GetByID(ut.ID).Conta.GetSaldo());
        }

        /// <summary>A pupil with extensions who left at the hour, in a class ending at fim today (none: -1).</summary>
        private static Utilizador Aluno(int saida, int fim)
        {
            var ut = NewUser();
            // Extensions are turned on and saved before the exit is recorded.
            ut.ProlongamentosActive = true;
            Assert.True(ut.Update(), ut.ErrorMsg());
            var dia = DateTime.Today.AddHours(saida);
            // A manual exit access at today's given hour.
            Assert.True(new UtilizadorAcesso(Db) { refUtilizador = ut.ID, Data = dia, Hora = dia, InOut = AccessTypes.Saida, Manual = true }.Insert() > 0);
            var t = new Turma(Db) { Nome = "T" + Tag(), refAnoLectivo = Sige3AppBase.AnoLectivoID };
            t.InsertRow();
            new TurmaUtilizador(Db) { refTurma = t.ID, refUtilizador = ut.ID }.Insert();
            var d = new QuabeLor.Business.Disciplinas.Disciplina(Db) { Nome = "D" + Tag() };
            d.Insert();
            // A class today, on today's weekday, from 8:00 to fim:00. The fixed date part only
            // carries the time.
            Assert.True(new Horario(Db) { refTurma = t.ID, refDisciplina = d.ID, DiaDaSemanaAsInt = (int)DateTime.Today.DayOfWeek, Inicio = new DateTime(1800, 1, 1, 8, 0, 0), Fim = new DateTime(1800, 1, 1, fim, 0, 0) }.Insert() > 0);
            return ut;
        }

        [Fact]
        public void GerirProlongamento_ListsWhoStayedAfterClass_NotWithinToleranceNorWhileASiblingIsInClass()
        {
            // The first pupil left at 18:00 after a class ending at 16:00. The second left at
            // 16:00 as class ended. The third left at 17:00 after 15:00 but has a sibling in class
            // until 17:00, and the sibling left at 8:00.
            Utilizador a = Aluno(18, 16), b = Aluno(16, 16), c = Aluno(17, 15), irmao = Aluno(8, 17);
            Assert.True(new QuabeLor.Business.Utilizadores.UtilizadorFiliacaoIrmao(Db) { refUtilizador = c.ID, refUtilizadorIrmao = irmao.ID }.Insert() > 0);
            // Lists today with tolerance 10 and a start at 15:00.
            var lista = GerirProlongamentoList.GetByDataHoraInicioTolerancia(DateTime.Today, 10, DateTime.Today.AddHours(15));
            var p = lista.Single(x => x.refutilizador == a.ID);
            // 18:00 − 16:00 = 02:00 of extension, given as text.
            Assert.Equal(("16:00", "18:00", "02:00"), (p.FimAula, p.HoraSaida, p.Tempo));
            // b left when class ended; c waited for a sibling whose class ended at 17:00.
            Assert.DoesNotContain(lista, x => x.refutilizador == b.ID || x.refutilizador == c.ID);
        }
    }
}
