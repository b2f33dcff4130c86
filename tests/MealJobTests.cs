/*
 * Canteen, meal, order, take-away, menu, schedule and ticket jobs are run here through the
 * application's own business calls against the installation's database. Each test that needs data
 * builds a fresh Cantina, whose rows carry Uniq numbers so they never meet rows of other tests or
 * runs, and then asks JobSetup for the series, till accounts and settings the job reads. Whatever
 * JobSetup registers with Undo is put back by JobTest.Dispose after each test, so a series link or
 * setting made here lasts one test only. The tests share the "App" xUnit collection, so xUnit does
 * not run them in parallel with each other.
 */
using QuabeLor.Business;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Agenda;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Entidades;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Sige3.Escaloes;
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.Business.Ferias;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Business.Menus;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.PlanoProfiles;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Senhas;
using QuabeLor.Business.Takeaways;
using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Strings;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Canteen and meals: its jobs through the started application's own calls.
    /// </summary>
    [Collection("App")]
    public class MealJobTests : JobTest
    {
        /// <summary>
        /// The configuration a canteen needs, made through the code's own inserts: an active school
        /// year and an operator when the database has none, a canteen, a period, an escalão, a
        /// holiday profile, a meal product and a user eating there.
        /// </summary>
        private sealed class Cantina
        {
            /// <summary>
            /// Kept so the tests can reach the rows built below: Regra is changed by the cancelling
            /// test, Agenda is matched by the schedule tests, and Iva and Perfil price the order
            /// test's products.
            /// </summary>
            public Refeitorio Refeitorio;
            public Periodo Periodo;
            public EscalaoRefeicao Escalao;
            public Produto Produto;
            public Utilizador Ut;
            public RefeicaoRegra Regra;
            public RefeicaoAgenda Agenda;
            public Iva Iva;
            public PlanoProfile Perfil;

            /// <summary>
            /// The inserts run in dependency order: the product needs the VAT rate and account
            /// profile, and the user needs the canteen, the holiday profile and the tier, so each
            /// row is inserted before the next one refers to its ID.
            /// </summary>
            public Cantina()
            {
                var db = Sige3AppBase.Database;
                // A school year is made only when none is active; its range from 2000 to 2099
                // covers every date the tests book.
                if (AnoLectivo.GetActivo() == null)
                    Assert.True(new AnoLectivo(db) { Nome = "Teste ano", Activo = true, Inicio = new DateTime(2000, 1, 1), Fim = new DateTime(2099, 12, 31) }.Insert() > 0);
                Refeitorio = new Refeitorio(db) { Nome = Uniq("Teste cantina") };
                Assert.True(Refeitorio.Insert() > 0);
                // The period runs from 00:00 to 23:59, so a meal booked, consumed or tested at any
                // hour of today falls inside it.
                Periodo = new Periodo(db) { Nome = Uniq("Teste almoço"), HoraInicio = new DateTime(2000, 1, 1, 0, 0, 0), HoraFim = new DateTime(2000, 1, 1, 23, 59, 0) };
                Assert.True(Periodo.Insert() > 0);
                var escalao = new dbEscalao(db) { Nome = Uniq("Teste escalão") };
                Assert.True(escalao.Insert() > 0);
                // The tier is inserted as a dbEscalao and read back by the same ID as an
                // EscalaoRefeicao, which is the form the meal calls take.
                Escalao = EscalaoRefeicao.GetByID(db, escalao.ID);
                var ferias = new FeriasPerfil(db) { Nome = Uniq("Teste férias") };
                Assert.True(ferias.Insert() > 0);
                // Kept in the field as well, so the order test can price its own products at this
                // same 13 % rate.
                var iva = Iva = new Iva(db) { Nome = Uniq("Teste IVA"), Taxa100 = 13 };
                Assert.True(iva.Insert() > 0);
                var vendas = new Plano(db) { Codigo = Uniq("P6V"), Nome = "Vendas" };
                var ivas = new Plano(db) { Codigo = Uniq("P6I"), Nome = "IVA" };
                Assert.True(vendas.Insert() > 0 && ivas.Insert() > 0);
                // Only sales and VAT accounts are set, with no returns account, unlike the
                // profiles JobSetup.Contas makes.
                var perfil = Perfil = new PlanoProfile(db) { Nome = Uniq("Teste perfil"), refPlanoVenda = vendas.ID, refPlanoVendaIva = ivas.ID };
                Assert.True(perfil.Insert() > 0);
                // The 2.50 base price is what a purchase takes from the balance, and what a
                // booking made without a document line is priced from.
                Produto = new Produto(db) { Iva = iva, Descricao = Uniq("Teste almoço"), Codigo = Uniq("RA"), Tipo = ProdutoTipos.RefeicaoClassica, refProdutoPlanoProfile = perfil.ID, PrecoBase = 2.5m, Activo = true, PodeVender = true };
                Assert.True(Produto.Insert() > 0, Produto.ErrorMsg());
                Ut = new Utilizador(db) { Nome = Uniq("Teste aluno"), Tipo = UtilizadorTipos.funcionario, refRefeitorio = Refeitorio.ID, refFeriasPerfil = ferias.ID };
                // The tier goes on the user's school-year record before Insert; the order prices
                // and menu restrictions later match on it.
                Ut.UtilizadorAnoLectivo.refEscalao = Escalao.ID;
                Assert.True(Ut.Insert() > 0, Ut.ErrorMsg());
                // Booking and cancelling open until 23:59 of the meal's own day.
                var fimDia = new DateTime(2000, 1, 1, 23, 59, 0);
                // CancelarActivo is set true because the cancelling test checks a cancel first and
                // only then switches this off.
                Regra = new RefeicaoRegra(db) { Nome = Uniq("Teste regra"), Activa = true, SemMultaDias = 0, SemMultaHora = fimDia, CancelarActivo = true, CancelarDias = 0, CancelarHora = fimDia };
                Assert.True(Regra.Insert() > 0);
                // The schedule spans a week back to 30 days ahead on every weekday, so today,
                // tomorrow and the next few days all have a slot.
                Agenda = new RefeicaoAgenda(db) { refRefeitorio = Refeitorio.ID, refPeriodo = Periodo.ID, refProduto = Produto.ID, refRefeicaoRegra = Regra.ID, Inicio = DateTime.Today.AddDays(-7), Fim = DateTime.Today.AddDays(30), Seg = true, Ter = true, Qua = true, Qui = true, Sex = true, Sab = true, Dom = true, Prato1 = "Arroz de pato" };
                Assert.True(Agenda.Insert() > 0);
                // The default operator is made when missing, since the purchase, offer and ticket
                // calls issue documents under MioApplication.Operador.
                Operador();
            }
        }

        [Fact]
        public void Gestor_CompraRefusedWithoutBalance_OfertaIssuesTheMealDocumentAndBooks_ThenConsumed()
        {
            var c = new Cantina();
            var refeitorios = new RefeitorioList(Sige3AppBase.Database);
            refeitorios.Add(c.Refeitorio);
            // The user has no top-up yet, so the balance check refuses the purchase before any
            // series is needed.
            var res = QuabeLor.Sige3.Gestor.Gestor.CompraRefeicao(true, c.Ut, c.Produto, refeitorios, c.Periodo, DateTime.Today.AddDays(1), 1);
            Assert.Equal(RefeicaoVendaResult.Results.AnaliseSaldoError, res.Result);

            // The offer issues a meal document, so the meal series is only linked to this
            // workstation now, after the refused purchase.
            Serie(TipoConfiguracaoSerie.TipoDocRefeicao, TiposDocumento.FaturaCliente);
            var of = QuabeLor.Sige3.Refeitorios.RefeitorioApp.Oferta(true, c.Ut, c.Produto, refeitorios, c.Periodo, DateTime.Today.AddDays(1), c.Escalao, 1);
            Assert.True(of.IsOk(), of.Result + " " + of.ErrorMsg);
            var r = Assert.Single(RefeicaoList.GetByUtilizadorDatas(c.Ut.ID, DateTime.Today.AddDays(1), DateTime.Today.AddDays(1)));
            // An offered meal is booked once at a cost of 0, in the canteen and period that were
            // asked for.
            Assert.Equal((1, 0m, c.Refeitorio.ID, c.Periodo.ID), (r.RefeicoesMarcadas, r.CustoRefeicao, r.refRefeitorio, r.refPeriodo));

            // The consumption is for the booked day and quantity 1; it is checked by re-reading
            // the meal row rather than trusting the returned result.
            var con = QuabeLor.Sige3.Gestor.Gestor.ConsumirRefeicao(c.Ut, refeitorios, c.Periodo, DateTime.Today.AddDays(1), 1, c.Produto, null);
            Assert.True(con.IsOk(), con.Result + " " + con.ErrorMsg);
            Assert.Equal(1, Refeicao.GetByID(r.ID).RefeicoesConsumidas);
        }

        [Fact]
        public void Gestor_TopUpPaysABoughtMeal_CancelGivesItBack_BalanceReturned_PointsConvertToBalance()
        {
            var c = new Cantina();
            var db = Sige3AppBase.Database;
            // Three series: top-ups, the meal invoice that the purchase issues, and the returns
            // document that RetornarSaldo issues.
            Serie(TipoConfiguracaoSerie.Carregamento, TiposDocumento.Carregamento);
            Serie(TipoConfiguracaoSerie.TipoDocRefeicao, TiposDocumento.FaturaCliente);
            Serie(TipoConfiguracaoSerie.Devolucoes, TiposDocumento.CarregamentoExtorno);
            // A fresh till account, named by the PlanoCaixa setting until the test ends; every
            // payment below goes into it.
            var caixa = Conta("PlanoCaixa");
            var conta = c.Ut.GetConta();
            var pagamento = new DocumentoPagamentoList(db) { new DocumentoPagamento(db) { refPlano = caixa.ID, ValorEntregue = 10 } };
            // A top-up of 0 is refused even though the payment list carries 10.
            Assert.False(QuabeLor.Sige3.Gestor.Gestor.Carregar(true, conta, 0, pagamento).Ok);
            var carga = QuabeLor.Sige3.Gestor.Gestor.Carregar(true, conta, 10, pagamento);
            Assert.True(carga.Ok, carga.Message);
            // The balance reads negative for money held: after the 10.00 top-up it is -10.
            Assert.Equal(-10m, c.Ut.GetConta().Saldo);

            var refeitorios = new RefeitorioList(db) { c.Refeitorio };
            var amanha = DateTime.Today.AddDays(1);
            var compra = QuabeLor.Sige3.Gestor.Gestor.CompraRefeicao(true, c.Ut, c.Produto, refeitorios, c.Periodo, amanha, 1);
            Assert.True(compra.IsOk(), compra.Result + " " + compra.ErrorMsg);
            // The 2.50 meal is taken from the balance: -10 + 2.5 = -7.5.
            Assert.Equal(-7.5m, c.Ut.GetConta().Saldo);
            var r = Assert.Single(RefeicaoList.GetByUtilizadorDatas(c.Ut.ID, amanha, amanha));
            var anula = QuabeLor.Sige3.Gestor.GestorRefeicoes.Anula(true, c.Ut, r, 1);
            Assert.True(anula.IsOk(), anula.Result + " " + anula.ErrorMsg);
            // Cancelling moves the one booking to cancelled (booked 1 → 0, cancelled 0 → 1) and
            // gives back the 2.50, so the balance returns to -10.
            Assert.Equal((0, 1), (Refeicao.GetByID(r.ID).RefeicoesMarcadas, Refeicao.GetByID(r.ID).RefeicoesAnuladas));
            Assert.Equal(-10m, c.Ut.GetConta().Saldo);
            // A second cancel of the same meal is refused, since no booking is left.
            Assert.Equal(RefeicaoAnulacaoResult.MarcacoesInsuficientes().Result, QuabeLor.Sige3.Gestor.GestorRefeicoes.Anula(true, c.Ut, Refeicao.GetByID(r.ID), 1).Result);

            // The whole balance of 10.00 is returned, leaving 0.
            var devolve = QuabeLor.Sige3.Gestor.Gestor.RetornarSaldo(true, c.Ut.GetConta());
            Assert.True(devolve.IsOk(), devolve.Result + " " + devolve.ErrorMsg);
            Assert.Equal(0m, c.Ut.GetConta().Saldo);

            // The conversion moves the value between two accounts, one line negative: a setting allows it.
            Serie(TipoConfiguracaoSerie.Reembolso, TiposDocumento.OperacoesDiversas);
            // Converting 0 points is refused as ValorNegativo; the series for the conversion is
            // linked first.
            Assert.Equal(QuabeLor.Sige3.Users.Pontos.ConverterResult.Results.ValorNegativo, QuabeLor.Sige3.Gestor.Gestor.ConverterPontos(true, c.Ut.GetConta(), 0, caixa).Result);
            // The conversion writes one line with a negative value, which only goes through once
            // this setting allows negative product values.
            Setting("PermiteValorNegativoProduto", "1");
            var pontos = QuabeLor.Sige3.Gestor.Gestor.ConverterPontos(true, c.Ut.GetConta(), 2, caixa);
            Assert.True(pontos.IsOk(), pontos.GetErrorMsg());
            // Converting 2 adds 2.00 to the balance: 0 - 2 = -2.
            Assert.Equal(-2m, c.Ut.GetConta().Saldo);
        }

        [Fact]
        public void Encomendas_OrderPaysInAdvance_DeliveredOnceTheScheduleDelivers_TheOtherCancelled()
        {
            var c = new Cantina();
            var db = Sige3AppBase.Database;
            var plano = new Plano(db) { Codigo = Uniq("P6L"), Nome = "Livros" };
            Assert.True(plano.Insert() > 0);
            var caixa = Conta("PlanoCaixa");
            // The advance account is named by this setting, spelled as the code reads it; the
            // order's prepaid part is posted through it.
            Conta("PlanoAdiatamentosUtilizadores");
            Serie(TipoConfiguracaoSerie.Carregamento, TiposDocumento.Carregamento);
            Serie(TipoConfiguracaoSerie.Encomendas, TiposDocumento.NotaEncomenda);
            Serie(TipoConfiguracaoSerie.FacturarComAgente, TiposDocumento.FaturaCliente);
            Serie(TipoConfiguracaoSerie.FacturarComAgente_Cancel, TiposDocumento.NotaEncomendaExtorno);
            // The schedule is open from yesterday to ten days ahead; Entregar starts false, so
            // nothing can be delivered yet.
            var pedido = new QuabeLor.Sige3.Encomendas.EncomendaSchedule(db) { Nome = Uniq("Teste livros"), Activo = true, Inicio = DateTime.Today.AddDays(-1), Fim = DateTime.Today.AddDays(10) };
            Assert.True(pedido.Insert() > 0, pedido.ErrorMsg());
            // Two products at 9.00 each, put on the schedule with a price of 4.00 for the Cantina
            // user's tier.
            var livros = new[] { "Teste manual", "Teste caderno" }.Select(n =>
            {
                var p = new Produto(db) { Iva = c.Iva, Descricao = Uniq(n), Codigo = Uniq("P6P"), Tipo = ProdutoTipos.Produto, refProdutoPlanoProfile = c.Perfil.ID, PrecoBaseSemAlteracao = 9m, Activo = true, PodeVender = true, ControlaStock = false, Sub_Active = true, Sub_refProdutoPlanoProfile = c.Perfil.ID };
                Assert.True(p.Insert() > 0, p.ErrorMsg());
                var sp = new QuabeLor.Sige3.Encomendas.EncomendaScheduleProduto(db) { refEncomendaSchedule = pedido.ID, refProduto = p.ID };
                Assert.True(sp.Insert() > 0);
                Assert.True(new QuabeLor.Sige3.Encomendas.EncomendaScheduleEscalao(db) { refEncomendaScheduleProduto = sp.ID, refEscalao = c.Escalao.ID, Preco = 4m }.Insert() > 0);
                return p;
            }).ToList();
            var pagamento = new DocumentoPagamentoList(db) { new DocumentoPagamento(db) { refPlano = caixa.ID, ValorEntregue = 15 } };
            // A top-up of 15 leaves the balance at -15.
            Assert.True(QuabeLor.Sige3.Gestor.Gestor.Carregar(true, c.Ut.GetConta(), 15, pagamento).Ok);

            var venda = new QuabeLor.Sige3.Encomendas.PosEncomendasOrderSession(c.Ut, c.Ut.GetConta());
            var meus = venda.Encomendas.FindAll(e => livros.Contains(e.Produto));
            // The order session offers both books at the tier price of 4.00, not their 9.00
            // product price.
            Assert.Equal(livros.Select(p => (p.ID, 4m)), meus.Select(e => (e.Produto.ID, e.Preco.Valor)));
            // Ordering with nothing selected is refused.
            Assert.Equal(QuabeLor.Sige3.Encomendas.PosEncomendasOrderSessionResult.Results.NenhumLivroSeleccionado, venda.Order(true).Result);
            meus.ForEach(e => e.Selected = true);
            var ordem = venda.Order(true);
            Assert.True(ordem.Ok, ordem.GetErrorMsg());
            // Both books are paid in advance at 4.00 each: -15 + 4 + 4 = -7.
            Assert.Equal(-7m, c.Ut.GetConta().Saldo);
            // A new session no longer lists books that are already ordered.
            Assert.DoesNotContain(new QuabeLor.Sige3.Encomendas.PosEncomendasOrderSession(c.Ut, c.Ut.GetConta()).Encomendas, e => livros.Contains(e.Produto));
            Assert.Equal(2, QuabeLor.Sige3.Books.EncomendaUtList.GetByUser(c.Ut).Count);

            // While the schedule's Entregar is false, the delivery session lists no orders.
            Assert.Empty(new QuabeLor.Sige3.Encomendas.PosEncomendasDeliverSession(c.Ut, c.Ut.GetConta(), false).Encomendas);
            // The delivery asks the user's treasury account to cover what is still owed, and charges the order's account.
            var tes = c.Ut.EnsureContaBySectorTipo(QuabeLor.Business.Utilizadores.Contas.ContaTipos.Tesouraria);
            // A separate treasury account of the user, topped up with 5.00 through the same till.
            Assert.True(QuabeLor.Sige3.Gestor.Gestor.Carregar(true, tes, 5, new DocumentoPagamentoList(db) { new DocumentoPagamento(db) { refPlano = caixa.ID, ValorEntregue = 5 } }).Ok);
            pedido.Entregar = true;
            Assert.True(pedido.Update());
            var entrega = new QuabeLor.Sige3.Encomendas.PosEncomendasDeliverSession(c.Ut, c.Ut.GetConta(), false);
            Assert.Equal(2, entrega.Encomendas.Count);
            entrega.Encomendas.First(e => e.Produto.ID == livros[0].ID).Selected = true;
            // Only the first book is selected for delivery; the second stays ordered for the
            // cancel below.
            var entregue = entrega.DeliverOrder(true);
            Assert.True(entregue.Ok, entregue.GetErrorMsg());
            // The book costs 9.00, of which 4.00 was paid with the order.
            Assert.Equal(-2m, c.Ut.GetConta().Saldo);

            // With the last argument true the session lists orders that can be cancelled, here
            // only the book that was not delivered.
            var anula = new QuabeLor.Sige3.Encomendas.PosEncomendasDeliverSession(c.Ut, c.Ut.GetConta(), true);
            Assert.Equal(livros[1].ID, Assert.Single(anula.Encomendas).Produto.ID);
            anula.Encomendas[0].Selected = true;
            var anulada = anula.CancelOrder(true);
            Assert.True(anulada.Ok, anulada.GetErrorMsg());
            // With one order delivered and the other cancelled, the user has no order rows left.
            Assert.Empty(QuabeLor.Sige3.Books.EncomendaUtList.GetByUser(c.Ut));
            // Cancelling gives back the 4.00 paid with the order: -2 - 4 = -6.
            Assert.Equal(-6m, c.Ut.GetConta().Saldo);
        }

        [Fact]
        public void Refeitorio_BookableDays_ConsumeTest_ConsumptionReversed_DuplicatesAndDinersListed()
        {
            var c = new Cantina();
            var est = Establecimento.GetByID(Establecimento.GetDefaultEntidade());
            var amanha = DateTime.Today.AddDays(1);
            // Tomorrow is bookable because the Cantina schedule covers it.
            var livres = QuabeLor.Sige3.Refeitorios.RefeitorioApp.GetDisponiveis(c.Ut, c.Periodo, amanha);
            Assert.Contains(livres, d => d.Agenda.ID == c.Agenda.ID);

            var refeitorios = new RefeitorioList(Sige3AppBase.Database) { c.Refeitorio };
            // The consumption check fails while the user has nothing booked today.
            Assert.False(QuabeLor.Sige3.Refeitorios.RefeitorioApp.ConsumirTeste(c.Ut, Sige3AppBase.Now, refeitorios, c.Periodo).IsOk());
            // Two meals are booked for today at 2.50 with no document and no penalty; after this
            // the same check passes.
            var h = Refeicao.AddMarcacaoSemDocumento(c.Ut, est, DateTime.Today, c.Refeitorio, c.Periodo, c.Produto, 2, 2.5m, false, 0, RefeicaoOrigem.Self, "", 0, c.Escalao);
            var teste = QuabeLor.Sige3.Refeitorios.RefeitorioApp.ConsumirTeste(c.Ut, Sige3AppBase.Now, refeitorios, c.Periodo);
            Assert.True(teste.IsOk(), teste.Result + " " + teste.ErrorMsg);

            var r = Refeicao.GetByID(h.refRefeicao);
            // Both booked meals are consumed; reversing one leaves 2 - 1 = 1 consumed.
            Assert.NotNull(Refeicao.AddConsumo(Sige3AppBase.Database, r, c.Ut, DateTime.Today, c.Refeitorio, c.Periodo, c.Produto, 2));
            var anula = QuabeLor.Sige3.Gestor.GestorRefeicoes.AnulaConsumo(true, c.Ut, Refeicao.GetByID(r.ID), 1, RefeicaoOrigem.Self);
            Assert.True(anula.IsOk(), anula.Result + " " + anula.ErrorMsg);
            Assert.Equal(1, Refeicao.GetByID(r.ID).RefeicoesConsumidas);

            // The duplicates list holds a row for this user whose total booked is 2, the quantity
            // of the single booking above.
            var duplicadas = QuabeLor.Business.RefeicoesDuplicadass.RefeicoesDuplicadasList.All();
            Assert.Contains(duplicadas, d => d.refUtilizador == c.Ut.ID && d.TotalMarcadas == 2);
            // Users with meals today in this period include this user, in the Cantina canteen.
            var comeram = QuabeLor.Business.UtilizadoresComRefeicoess.UtilizadoresComRefeicoesList.Select(DateTime.Today, null, null, null, c.Periodo);
            Assert.Contains(comeram, u => u.UtilizadorID == c.Ut.ID && u.refRefeitorio == c.Refeitorio.ID);
        }

        [Fact]
        public void Refeicao_BookCancelConsumeWithoutDocument()
        {
            var c = new Cantina();
            // Three meals are booked today without a document, at 2.50 each and with no penalty.
            var h = Refeicao.AddMarcacaoSemDocumento(c.Ut, Establecimento.GetByID(Establecimento.GetDefaultEntidade()), DateTime.Today, c.Refeitorio, c.Periodo, c.Produto, 3, 2.5m, false, 0, RefeicaoOrigem.Self, "", 0, c.Escalao);
            Assert.NotNull(h);
            var r = Refeicao.GetByID(h.refRefeicao);
            Assert.Equal((3, c.Ut.ID, c.Escalao.ID), (r.RefeicoesMarcadas, r.refUtilizador, r.refEscalao));
            // With no document line the booking is priced from its meal.
            Assert.Equal(2.5m, h.GetPrecoRefeicao().PrecoSemMulta);
            // Cancelling 1 of 3 succeeds; cancelling 5 returns null because only 2 bookings
            // remain.
            Assert.NotNull(Refeicao.AddCancelSemDocumento(r, 1));
            Assert.Null(Refeicao.AddCancelSemDocumento(r, 5));
            Assert.NotNull(Refeicao.AddConsumo(Sige3AppBase.Database, r, c.Ut, DateTime.Today, c.Refeitorio, c.Periodo, c.Produto, 1));
            r = Refeicao.GetByID(r.ID);
            // Traced: booked 3 - 1 cancelled = 2, one consumed, and Saldo = 2 booked - 1 consumed
            // = 1.
            Assert.Equal((2, 1, 1, 1), (r.RefeicoesMarcadas, r.RefeicoesAnuladas, r.RefeicoesConsumidas, r.Saldo));
            // The history has three entries, for the booking, the cancel and the consumption; the
            // refused cancel adds none.
            Assert.Equal(3, r.GetHistorico().Count);
        }

        [Fact]
        public void Refeicao_AddMarcacao_FromADocumentLine_KeepsTheDocumentsClass()
        {
            var c = new Cantina();
            var db = Sige3AppBase.Database;
            var classe = new UtilizadorClasse(db) { Nome = Uniq("Teste classe") };
            Assert.True(classe.Insert() > 0);
            var amanha = DateTime.Today.AddDays(1);
            // The line is built through AddRefeicao for tomorrow at 2.50; its document is only
            // created in memory and given the class, never inserted.
            var linha = new DocumentoLinhaList(db).AddRefeicao(c.Produto, 1, new PrecoRefeicao(2.5m, false), c.Refeitorio, c.Periodo, amanha, c.Ut, null);
            linha.Documento = new Documento(db) { refUtilizadorClasse = classe.ID };
            // The booking takes its user from the line and its class from the line's document.
            var r = Refeicao.AddMarcacao(linha, amanha, 1, RefeicaoOrigem.Venda);
            Assert.Equal((c.Ut.ID, classe.ID), (Refeicao.GetByID(r.ID).refUtilizador, Refeicao.GetByID(r.ID).refUtilizadorClasse));
        }

        [Fact]
        public void RefeicaoList_GetUpdates_TheMealsWrittenSince()
        {
            var c = new Cantina();
            var desde = Sige3AppBase.Now.AddMinutes(-1);
            var h = Refeicao.AddMarcacaoSemDocumento(c.Ut, Establecimento.GetByID(Establecimento.GetDefaultEntidade()), DateTime.Today, c.Refeitorio, c.Periodo, c.Produto, 1, 2.5m, false, 0, RefeicaoOrigem.Self, "", 0, c.Escalao);
            var l = new RefeicaoList(Sige3AppBase.Database);
            // Meals written since a minute ago include the one just booked.
            l.GetUpdates(desde);
            Assert.Contains(l, r => r.ID == h.refRefeicao);
            // The same list is filled again for a time a minute ahead, and the check relies on
            // that call replacing its contents, which then no longer hold the meal.
            l.GetUpdates(Sige3AppBase.Now.AddMinutes(1));
            Assert.DoesNotContain(l, r => r.ID == h.refRefeicao);
        }

        [Fact]
        public void RefeicaoInfoList_GetByDatas_TheDaysMealsOfTheCanteen_EachCopiedByClone()
        {
            var c = new Cantina();
            // No meal is booked first; exactly one of today's rows belongs to the new canteen.
            var r = Assert.Single(RefeicaoInfoList.GetByDatas(DateTime.Today, DateTime.Today), i => i.refRefeitorio == c.Refeitorio.ID);
            var copia = r.Clone();
            // Clone gives a separate object that carries the same day and canteen.
            Assert.NotSame(r, copia);
            Assert.Equal((DateTime.Today, c.Refeitorio.ID), (copia.Dia, copia.refRefeitorio));
        }

        [Fact]
        public void StatsRefeicoes_OneRowAProductOfTheWorkstationsCanteens_GetStatsMainByPeriod()
        {
            var c = new Cantina();
            // A second canteen that no reader of this workstation serves; its bookings must stay
            // out of the statistics.
            var fora = new Cantina();
            var db = Sige3AppBase.Database;
            // A reader with a loopback address of its own on this workstation; the terminal row
            // below ties it to the first canteen only.
            var leitor = new QuabeLor.Business.MxReaders.MxReader(db) { Nome = Uniq("Teste leitor"), IP = Ip(), refPosto = Station().ID };
            Assert.True(leitor.Insert() > 0, leitor.ErrorMsg());
            Assert.True(new QuabeLor.Business.ControloAcessos.AcessoTerminal(db) { refMxReader = leitor.ID, refRefeitorio = c.Refeitorio.ID }.Insert() > 0);
            // A second user in the first canteen, sharing the holiday profile, who takes the
            // penalty meal.
            var outro = new Utilizador(db) { Nome = Uniq("Teste aluno"), Tipo = UtilizadorTipos.funcionario, refRefeitorio = c.Refeitorio.ID, refFeriasPerfil = c.Ut.refFeriasPerfil };
            Assert.True(outro.Insert() > 0, outro.ErrorMsg());
            var est = Establecimento.GetByID(Establecimento.GetDefaultEntidade());
            // A far-off day of this test's own, so the statistics count only the rows booked here.
            var dia = Dia();
            // Two meals for the first canteen's user and one for the other canteen's user, all
            // under the first canteen's tier.
            foreach (var (ut, cantina, n) in new[] { (c.Ut, c, 2), (fora.Ut, fora, 1) })
                Assert.NotNull(Refeicao.AddMarcacaoSemDocumento(ut, est, dia, cantina.Refeitorio, cantina.Periodo, cantina.Produto, n, 2.5m, false, 0, RefeicaoOrigem.Self, "", 0, c.Escalao));
            // One booking with a penalty flag and a penalty value of 1.00.
            var multa = Refeicao.AddMarcacaoSemDocumento(outro, est, dia, c.Refeitorio, c.Periodo, c.Produto, 1, 2.5m, true, 1m, RefeicaoOrigem.Self, "", 0, c.Escalao);
            Assert.NotNull(multa);

            var row = Assert.Single(QuabeLor.Business.SIGE3.Refeitorio.StatsRefeicoes.ByDates(dia, dia));
            // One row for the first canteen's product: 2 + 1 penalty = 3 booked and none served,
            // while the other canteen's meal is left out.
            Assert.Equal((c.Produto.ID, 3, 0), (row.Produto.ID, row.Marcadas, row.Servidas));
            // The same three bookings appear in the main statistics by period, as one product row.
            var main = QuabeLor.BusinessLayer.Apps.Refeitorio.Refeitorio.GetStatsMain(c.Periodo, dia);
            Assert.Equal((c.Produto.ID, 3), (Assert.Single(main).Produto.ID, main[0].Total));

            // The penalty meal, once eaten, counts as served.
            Assert.NotNull(Refeicao.AddConsumo(db, Refeicao.GetByID(multa.refRefeicao), outro, dia, c.Refeitorio, c.Periodo, c.Produto, 1));
            row = Assert.Single(QuabeLor.Business.SIGE3.Refeitorio.StatsRefeicoes.ByDates(dia, dia));
            // Once eaten, the penalty meal counts as booked 1, served 1 and 0 left to serve.
            Assert.Equal((1, 1, 0), (row.MarcadasMulta, row.ServidasMulta, row.PorServirMulta));
        }

        [Fact]
        public void AgendaRefeicaoList_DaysOfTheScheduleWithTheUsersMeals()
        {
            var c = new Cantina();
            var est = Establecimento.GetByID(Establecimento.GetDefaultEntidade());
            var h = Refeicao.AddMarcacaoSemDocumento(c.Ut, est, DateTime.Today.AddDays(1), c.Refeitorio, c.Periodo, c.Produto, 2, 2.5m, false, 0, RefeicaoOrigem.Self, "", 0, c.Escalao);
            // One of the two meals booked for tomorrow is cancelled.
            Refeicao.AddCancelSemDocumento(Refeicao.GetByID(h.refRefeicao), 1);

            var l = AgendaRefeicaoList.GetFromUtilizador(c.Ut.ID, DateTime.Today, DateTime.Today.AddDays(2));
            // Only the days of the Cantina schedule are kept, one row per day from today through
            // two days ahead.
            l.RemoveAll(a => a.AgendaID != c.Agenda.ID);
            Assert.Equal(new[] { DateTime.Today, DateTime.Today.AddDays(1), DateTime.Today.AddDays(2) }, l.Select(a => a.Dia));
            // Here Marcadas still reads 2 after one of the two was cancelled, with the cancel in
            // Anuladas, while Refeicao.RefeicoesMarcadas drops by the cancelled amount; the day
            // also carries the schedule's rule and canteen.
            Assert.Equal((2, 1, c.Regra.ID, c.Refeitorio.ID), (l[1].Marcadas, l[1].Anuladas, l[1].refRefeicaoRegra, l[1].refRefeitorio));
            // Today and the day after tomorrow have slots but no bookings.
            Assert.Equal(0, l[0].Marcadas + l[2].Marcadas);
        }

        [Fact]
        public void TakeawayEncomendas_Encomendar_QueuesTheOrderAndItsDocument_RefusesAPastDayAnEndedPeriodAndASecondOrder()
        {
            var c = new Cantina();
            // One dish of weight 1 and quantity 1.
            var pratos = new ProdutoQuantidadeList { new ProdutoQuantidade { Produto = c.Produto, ProdutoID = c.Produto.ID, Quantidade = 1, Peso = 1 } };
            var hora = DateTime.Today.AddHours(13);
            // An order for yesterday is refused with the date message.
            var ontem = TakeawayEncomendas.Encomendar(pratos, null, null, c.Ut, hora, c.Refeitorio.ID, c.Periodo.ID, false, DateTime.Today.AddDays(-1));
            Assert.Equal(MioResources.Nao_pode_efectuar_encomendas_para_esta_data, ontem.ErrorMsg);

            // This period starts and ends at 00:00, so for today at 13:00 it is already over.
            var fechado = new Periodo(Sige3AppBase.Database) { Nome = Uniq("Teste pequeno-almoço"), HoraInicio = new DateTime(2000, 1, 1, 0, 0, 0), HoraFim = new DateTime(2000, 1, 1, 0, 0, 0) };
            Assert.True(fechado.Insert() > 0);
            var hoje = TakeawayEncomendas.Encomendar(pratos, null, null, c.Ut, hora, c.Refeitorio.ID, fechado.ID, false, Sige3AppBase.Now);
            Assert.Equal(MioResources.Nao_pode_efectuar_encomendas_para_este_periodo, hoje.ErrorMsg);

            var amanha = DateTime.Today.AddDays(1);
            // An order row already stored for tomorrow, so a second order for that day is refused.
            Assert.True(new TakeawayEncomendas(Sige3AppBase.Database) { refUtilizador = c.Ut.ID, refPeriodo = c.Periodo.ID, refPosto = c.Refeitorio.ID, Data = amanha, HoraRecolha = hora }.Insert() > 0);
            var outra = TakeawayEncomendas.Encomendar(pratos, null, null, c.Ut, hora, c.Refeitorio.ID, c.Periodo.ID, false, amanha);
            Assert.Equal(MioResources.Ja_efectuou_encomendas_para_esta_data, outra.ErrorMsg);

            // The web orders' series and the take-away weight limit, as an installation has them.
            Setting("WebTipoDocumentoSerie", Serie(TipoConfiguracaoSerie.TipoDocRefeicao, TiposDocumento.FaturaCliente).ID.ToString());
            // The take-away weight limit is set to 5; the two dishes below weigh 2 in all, which
            // is within it.
            Setting("WeTakeAwayPesoMax", "5");
            var depois = amanha.AddDays(1);
            pratos.Add(new ProdutoQuantidade { Produto = c.Produto, ProdutoID = c.Produto.ID, Quantidade = 1, Peso = 1 });
            // The order is placed for the day after tomorrow, on which no order is stored yet.
            var ok = TakeawayEncomendas.Encomendar(pratos, null, null, c.Ut, hora, c.Refeitorio.ID, c.Periodo.ID, false, depois);
            Assert.True(ok.IsOk(), ok.ErrorMsg);
            var fila = new TakeawayEncomendasList(Sige3AppBase.Database);
            fila.SelectNotEntreguesPosto(c.Refeitorio.ID, depois);
            var e = Assert.Single(fila);
            // The queue for that canteen and day holds the one new order, linked to its document
            // and in state Encomendado.
            Assert.Equal((ok.ID, c.Ut.ID, ((Documento)ok.Doc).ID, TakeawayEncomendasEstados.Encomendado), (e.ID, e.refUtilizador, e.refDocumento, e.Estado));
            // The document total matches two dishes at 2.50: 2 × 2.5 = 5.
            Assert.Equal(5m, Documento.GetByID(Sige3AppBase.Database, e.refDocumento).Total);
        }

        [Fact]
        public void MenuAgenda_SaveTudo_InMenuModeSchedulesTheDayInEveryCanteen_PreSaleByRestriction()
        {
            var c = new Cantina();
            var r2 = new Refeitorio(Sige3AppBase.Database) { Nome = Uniq("Teste cantina 2") };
            Assert.True(r2.Insert() > 0);
            // The menu has restrictions switched on, which decide the pre-sale checks at the end
            // of the test.
            var menu = new Menu(Sige3AppBase.Database) { refProduto = c.Produto.ID, RetricoesAtivas = true };
            Assert.True(menu.Insert() > 0);
            var dia = DateTime.Today.AddDays(3);
            var ma = new MenuAgenda(Sige3AppBase.Database) { refMenu = menu.ID, refPeriodo = c.Periodo.ID, Data = dia };
            var escolha = new RefeitorioMenuList { new RefeitorioMenu { ID = c.Refeitorio.ID, Seleccionado = true }, new RefeitorioMenu { ID = r2.ID, Seleccionado = true } };
            // In menu mode SaveTudo schedules the menu's day in each selected canteen.
            Setting("TipoDeRefeicoes", ((int)TipoRefeicoes.Menus).ToString());
            // Saved with the Cantina rule, for day +3, in both canteens, with 50 as the booking
            // count that r2's schedule then reports.
            var res = ma.SaveTudo(c.Regra.ID, dia, new System.Collections.Generic.List<Refeitorio> { c.Refeitorio, r2 }, c.Periodo.ID, c.Produto.ID, true, 50, escolha);
            Assert.True(res.IsOk, res.Message);
            Assert.True(ma.ID > 0 && ma.refRefeicaoAgenda > 0);
            // The menu day is linked to the schedule that r2 gets for that day.
            Assert.Equal(ma.refRefeicaoAgenda, RefeicaoAgenda.GetAgenda(r2, c.Periodo, c.Produto, dia).ID);
            Assert.Equal((c.Refeitorio.ID, 50), (RefeicaoAgenda.GetAgenda(c.Refeitorio, c.Periodo, c.Produto, dia).refRefeitorio, RefeicaoAgenda.GetAgenda(r2, c.Periodo, c.Produto, dia).NumeroMarcacoes));
            // Only that one day is scheduled: a week later r2 has no schedule.
            Assert.Null(RefeicaoAgenda.GetAgenda(r2, c.Periodo, c.Produto, dia.AddDays(7)));

            // With restrictions on and no restriction row, the user may not buy in pre-sale.
            Assert.False(ma.PodeVenderPreVenda(null, c.Ut.ID));
            Assert.True(new MenuRestricoes(Sige3AppBase.Database) { refMenu = menu.ID, refEscalao = c.Escalao.ID }.Insert() > 0);
            var ma2 = new MenuAgenda(Sige3AppBase.Database);
            // A restriction for the user's tier is added, and the menu day is read afresh into a
            // new object before the question is asked again.
            Assert.True(ma2.Select(ma.ID));
            Assert.True(ma2.PodeVenderPreVenda(null, c.Ut.ID));
        }

        [Fact]
        public void Agendas_WeeklyAndMonthlySlots()
        {
            var t = new DateTime(2000, 1, 1, 12, 0, 0);
            // A weekly slot on Tuesdays from 12:00 to 14:00; only the time of day in t is read
            // here.
            var venda = new Agendas(Sige3AppBase.Database) { Tipo = AgendaTipos.WebCheckIn, Ter = true, HoraLeitura = t, HoraLeituraF = t.AddHours(2) };
            Assert.True(venda.Insert() > 0);
            // 7 May 2024 is a Tuesday.
            var terca = new DateTime(2024, 5, 7);
            // IsTime holds at 12:00:40, and IsTimeBetween holds at the 14:00 end, so the end is
            // included.
            Assert.True(venda.IsTime(terca.AddHours(12).AddSeconds(40)) && venda.IsTimeBetween(terca.AddHours(14)));
            // IsTime fails from 12:01, the range fails at 14:01, and Wednesday falls outside the
            // slot.
            Assert.False(venda.IsTime(terca.AddHours(12).AddMinutes(1)) || venda.IsTimeBetween(terca.AddHours(14).AddMinutes(1)) || venda.IsTimeBetween(terca.AddDays(1).AddHours(13)));
            // The list of slots of this type reports the button active at 13:00 on a Tuesday.
            Assert.True(AgendasList.GetByTipo(AgendaTipos.WebCheckIn).GetBotaoActivo(terca.AddHours(13)));

            // A monthly slot on day 7 at 12:00; it is never inserted, since IsTime is asked of the
            // object alone.
            var mensal = new Agendas(Sige3AppBase.Database) { Tipo = AgendaTipos.EmentaOnline, Mensal = true, Dia = 7, HoraLeitura = t };
            // It matches on 7 May and 7 June 2024 at 12:00, but not on the 8th.
            Assert.True(mensal.IsTime(terca.AddHours(12)) && mensal.IsTime(terca.AddMonths(1).AddHours(12)));
            Assert.False(mensal.IsTime(terca.AddDays(1).AddHours(12)));
        }

        [Fact]
        public void Refeicao_CanCancelar_FollowsTheAgendaRuleAndTheBalance()
        {
            var c = new Cantina();
            var est = Establecimento.GetByID(Establecimento.GetDefaultEntidade());
            var amanha = Refeicao.GetByID(Refeicao.AddMarcacaoSemDocumento(c.Ut, est, DateTime.Today.AddDays(1), c.Refeitorio, c.Periodo, c.Produto, 1, 2.5m, false, 0, RefeicaoOrigem.Self, "", 0, c.Escalao).refRefeicao);
            var ontem = Refeicao.GetByID(Refeicao.AddMarcacaoSemDocumento(c.Ut, est, DateTime.Today.AddDays(-1), c.Refeitorio, c.Periodo, c.Produto, 1, 2.5m, false, 0, RefeicaoOrigem.Self, "", 0, c.Escalao).refRefeicao);

            // Cancelling one of tomorrow's single booking is allowed under the rule's 23:59 limit.
            Assert.True(amanha.CanCancelar(true, true, 1).IsOk());
            // Cancelling two is refused, as only one is booked.
            Assert.Equal(RefeicaoAnulacaoResult.MarcacaoInsuficiente().Result, amanha.CanCancelar(true, true, 2).Result);
            // Yesterday is past the rule's limit of 0 days at 23:59.
            Assert.Equal(RefeicaoAnulacaoResult.ForaDePrazo().Result, ontem.CanCancelar(true, false, 1).Result);
            c.Regra.CancelarActivo = false;
            Assert.True(c.Regra.Update());
            // Once the rule's cancelling is switched off, a meal re-read from the database is
            // refused as CancelarInactivo.
            Assert.Equal(RefeicaoAnulacaoResult.CancelarInactivo().Result, Refeicao.GetByID(amanha.ID).CanCancelar(true, false, 1).Result);
        }

        [Fact]
        public void Senha_InsertNumbersPerTypeWithSeriesAndBarcode_ReprintIsANewTicket()
        {
            new Cantina(); // the operator who issues them
            // A ticket run of type PAE, which decides the tickets' series and numbering.
            var p = new SenhaProcessamento(Sige3AppBase.Database) { Nome = "Teste senhas", Tipo = SenhaTipos.PAE, DataEmissao = DateTime.Today };
            Assert.True(p.Insert() > 0);
            // A single-day ticket with a value, and one for a range of five days.
            var a = new Senha(Sige3AppBase.Database) { refSenhaProcessamento = p.ID, DataInicio = new DateTime(2024, 5, 1), IsDiaUnico = true, Valor = 1.5m };
            var b = new Senha(Sige3AppBase.Database) { refSenhaProcessamento = p.ID, DataInicio = new DateTime(2024, 5, 1), DataFim = new DateTime(2024, 5, 5), IsDiaUnico = false };
            Assert.True(a.Insert() > 0 && b.Insert() > 0);

            // The series is the type followed by the current year.
            Assert.Equal("PAE" + Sige3AppBase.Now.Year, a.Serie);
            // Numbers follow on within the run, one after another.
            Assert.Equal(a.Numero + 1, b.Numero);
            // The barcode is 13 digits and finds the ticket again.
            Assert.Matches("^[0-9]{13}$", a.CodigoBarras);
            Assert.Equal(a.ID, Senha.GetByCodigo(a.CodigoBarras).ID);
            // A ticket with no run is not saved and its Insert returns 0.
            Assert.Equal(0, new Senha(Sige3AppBase.Database).Insert());

            var c = a.Reimprimir();
            // A reprint is a new ticket numbered after b, keeping a's series number as its origin.
            Assert.Equal((b.Numero + 1, a.SerieNum), (c.Numero, c.SerieOrigem));
        }

        [Fact]
        public void Senha_IsValido_SingleDayOrInclusiveRange()
        {
            var a = new Senha(Sige3AppBase.Database) { DataInicio = new DateTime(2024, 5, 1), IsDiaUnico = true };
            var b = new Senha(Sige3AppBase.Database) { DataInicio = new DateTime(2024, 5, 1), DataFim = new DateTime(2024, 5, 5), IsDiaUnico = false };
            // A single-day ticket is valid at any time of its day and not on the next day.
            Assert.True(a.IsValido(new DateTime(2024, 5, 1, 13, 0, 0)));
            Assert.False(a.IsValido(new DateTime(2024, 5, 2)));
            // A range is valid from its first day through its last day, here up to 23:00 on 5 May.
            Assert.True(b.IsValido(new DateTime(2024, 5, 1)) && b.IsValido(new DateTime(2024, 5, 5, 23, 0, 0)));
            // The day before the range and the day after it are both refused.
            Assert.False(b.IsValido(new DateTime(2024, 4, 30)) || b.IsValido(new DateTime(2024, 5, 6)));
        }
    }
}
