/*
 * Exercises the web-service data classes, a directory login and import, and a partner platform
 * integration against the running application, each test inserting rows of its own. Names pass
 * through Uniq, so repeated runs and several fixtures in one test don't collide. Shared
 * configuration goes through Setting and Serie, and cleanup that must run after a test goes
 * through Undo. The Cantina and NewProduto helpers build the canteen, pupil and product chains
 * most tests start from, and Station prepares the workstation state the web methods read.
 * Diretorio runs a throwaway directory server for the login and import tests. The partner tests
 * call into local HTTP objects that record what they receive.
 */
using System.Collections.Generic;
using System.Threading;
using QuabeLor.Business;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Entidades;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Ferias;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.PlanoProfiles;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.Sige3.Escaloes;
using QuabeLor.WebServices.DataClasses;

namespace QuabeLor.Tests
{
    /// <summary>
    /// The web-method bodies (WS* classes), the directory and the partner platform, each
    /// through the started application on rows of its own.
    /// </summary>
    [Collection("App")]
    public class WebServiceJobTests : JobTest
    {
        /// <summary>A canteen, a period, an escalão, a meal product and a pupil who eats there.</summary>
        private sealed class Cantina
        {
            /// <summary>
            /// Rows the constructor inserts; tests read their IDs to build requests and to keep
            /// only this pupil's results out of shared tables.
            /// </summary>
            public Refeitorio Refeitorio;
            public Periodo Periodo;
            public EscalaoRefeicao Escalao;
            public Produto Produto;
            public Utilizador Ut;

            /// <summary>
            /// Station runs first, so the default canteen, card kinds and operator exist before any
            /// row here is inserted. Each instance makes a distinct canteen, period, escalão and
            /// pupil, so a test can build two and tell them apart.
            /// </summary>
            public Cantina()
            {
                Station();
                Refeitorio = new Refeitorio(Db) { Nome = Uniq("Teste cantina") };
                // The period spans the whole day, from 00:00 to 23:59, with a fixed date carrying
                // the two times.
                Periodo = new Periodo(Db) { Nome = Uniq("Teste almoço"), HoraInicio = new DateTime(2000, 1, 1, 0, 0, 0), HoraFim = new DateTime(2000, 1, 1, 23, 59, 0) };
                var escalao = new dbEscalao(Db) { Nome = Uniq("Teste escalão") };
                var ferias = new FeriasPerfil(Db) { Nome = Uniq("Teste férias") };
                // The inserts are joined by &&, so the first one that fails skips the rest and the
                // assertion fails.
                Assert.True(Refeitorio.Insert() > 0 && Periodo.Insert() > 0 && escalao.Insert() > 0 && ferias.Insert() > 0);
                // The escalão is inserted as a dbEscalao and read back by its ID as an
                // EscalaoRefeicao, the type the meal methods take.
                Escalao = EscalaoRefeicao.GetByID(Db, escalao.ID);
                Produto = NewProduto(ProdutoTipos.RefeicaoClassica, 2.5m);
                // The unique ExternalID is what the web methods that take users by external ID
                // look this pupil up by.
                Ut = new Utilizador(Db) { Nome = Uniq("Teste aluno"), Tipo = UtilizadorTipos.aluno, refRefeitorio = Refeitorio.ID, refFeriasPerfil = ferias.ID, ExternalID = Uniq("EXT") };
                // The escalão goes on the pupil's school-year record before Insert, so it is saved
                // together with the user.
                Ut.UtilizadorAnoLectivo.refEscalao = Escalao.ID;
                // ErrorMsg supplies the reason shown when the insert fails.
                Assert.True(Ut.Insert() > 0, Ut.ErrorMsg());
            }
        }

        /// <summary>A product of its own VAT rate and sales plans.</summary>
        private static Produto NewProduto(ProdutoTipos tipo, decimal preco)
        {
            // Rate given on the 100 scale. The WSProduto test later sends 0.13 for a product built
            // here and expects that value back.
            var iva = new Iva(Db) { Nome = Uniq("Teste IVA"), Taxa100 = 13 };
            // Two accounting plans with unique codes, one for sales and one for their VAT.
            var vendas = new Plano(Db) { Codigo = Uniq("P12V"), Nome = "Vendas" };
            var ivas = new Plano(Db) { Codigo = Uniq("P12I"), Nome = "IVA" };
            Assert.True(iva.Insert() > 0 && vendas.Insert() > 0 && ivas.Insert() > 0);
            // The sales plan serves both sales and returns (refPlanoVendaDev); the VAT plan takes
            // the VAT of sales.
            var perfil = new PlanoProfile(Db) { Nome = Uniq("Teste perfil"), refPlanoVenda = vendas.ID, refPlanoVendaIva = ivas.ID, refPlanoVendaDev = vendas.ID };
            Assert.True(perfil.Insert() > 0);
            // A product needs a family, and the family needs an IRS sector, so both are inserted
            // first.
            var sector = new QuabeLor.Business.Produtos.IRS.SectorIRS(Db) { Nome = Uniq("Teste setor") };
            Assert.True(sector.Insert() > 0, sector.ErrorMsg());
            var familia = new QuabeLor.Business.Familias.Familia(Db) { Nome = Uniq("Teste família"), refSectorIRS = sector.ID };
            Assert.True(familia.Insert() > 0, familia.ErrorMsg());
            // Active and sellable, so booking and selling methods accept it. The price passed in
            // becomes the base price.
            var p = new Produto(Db) { Iva = iva, Descricao = Uniq("Teste produto"), Codigo = Uniq("WSP"), Tipo = tipo, refProdutoPlanoProfile = perfil.ID, refFamilia = familia.ID, PrecoBaseSemAlteracao = preco, Activo = true, PodeVender = true };
            Assert.True(p.Insert() > 0, p.ErrorMsg());
            return p;
        }

        /// <summary>
        /// This workstation (JobSetup.Station) with what the web methods need: the installation's default
        /// canteen (users imported without one get it), the card kinds, an operator.
        /// </summary>
        private static Posto Station()
        {
            // Every test that needs the workstation calls this; the extra setup below runs again
            // each time.
            var posto = JobSetup.Station();
            // A default canteen is created and stored only when none is configured, so the first
            // test to get here sets it for the rest of the run.
            if (MioApplication.SIGE.Params.RefeitorioDefault == null)
            {
                var r = new Refeitorio(Db) { Nome = Uniq("Teste cantina geral") };
                Assert.True(r.Insert() > 0);
                Setting("RefeitorioDefault", r.ID.ToString());
            }
            TiposCartao();
            Operador();
            return posto;
        }

        [Fact]
        public void WSMarcarRefeicao_BooksAtNoCost_ListsAndMarksExported_RefusesAnUnknownProduct()
        {
            // Each test builds its own Cantina, so the queries below can filter on that pupil
            // alone.
            var c = new Cantina();
            // Bookings by the service are issued in this series, as invoice-receipts, and need it
            // configured first.
            Serie(TipoConfiguracaoSerie.Integração_Requisição_Refeição, TiposDocumento.FacturaRecibo);
            // Tomorrow, so the booking day lies in the future.
            var d1 = DateTime.Today.AddDays(1);
            // Two requests: a valid one, and one for the next day with product -1, which matches
            // no product.
            var pedidos = new List<WSMarcarRefeicao>
            {
                new WSMarcarRefeicao { Dia = d1, RefeitorioID = c.Refeitorio.ID, PeriodoID = c.Periodo.ID, ProdutoID = c.Produto.ID },
                new WSMarcarRefeicao { Dia = d1.AddDays(1), RefeitorioID = c.Refeitorio.ID, PeriodoID = c.Periodo.ID, ProdutoID = -1 },
            };
            // One result per request, in request order; the asserts below read them by index.
            var res = WSMarcarRefeicao.CompraRefeicaoPeriodosSemCusto(c.Ut, pedidos);
            Assert.True(res[0].Ok, res[0].Message);
            Assert.False(res[1].Ok);
            // Only one meal exists over both days, so the refused second request left no row
            // behind.
            var r = Assert.Single(RefeicaoList.GetByUtilizadorDatas(c.Ut.ID, d1, d1.AddDays(1)));
            // One meal marked, at cost 0 (the "SemCusto" path), in the pupil's period.
            Assert.Equal((1, 0m, c.Periodo.ID), (r.RefeicoesMarcadas, r.CustoRefeicao, r.refPeriodo));

            // A meal booked elsewhere (not by the service) is listed until the service marks it exported.
            var d3 = d1.AddDays(2);
            // A booking made outside the service, two days after the first, for quantity 1 at 2.5
            // with origin Self.
            var h = Refeicao.AddMarcacaoSemDocumento(c.Ut, Establecimento.GetByID(Establecimento.GetDefaultEntidade()), d3, c.Refeitorio, c.Periodo, c.Produto, 1, 2.5m, false, 0, RefeicaoOrigem.Self, "", 0, c.Escalao);
            // Queries again on every call, keeps this pupil's rows only and compares days by
            // Ticks. The service's own booking on d1 is not among them.
            Func<List<long>> naoExportadas = () => WSMarcarRefeicao.GetRefeicaoNaoExportada(d1, d3).Where(m => m.UtilizadorID == c.Ut.ID).Select(m => m.Dia.Ticks).ToList();
            Assert.Equal(new[] { d3.Ticks }, naoExportadas());
            // Two marks for the same day: the second names canteen -1, so only the first can match
            // the booked meal.
            var exp = WSMarcarRefeicao.SetRefeicaoExportada(c.Ut, new List<WSMarcarRefeicao> { new WSMarcarRefeicao { Dia = d3, RefeitorioID = c.Refeitorio.ID, PeriodoID = c.Periodo.ID }, new WSMarcarRefeicao { Dia = d3, RefeitorioID = -1, PeriodoID = c.Periodo.ID } });
            // Each item gets its own result, so a failing item doesn't undo the one before it.
            Assert.Equal(new[] { true, false }, exp.Select(x => x.Ok));
            // Once marked, the outside booking no longer appears as not exported.
            Assert.Empty(naoExportadas());
        }

        [Fact]
        public void WSUtilizador_CopyInsertsThenUpdatesByExternalID_WithCard_SaldoLoadsAndRefunds()
        {
            // The workstation and its default canteen must exist before a user without a canteen
            // is imported.
            Station();
            string ext = Uniq("UT");
            // For a non-negative Numero() this lies between 300000 and 699999; for example 1234567
            // % 400000 = 34567, giving 334567. It is used both as the process number and as the
            // card number.
            long numero = 300000 + Numero() % 400000;
            // A new external ID, so the copy below finds no user and inserts one.
            var ws = new SIGEWebService.DataClasses.WSUtilizador { ExternalID = ext, Nome = "Ana Silva", Processo = numero, Tipo = UtilizadorTipos.aluno, CardNumber = numero, CardSerial = "0A0B0C0D" };
            // Copy looks for an existing row with the lookup it is given; with none found it
            // inserts, and Value holds the new user's ID.
            var r = SIGE3WebService.ObjectCopy.Copy(ws, e => Utilizador.GetByExternalID(e));
            Assert.True(r.Ok, r.Message);
            // The card is attached in a separate call, given the ID the copy returned.
            var card = ws.UpdateCartao(r.Value);
            Assert.True(card.Ok, card.Message);
            var ut = Utilizador.GetByExternalID(ext);
            // The name sent lands in NomeCompleto, and Value is the ID of the user found by
            // external ID.
            Assert.Equal(("Ana Silva", numero, r.Value), (ut.NomeCompleto, ut.Processo, ut.ID));
            Assert.Equal(numero, ut.CardNumber);

            // Another card sent for the user takes the place of the first: the old card is no longer active.
            var novo = new SIGEWebService.DataClasses.WSUtilizador { ExternalID = ext, Nome = "Ana Silva", Tipo = UtilizadorTipos.aluno, CardNumber = numero + 100, CardSerial = "0E0F0A0B" };
            // Same external ID, so this copy updates the same user before the new card is
            // attached.
            Assert.True(SIGE3WebService.ObjectCopy.Copy(novo, e => Utilizador.GetByExternalID(e)).Ok);
            Assert.True(novo.UpdateCartao(r.Value).Ok);
            // Only the second card number stays active.
            Assert.Equal(new[] { numero + 100 }, Utilizador.GetByID(r.Value).CartoesActivos.Select(x => x.CardNumber));
            // The user read back, with no card number given, keeps its card.
            Assert.True(SIGEWebService.DataClasses.WSUtilizador.GetByID(r.Value).UpdateCartao(r.Value).Ok);
            Assert.Equal(new[] { numero + 100 }, Utilizador.GetByID(r.Value).CartoesActivos.Select(x => x.CardNumber));

            // Same external ID with a new name and email and no process number.
            var again = new SIGEWebService.DataClasses.WSUtilizador { ExternalID = ext, Nome = "Ana Sousa", Tipo = UtilizadorTipos.aluno, Email = "ana@escola.pt" };
            var r2 = SIGE3WebService.ObjectCopy.Copy(again, e => Utilizador.GetByExternalID(e));
            Assert.True(r2.Ok, r2.Message);
            // The same row is updated, not a second one inserted.
            Assert.Equal(r.Value, r2.Value);
            // The process number from the first copy is kept, since this request gave none.
            Assert.Equal(("Ana Sousa", numero, "ana@escola.pt"), (Utilizador.GetByID(r.Value).NomeCompleto, Utilizador.GetByID(r.Value).Processo, Utilizador.GetByID(r.Value).Email));

            // The top-up and refund series and the cash the textbook accounts are refunded to.
            Serie(TipoConfiguracaoSerie.Carregamento, TiposDocumento.Carregamento);
            Serie(TipoConfiguracaoSerie.Reembolso, TiposDocumento.OperacoesDiversas);
            // Accounts used to post the cash side of the top-up and the refund.
            Conta("PlanoCaixa");
            Conta("CaixaManuais");
            // Loads 10 into the textbook (Manuais) account.
            var s = SIGEWebService.DataClasses.WSUtilizador.SetSaldo(r.Value, QuabeLor.Business.Utilizadores.Contas.ContaTipos.Manuais, 10m);
            Assert.True(s.Ok, s.Message);
            // The loaded 10 reads back as -10: in this balance a credit shows as negative.
            Assert.Equal(-10m, SIGEWebService.DataClasses.WSUtilizador.GetByID(r.Value).SaldoManuais);
            // The refund is a journal entry (OperacoesDiversas) whose cash line is negative.
            Setting("PermiteValorNegativoProduto", "1");
            var rs = SIGEWebService.DataClasses.WSUtilizador.RetornarSaldo(r.Value, QuabeLor.Business.Utilizadores.Contas.ContaTipos.Manuais);
            Assert.True(rs.Ok, rs.Message);
            // The refund brings the balance from -10 back to 0.
            Assert.Equal(0m, SIGEWebService.DataClasses.WSUtilizador.GetByID(r.Value).SaldoManuais);
            // With nothing left to refund, a second call fails.
            Assert.False(SIGEWebService.DataClasses.WSUtilizador.RetornarSaldo(r.Value, QuabeLor.Business.Utilizadores.Contas.ContaTipos.Manuais).Ok);
        }

        [Fact]
        public void WSAcessoPonto_OpenDoorSendsTheFrameThroughTheRouterAndLogsThePassage_NotWithoutATerminal()
        {
            // The workstation and its operator exist before the passage is logged.
            Station();
            string k = Uniq("Teste");
            // The workstation's establishment (one of its own) has its SIGE server (its router) on this machine.
            var est = new Establecimento(Db) { Nome = k, ServerName = "127.0.0.1" };
            Assert.True(est.Insert() > 0, est.ErrorMsg());
            // Undo deletes the establishment once the test ends, even when an assertion fails.
            Undo(() => est.Delete());
            // A second workstation under that establishment, with an IP of its own from Ip().
            var posto = new Posto(Db) { Nome = k, Descricao = k, IP = Ip(), refEstablecimento = est.ID };
            Assert.True(posto.Insert() > 0, posto.ErrorMsg());
            // The ethernet board that carries the terminal, bound to that workstation on port 1.
            var placa = new QuabeLor.Business.Config.RedesEthernet.RedeEthernet(Db) { Nome = k, IP = Ip(), Porto = 1, refPosto = posto.ID };
            var local = new QuabeLor.Business.ControloAcessos.AcessoLocal(Db) { Nome = k };
            Assert.True(placa.Insert() > 0 && local.Insert() > 0);
            // Both points need a time profile, so one profile is shared between them.
            var perfil = new QuabeLor.Business.ControloAcessos.AcessoRegraTimeProfile(Db) { Nome = k };
            Assert.True(perfil.Insert() > 0);
            long horario = perfil.ID;
            var ponto = new QuabeLor.Business.ControloAcessos.AcessoPonto(Db) { Nome = k, refAcessoLocal = local.ID, refAcessoRegraTimeProfile = horario };
            // Identical to the first point except that no terminal is attached, so it serves as
            // the refused case.
            var semTerminal = new QuabeLor.Business.ControloAcessos.AcessoPonto(Db) { Nome = k + "b", refAcessoLocal = local.ID, refAcessoRegraTimeProfile = horario };
            Assert.True(ponto.Insert() > 0 && semTerminal.Insert() > 0);
            // The terminal links the first point to the board, which gives OpenDoor a route to
            // that point.
            Assert.True(new QuabeLor.Business.ControloAcessos.AcessoTerminal(Db) { refAcessoPonto = ponto.ID, refRedeEthernet = placa.ID }.Insert() > 0);

            // The client's callback may run on another thread; the blocking collection hands its
            // frames to the test.
            var recebidas = new System.Collections.Concurrent.BlockingCollection<MioTcp.ConnectionFrame>();
            // The router is disposed at the end of the block, after the client has disconnected.
            using (var router = new Stubs.Router.RouterStandIn())
            {
                // The web method reaches the router on the port stored in this setting.
                Setting("PortoClientes", router.Port.ToString());
                // The client connects as the new workstation's IP, so frames routed to that
                // workstation reach it.
                var porta = new MioTcp.ConnectionRouterClient(posto.IP, "127.0.0.1", router.Port);
                porta.OnFrameRecived = f => recebidas.Add(f);
                try
                {
                    // The client must be connected before OpenDoor, or the routed frame has nobody
                    // to receive it.
                    Assert.True(porta.Connect());
                    // A point with a terminal opens and sends a frame.
                    Assert.True(new SIGE3WebService.DataClasses.WSAcessoPonto(ponto).OpenDoor("Teste"));
                    // A point with no terminal returns false.
                    Assert.False(new SIGE3WebService.DataClasses.WSAcessoPonto(semTerminal).OpenDoor("Teste"));
                    MioTcp.ConnectionFrame frame;
                    // Waits up to 10000 ms for the frame, since it arrives asynchronously.
                    Assert.True(recebidas.TryTake(out frame, 10000));
                    // The frame carries the point's ID; for a point of ID 42 it reads "X42|1".
                    Assert.Equal("X" + ponto.ID + "|1", frame.Frame);
                }
                finally
                {
                    // Disconnect sits in finally, so the connection closes even when an assert
                    // above fails.
                    porta.Disconnect();
                }
            }
            var passagens = new UtilizadorAcessoList(Db);
            // A window of five minutes either side of the application's clock takes in the passage
            // just logged.
            passagens.SelectRowByLocalPeriodoAoSegundo(local.ID, Sige3AppBase.Now.AddMinutes(-5), Sige3AppBase.Now.AddMinutes(5));
            // Only the opened point logged a passage; the refused point added none.
            Assert.Equal(new[] { ponto.ID }, passagens.Select(a => a.refPontoAcesso));
        }

        [Fact]
        public void WSCancelarRefeicao_CancelsTheBookedDay_RefusesAnUnknownCanteen()
        {
            // A fresh canteen and pupil, so the booking and its cancellation are the only meal
            // rows on that day.
            var c = new Cantina();
            // Booking issues an invoice-receipt, and cancellation a credit note, each in its own
            // configured series.
            Serie(TipoConfiguracaoSerie.Integração_Requisição_Refeição, TiposDocumento.FacturaRecibo);
            Serie(TipoConfiguracaoSerie.Integração_Cancelar_Refeição, TiposDocumento.NotaCredito);
            // Two days ahead, so the day can still be cancelled.
            var d1 = DateTime.Today.AddDays(2);
            var marcar = new List<WSMarcarRefeicao> { new WSMarcarRefeicao { Dia = d1, RefeitorioID = c.Refeitorio.ID, PeriodoID = c.Periodo.ID, ProdutoID = c.Produto.ID } };
            // The day is booked through the service first, so there is something to cancel.
            Assert.True(WSMarcarRefeicao.CompraRefeicaoPeriodosSemCusto(c.Ut, marcar)[0].Ok);

            // Two cancellations for the same day; the second names canteen -1.
            var res = WSCancelarRefeicao.CancelarRefeicaoPeriodos(c.Ut, new List<WSCancelarRefeicao>
            {
                new WSCancelarRefeicao { Dia = d1, RefeitorioID = c.Refeitorio.ID, PeriodoID = c.Periodo.ID },
                new WSCancelarRefeicao { Dia = d1, RefeitorioID = -1, PeriodoID = c.Periodo.ID },
            });
            // Results come back in request order: the known canteen succeeds and the unknown one
            // fails.
            Assert.True(res[0].Ok, res[0].Message);
            Assert.False(res[1].Ok);
            // The meal row stays, with nothing marked and one cancelled.
            var r = Assert.Single(RefeicaoList.GetByUtilizadorDatas(c.Ut.ID, d1, d1));
            Assert.Equal((0, 1), (r.RefeicoesMarcadas, r.RefeicoesAnuladas));
        }

        [Fact]
        public void WSBioRegisto_GrantsTheLocalsEntryTerminalsAndBuildsTheirSchedules_WSBioUtilizadorAcessoTerminal_RemovesAUser()
        {
            // The terminal below is bound to this workstation.
            Station();
            // The same key is the local's name and its ExternalID, the ID the biometric methods
            // address it by.
            string k = Uniq("P12B");
            var local = new QuabeLor.Business.ControloAcessos.AcessoLocal(Db) { Nome = k, ExternalID = k };
            var perfil = new QuabeLor.Business.ControloAcessos.AcessoRegraTimeProfile(Db) { Nome = k };
            Assert.True(local.Insert() > 0 && perfil.Insert() > 0);
            var ponto = new QuabeLor.Business.ControloAcessos.AcessoPonto(Db) { Nome = k, refAcessoLocal = local.ID, refAcessoRegraTimeProfile = perfil.ID };
            Assert.True(ponto.Insert() > 0);
            // An entry-mode terminal on port 1471, on the point of this local and bound to this
            // workstation.
            var terminal = new QuabeLor.Business.Biometria.BTerminal(Db) { Nome = k, IP = Ip(), Porto = 1471, Modo = QuabeLor.Hardware.CanCardModes.Entrada, refAcessoPonto = ponto.ID, refPosto = Station().ID };
            Assert.True(terminal.Insert() > 0, terminal.ErrorMsg());
            // Two pupils from separate fixtures, each with an ExternalID of its own.
            var a = new Cantina().Ut;
            var b = new Cantina().Ut;
            // Access on Mondays and Wednesdays only.
            var dias = new List<DiasSemana> { DiasSemana.Segunda, DiasSemana.Quarta };
            // From 08:00 today until 17:00 thirty days from now.
            var de = DateTime.Today.AddHours(8);
            var ate = DateTime.Today.AddDays(30).AddHours(17);

            // An unknown local fails the whole call.
            Assert.False(WSBioRegisto.DarAcesso(k + "?", new List<string> { a.ExternalID }, de, ate, dias, AccessType2.Entrada).Ok);
            // An unknown user in the list still leaves the call Ok; the two known users are
            // granted.
            Assert.True(WSBioRegisto.DarAcesso(k, new List<string> { a.ExternalID, b.ExternalID, k + "?" }, de, ate, dias, AccessType2.Entrada).Ok);
            // The grants become terminal schedules only after this call.
            Assert.True(WSBioRegisto.ProcessarAcessos(k).Ok);
            // One entry schedule for the terminal.
            var horario = Assert.Single(QuabeLor.Business.Biometria.BScheduleList.GetByTerminalTipo(terminal.ID, (int)AccessType2.Entrada));
            // Both pupils are in it, compared sorted by ID.
            Assert.Equal(new[] { a.ID, b.ID }, horario.Utilizadores.Select(u => u.refUtilizador).OrderBy(x => x));
            // A single time window whose day flags follow the days list: Monday and Wednesday on,
            // Tuesday off.
            var janela = Assert.Single(horario.Horarios);
            Assert.Equal((true, false, true), (janela.Seg, janela.Ter, janela.Qua));
            // Processing leaves no unprocessed record for this terminal.
            Assert.Empty(WSBioRegisto.GetAll().Where(r => r.Entity.refBioTerminal == terminal.ID && !r.Entity.Processado));

            // Removes one known and one unknown user.
            var rem = WSBioUtilizadorAcessoTerminal.Remove(k, new List<string> { a.ExternalID, k + "?" });
            Assert.False(rem.Ok);
            // The message ends with ": " followed by the unknown ID, naming the user that could
            // not be removed.
            Assert.EndsWith(": " + k + "?", rem.Message);
            horario = Assert.Single(QuabeLor.Business.Biometria.BScheduleList.GetByTerminalTipo(terminal.ID, (int)AccessType2.Entrada));
            // The known user was still removed, even though the call as a whole failed.
            Assert.Equal(new[] { b.ID }, horario.Utilizadores.Select(u => u.refUtilizador));

            // Joined without clearing: the user goes back into the schedule of the same windows.
            Assert.True(WSBioRegisto.JuntarAcesso(k, new List<string> { a.ExternalID }, de, ate, dias, AccessType2.Entrada).Ok);
            // Passing false keeps the existing schedule, so the rejoined user is added to it and
            // not rebuilt from scratch.
            Assert.True(WSBioRegisto.ProcessarAcessos(k, false).Ok);
            horario = Assert.Single(QuabeLor.Business.Biometria.BScheduleList.GetByTerminalTipo(terminal.ID, (int)AccessType2.Entrada));
            Assert.Equal(new[] { a.ID, b.ID }, horario.Utilizadores.Select(u => u.refUtilizador).OrderBy(x => x));
            // Removing everyone leaves the schedule in place with no users.
            Assert.True(WSBioUtilizadorAcessoTerminal.RemoveTodos(k).Ok);
            Assert.Empty(Assert.Single(QuabeLor.Business.Biometria.BScheduleList.GetByTerminalTipo(terminal.ID, (int)AccessType2.Entrada)).Utilizadores);
        }

        /// <summary>A local of the service saved by external ID with its points, each point's terminal configured.</summary>
        private static SIGE3WebService.DataClasses.WSLocal NewLocal(string k, params SIGE3WebService.DataClasses.TipoTerminal[] tipos)
        {
            // Saved through Copy and looked up by ExternalID, so this call inserts the local when
            // it is new.
            var local = new SIGE3WebService.DataClasses.WSLocal { Nome = k, ExternalID = k };
            var r = SIGE3WebService.ObjectCopy.Copy(local, e => QuabeLor.Business.ControloAcessos.AcessoLocal.GetByExternalID(e));
            Assert.True(r.Ok, r.Message);
            // Points are named k p0, k p1 and so on, so sorting by name returns them in the order
            // of tipos, up to ten points.
            for (int i = 0; i < tipos.Length; i++)
            {
                // Each point is saved against the local and gets a terminal configured for its
                // type.
                var res = new SIGE3WebService.DataClasses.WSAcessoPonto { Nome = k + " p" + i, IP = Ip(), Tipo = tipos[i] }.Save(local);
                Assert.True(res.Ok, res.Message);
            }
            // Read back by ID, so PontosAcesso reflects what was stored.
            return SIGE3WebService.DataClasses.WSLocal.GetByID(r.Value);
        }

        [Fact]
        public void WSLocal_SavesTheLocalAndItsPointsWithTheirTerminals_ClearPontosAnterioresDropsAPointNoLongerSent()
        {
            // The workstation exists before it may be stored as the terminals' workstation.
            Station();
            // Runs only while no workstation is configured for biometric terminals. Saving a point
            // then fails with the resource message, and the setting is stored afterwards.
            if (MioApplication.SIGE.Params.Integracoes.PostoTerminaisBiometricos == 0)
            {
                var semPosto = new SIGE3WebService.DataClasses.WSAcessoPonto { Nome = "x", IP = Ip() }.Save(new SIGE3WebService.DataClasses.WSLocal());
                Assert.Equal(QuabeLor.Strings.MioResources.ENecessarioConfigurarPostoServidor, semPosto.Message);
                Setting("PostoTerminaisBiometricos", Station().ID.ToString());
            }
            string k = Uniq("P12L");
            // One access point and one attendance point.
            var local = NewLocal(k, SIGE3WebService.DataClasses.TipoTerminal.Acesso, SIGE3WebService.DataClasses.TipoTerminal.Assiduidade);
            var pontos = local.PontosAcesso.OrderBy(p => p.Nome).ToList();
            Assert.Equal(new[] { k + " p0", k + " p1" }, pontos.Select(p => p.Nome));
            // Terminals are found by the key at the start of their names and sorted the same way
            // as the points.
            var terminais = QuabeLor.Business.Biometria.BTerminalList.SelectAll(Db).Where(t => t.Nome.StartsWith(k)).OrderBy(t => t.Nome).ToList();
            // Access maps to CanCardModes.Acesso and attendance to TempoPresenca, both on port
            // 1471.
            Assert.Equal(new[] { ((int)QuabeLor.Hardware.CanCardModes.Acesso, 1471), ((int)QuabeLor.Hardware.CanCardModes.TempoPresenca, 1471) }, terminais.Select(t => ((int)t.Modo, t.Porto)));

            // The local sent again with only its first point.
            var reenviado = new SIGE3WebService.DataClasses.WSLocal { Nome = k, ExternalID = k, PontosAcesso = new List<SIGE3WebService.DataClasses.WSAcessoPonto> { pontos[0] } };
            // Points of the local that are missing from PontosAcesso are removed.
            reenviado.ClearPontosAnteriores();
            // Only the point that was sent again remains.
            Assert.Equal(new[] { k + " p0" }, SIGE3WebService.DataClasses.WSLocal.GetByID(local.ID).PontosAcesso.Select(p => p.Nome));
        }

        [Fact]
        public void WSUtilizadorAcesso_PassagesByLocalPeriodAndTerminalType_WSAcessoContagemAndWSUltimoAcesso_ByClass()
        {
            string k = Uniq("P12A");
            // Configures the terminals' workstation only when none is set, as NewLocal needs one.
            if (MioApplication.SIGE.Params.Integracoes.PostoTerminaisBiometricos == 0)
                Setting("PostoTerminaisBiometricos", Station().ID.ToString());
            var local = NewLocal(k, SIGE3WebService.DataClasses.TipoTerminal.Acesso, SIGE3WebService.DataClasses.TipoTerminal.Assiduidade);
            var pontos = local.PontosAcesso.OrderBy(p => p.Nome).ToList();
            // A class in the current school year, in year 7.
            var turma = new QuabeLor.Business.Turmas.Turma(Db) { Nome = k, refAnoLectivo = Sige3AppBase.AnoLectivoID, Ano = QuabeLor.Business.NotasFaltas.Ano.GetFromNome("7") };
            Assert.True(turma.Insert() > 0, turma.ErrorMsg());
            var a = new Cantina().Ut;
            var b = new Cantina().Ut;
            // Gives the first pupil a fresh process number; the class reports below identify
            // pupils by it.
            a.Processo = Numero() % 1000000000;
            Assert.True(a.Update(), a.ErrorMsg());
            foreach (var u in new[] { a, b })
                Assert.True(new QuabeLor.Business.Turmas.TurmaUtilizador(Db) { refTurma = turma.ID, refUtilizador = u.ID }.Insert() > 0);
            var hoje = DateTime.Today;
            // Inserts a passage through point index ponto (0 access, 1 attendance) and returns its
            // ID. With deixou true it is manual and Invalid; otherwise it is not manual and
            // AcessoNegado.
            Func<Utilizador, DateTime, int, bool, long> passa = (u, quando, ponto, deixou) =>
            {
                var p = new UtilizadorAcesso(Db) { refUtilizador = u.ID, Data = quando, Hora = quando, refLocal = local.ID, refPontoAcesso = pontos[ponto].ID, InOut = AccessTypes.Entrada, Manual = deixou, TipoAcesso = deixou ? AccessValidation.Invalid : AccessValidation.AcessoNegado };
                Assert.True(p.Insert() > 0);
                return p.ID;
            };
            // The first pupil passes today at 08:00 through the access point.
            long primeira = passa(a, hoje.AddHours(8), 0, true);
            // Then at 16:00 through the attendance point.
            passa(a, hoje.AddHours(16), 1, true);
            // And yesterday at 09:00.
            passa(a, hoje.AddDays(-1).AddHours(9), 0, true);
            // The second pupil's only passage is today at 10:00, not manual.
            passa(b, hoje.AddHours(10), 0, false);

            // From 00:00 to 16:00 today: 08:00, 10:00 and 16:00, in time order.
            var doDia = SIGE3WebService.DataClasses.WSUtilizadorAcesso.GetByLocalPeriodo(local, hoje, hoje.AddHours(16));
            Assert.Equal(new[] { a.ID, b.ID, a.ID }, doDia.Select(x => x.Utilizador.ID));
            // With the end one second before 16:00 the 16:00 passage drops out, so the end bound
            // is inclusive.
            Assert.Equal(2, SIGE3WebService.DataClasses.WSUtilizadorAcesso.GetByLocalPeriodo(local, hoje, hoje.AddHours(16).AddSeconds(-1)).Count);
            // Filtering on the attendance terminal type leaves only the 16:00 passage.
            Assert.Equal(new[] { hoje.AddHours(16) }, SIGE3WebService.DataClasses.WSUtilizadorAcesso.GetByLocalPeriodoTipo(local, hoje, hoje.AddDays(1), SIGE3WebService.DataClasses.TipoTerminal.Assiduidade).Select(x => x.Data));
            Assert.Equal(2, SIGE3WebService.DataClasses.WSUtilizadorAcesso.GetByID(primeira, 2).Count);

            // Days with passages from yesterday to today: the first pupil counts two. The second
            // pupil, whose only passage is non-manual and AcessoNegado, is not listed.
            var dias = WSAcessoContagem.GetUltimoAcessoByTurmaDia(turma.ID, hoje.AddDays(-1), hoje);
            Assert.Equal(new[] { (a.Processo, 2) }, dias.Select(d => (d.Processo, d.Dias)));
            // The class's last access today is the first pupil's 16:00 passage.
            var ultimo = WSUltimoAcesso.GetUltimoAcessoByTurmaDia(turma.ID, hoje);
            Assert.Equal(new[] { (a.Processo, hoje.AddHours(16)) }, ultimo.Select(d => (d.Processo, d.Data)));
        }

        [Fact]
        public void WSUtilizador_SalvarBySalaProcessorLista_ImportsALessonOfEachPupil_WSAcessoSala_AttendanceInTheTeachersLessons()
        {
            // The workstation is set up before the teacher and pupils are inserted.
            Station();
            string k = Uniq("P12H");
            var prof = new Cantina().Ut;
            var a = new Cantina().Ut;
            var b = new Cantina().Ut;
            var hoje = DateTime.Today;
            // Today's DayOfWeek, taken as a DiasSemana by its number.
            var dia = (DiasSemana)(int)hoje.DayOfWeek;
            var disciplina = new SIGEWebService.DataClasses.WSDisciplina { ExternalID = k, Nome = "Historia " + k };
            var sala = new WSSala { ExternalID = k, Nome = "Sala " + k };
            // Two known pupils and one unknown external ID.
            var alunos = new List<string> { a.ExternalID, b.ExternalID, k + "?" };
            // An unknown teacher fails the call.
            Assert.False(SIGEWebService.DataClasses.WSUtilizador.SalvarBySalaProcessorLista(disciplina, hoje.AddHours(10), hoje.AddHours(11), dia, sala, k + "?", alunos).Ok);
            // A known teacher succeeds even though one pupil is unknown. The call fills in the IDs
            // of the discipline and the room passed to it, which the checks below read.
            var r = SIGEWebService.DataClasses.WSUtilizador.SalvarBySalaProcessorLista(disciplina, hoje.AddHours(10), hoje.AddHours(11), dia, sala, prof.ExternalID, alunos);
            Assert.True(r.Ok, r.Message);
            var horarios = new QuabeLor.Business.Utilizadores.Horarios.HorarioList(Db);
            horarios.SelectAll();
            // Timetable rows of the discipline with a user set belong to the two known pupils
            // only.
            Assert.Equal(new[] { a.ID, b.ID }, horarios.Where(h => h.refDisciplina == disciplina.ID && h.refUtilizador != 0).Select(h => h.refUtilizador).Distinct().OrderBy(x => x));

            // One pupil enters the room at 10:30, inside the 10:00 to 11:00 lesson; the other at
            // 12:30, after it.
            foreach (var (u, hora) in new[] { (a, 10.5), (b, 12.5) })
                Assert.True(new QuabeLor.Business.Utilizadores.Acessos.AcessoSala(Db) { refUtilizador = u.ID, refSala = sala.ID, Data = hoje.AddHours(hora), Valid = true }.Insert() > 0);
            // Attendance in the teacher's lessons from today to tomorrow.
            var presencas = WSAcessoSala.GetAssiduidade(prof, hoje, hoje.AddDays(1));
            // Only the entry inside the lesson counts.
            Assert.Equal(new[] { a.ID }, presencas.Select(p => p.UtilizadorID));
            // The location reported is the room.
            Assert.Equal(sala.ID, presencas[0].LocalID);
        }

        [Fact]
        public void WSProduto_UpdatesTheProductByExternalIDWithItsPriceAndRate_RefusesAnUnknownRate_WSProdutoIO_StockAtADate()
        {
            Station();
            // A stock product at price 1 with a rate of its own.
            var p = NewProduto(ProdutoTipos.Produto, 1m);
            string ext = Uniq("ERP");
            var familia = p.Familia;
            p.ExternalID = ext;
            p.ControlaStock = true;
            // The external ID and stock control are saved first, so the copy below finds this
            // product.
            Assert.True(p.Update(), p.ErrorMsg());
            // Same external ID and code, with a new name, price 1.25, rate 0.13 and the product's
            // own family.
            var ws = new SIGE3WebService.DataClasses.WSProduto { ExternalID = ext, Codigo = p.Codigo, Nome = "Caderno A4", Tipo = ProdutoTipos.Produto, Familia = new SIGE3WebService.DataClasses.WSFamilia(familia), IvaTaxa = 0.13, Preco = 1.25m, PodeVender = true, ControlaStock = true };
            // The lookup by ExternalID finds the product, so the copy updates it.
            var r = SIGE3WebService.ObjectCopy.Copy(ws, e => Produto.GetByExternalID(e));
            Assert.True(r.Ok, r.Message);
            var gravado = Produto.Select(Db, p.ID);
            // The rate is rounded to two places before comparing, so a floating-point value close
            // to 0.13 still matches.
            Assert.Equal(("Caderno A4", 1.25m, 0.13), (gravado.Descricao, gravado.PrecoBaseSemAlteracao, Math.Round(gravado.IvaTaxa, 2)));
            // The lambda only builds the object and sets IvaTaxa, so the exception comes from that
            // step: no rate 0.987 is accepted.
            Assert.ThrowsAny<Exception>(() => new SIGE3WebService.DataClasses.WSProduto { IvaTaxa = 0.987 });

            // Stock: movements in and a correction to a count, read back at dates.
            var armazem = new QuabeLor.Business.Armazems.Armazem(Db) { Nome = Uniq("Teste armazém") };
            Assert.True(armazem.Insert() > 0, armazem.ErrorMsg());
            var ontem = DateTime.Today.AddDays(-1);
            // Ten units in, dated yesterday, in a warehouse of its own.
            Assert.True(new QuabeLor.Business.Produtos.IOs.ProdutoIO(Db) { refProduto = p.ID, refArmazem = armazem.ID, Tipo = QuabeLor.BusinessLayer.IOs.ProdutoIOTipo.Entrada, Quant = 10, Data = ontem, Descricao = "entrada" }.Insert() > 0);
            // A product with no movement there yet gets its first stock, by either correction.
            long novo = NewProduto(ProdutoTipos.Produto, 1m).ID, outro = NewProduto(ProdutoTipos.Produto, 1m).ID;
            // A count of 4 through one method and of 5 through the other.
            Assert.True(SIGE3WebService.DataClasses.WSProdutoIO.SetStockDataArmazem(novo, armazem.ID, "contagem", 4, DateTime.Today));
            Assert.True(SIGE3WebService.DataClasses.WSProdutoIO.SetStock(outro, armazem.ID, "contagem", 5, DateTime.Today));
            // Each product's stock at today equals its count, read back through the two stock
            // queries.
            Assert.Equal((4d, 5d), ((double)Db.PropertiesProvider.Produto_StockADataArmazem(novo, DateTime.Today, armazem.ID), (double)Db.PropertiesProvider.Produto_Stock(outro, armazem.ID, DateTime.Today)));
            // A count of 7 today for the product that already held 10.
            Assert.True(SIGE3WebService.DataClasses.WSProdutoIO.SetStockDataArmazem(p.ID, armazem.ID, "contagem", 7, DateTime.Today));
            // Yesterday reads 10; today reads 7, both in this warehouse and overall, so the count
            // replaces the stock rather than adding to it.
            Assert.Equal((10d, 7d, 7d), (SIGE3WebService.DataClasses.WSProdutoIO.GetStock(ws, ontem), SIGE3WebService.DataClasses.WSProdutoIO.GetStock(ws, armazem.ID, DateTime.Today), SIGE3WebService.DataClasses.WSProdutoIO.GetStock(ws, DateTime.Today)));
            // From yesterday to today only the entry of 10 is listed; the correction doesn't
            // appear among the movements.
            var movimentos = SIGE3WebService.DataClasses.WSProdutoIO.GetByProdutoDatas(ws, ontem, DateTime.Today);
            Assert.Equal(new[] { 10d }, movimentos.Select(m => m.Quant));
            // The same holds when listing by the product's family.
            Assert.Equal(new[] { 10d }, SIGE3WebService.DataClasses.WSProdutoIO.GetByFamiliaDatas(new SIGE3WebService.DataClasses.WSFamilia(familia), ontem, DateTime.Today).Where(m => m.ProdutoID == p.ID).Select(m => m.Quant));
        }

        [Fact]
        public void WSUtilizador_Multar_IssuesTheFine_WSDocumento_ListsItUntilExported_WSFechoCaixa_ByWorkstation()
        {
            // The workstation row is kept to look up its cash opening later.
            var posto = Station();
            // Fines are issued in this series as simplified invoices.
            Serie(TipoConfiguracaoSerie.DefaultMultas, TiposDocumento.FaturaSimplificada);
            // A new service product at price 0 becomes the fines product; the fine's amount is
            // passed with the call.
            Setting("ProdutoMulta", NewProduto(ProdutoTipos.Servico, 0m).ID.ToString());
            // The fines product's family's sales of the day (Inovar's export).
            Func<decimal> Multas = () =>
            {
                var familias = new QuabeLor.WebServices.Inovar.InovarMovimentosPorFamiliaList();
                familias.Select(DateTime.Today, DateTime.Today.AddDays(1));
                return familias.Where(f => f.refFamilia == MioApplication.SIGE.Params.Integracoes.ProdutoMulta.refFamilia).Sum(f => f.Total);
            };
            decimal multas = Multas();
            var ut = new Cantina().Ut;
            // A fine of 3.5 issued through the service user.
            var multa = SIGEWebService.DataClasses.WSUtilizador.GetByID(ut.ID).Multar(3.5m, "Cartão perdido");
            Assert.True(multa.Ok, multa.Message);
            var hoje = DateTime.Today;
            var docs = SIGE3WebService.DataClasses.WSDocumento.GetAllNotExported(hoje, hoje, ut.ID, 0);
            // The pupil has exactly one document not yet exported today.
            var doc = Assert.Single(docs);
            // The document totals 3.5 and has one line, named after the fines product.
            Assert.Equal((3.5m, MioApplication.SIGE.Params.Integracoes.ProdutoMulta.Descricao), (doc.Total, doc.Linhas.Single().ProdutoNome));
            // The fine counts among the sales documents of the day.
            Assert.Contains(SIGE3WebService.DataClasses.WSDocumento.GetDocumentosVendasByDatas(hoje, hoje), d => d.ID == doc.ID);
            // Recording the transfer marks the document as exported.
            QuabeLor.Business.Documentos.Exportacoes.DocumentoTransferido.InsertTransferencia(doc.ID);
            // Once exported, the document no longer appears as not exported.
            Assert.Empty(SIGE3WebService.DataClasses.WSDocumento.GetAllNotExported(hoje, hoje, ut.ID, 0));
            // A fine is not listed among the subsidised documents.
            Assert.DoesNotContain(SIGE3WebService.DataClasses.WSDocumento.GetSubsidiadosByDatas(hoje, hoje), d => d.ID == doc.ID);
            // The family's total for the day rose by exactly the 3.5 fine.
            Assert.Equal(multas + 3.5m, Multas());

            var caixa = new Plano(Db) { Codigo = Uniq("P12F"), Nome = "Caixa" };
            Assert.True(caixa.Insert() > 0);
            // Opens the cash register on a new account at the application's clock, for the current
            // operator.
            Assert.True(QuabeLor.Business.Documentos.FechosCaixa.FechoCaixa.ExecutaAbertura(true, caixa, Sige3AppBase.Now, Sige3AppBase.Info.Operator, 0).Ok);
            // The opening is listed under this workstation's ID.
            Assert.Contains(WSFechoCaixa.GetByDatasPosto(hoje, hoje.AddDays(1), posto.ID), f => f.Entity.refPlano == caixa.ID);
            // Under a different workstation ID the opening is not listed.
            Assert.DoesNotContain(WSFechoCaixa.GetByDatasPosto(hoje, hoje.AddDays(1), posto.ID + 100000), f => f.Entity.refPlano == caixa.ID);
        }

        [Fact]
        public void WSEmenta_TheDaysMenu_WSTotaisRefeicao_ThePupilsMealsOfTheDay_WSRefeicao_ByUserAndByEscalao()
        {
            var c = new Cantina();
            // Three days ahead.
            var dia = DateTime.Today.AddDays(3);
            var prato = new QuabeLor.Sige3.Refeicoes.RefeicaoEmenta(Db) { Titulo = Uniq("Arroz de pato") };
            var sopa = new QuabeLor.Sige3.Refeicoes.RefeicaoEmenta(Db) { Titulo = Uniq("Sopa") };
            var regra = new RefeicaoRegra(Db) { Nome = Uniq("Teste regra"), Activa = true };
            Assert.True(prato.Insert() > 0 && sopa.Insert() > 0 && regra.Insert() > 0);
            // Runs for that single day, with every weekday flag on, so whatever weekday it falls
            // on is covered. It sets a main dish and a soup.
            var agenda = new QuabeLor.Sige3.Refeicoes.RefeicaoAgenda(Db) { refRefeitorio = c.Refeitorio.ID, refPeriodo = c.Periodo.ID, refProduto = c.Produto.ID, refRefeicaoRegra = regra.ID, Inicio = dia, Fim = dia, Seg = true, Ter = true, Qua = true, Qui = true, Sex = true, Sab = true, Dom = true, refEmentaPrato1 = prato.ID, refEmentaSopa = sopa.ID };
            Assert.True(agenda.Insert() > 0);
            // Filtered to this canteen, since other tests leave menus in the same dates.
            var menu = Assert.Single(SIGEWebService.DataClasses.WSEmenta.GetByDatas(dia.AddDays(-1), dia.AddDays(1)), m => m.RefeitorioID == c.Refeitorio.ID);
            // With no dessert set, Sobremesa is empty, and Titulo is the product's description.
            Assert.Equal((dia, prato.Titulo, sopa.Titulo, "", c.Produto.Descricao), (menu.Dia, menu.Prato, menu.Sopa, menu.Sobremesa, menu.Titulo));

            var est = Establecimento.GetByID(Establecimento.GetDefaultEntidade());
            // Two meals booked at 2.5 each.
            var h = Refeicao.AddMarcacaoSemDocumento(c.Ut, est, dia, c.Refeitorio, c.Periodo, c.Produto, 2, 2.5m, false, 0, RefeicaoOrigem.Self, "", 0, c.Escalao);
            // One of the two is eaten.
            Assert.NotNull(Refeicao.AddConsumo(Db, Refeicao.GetByID(h.refRefeicao), c.Ut, dia, c.Refeitorio, c.Periodo, c.Produto, 1));
            // The day's totals for this pupil.
            var t = Assert.Single(WSTotaisRefeicao.GetByDia(dia), x => x.UtilizadorID == c.Ut.ID);
            // Two booked and one eaten, together with the pupil's external ID, escalão, school,
            // product, unit price and period.
            Assert.Equal((2, 1, c.Ut.ExternalID, c.Escalao.Nome, est.Nome, c.Produto.Descricao, 2.5m, c.Periodo.ID), (t.Marcadas, t.Consumidas, t.UtilizadorExternalID, t.EscalaoNome, t.Escola, t.ProdutoNome, t.PrecoUnitario, t.PeriodoID));
            // The next day has nothing for this pupil.
            Assert.Empty(WSTotaisRefeicao.GetByDia(dia.AddDays(1)).Where(x => x.UtilizadorID == c.Ut.ID));

            var r = Assert.Single(SIGEWebService.DataClasses.WSRefeicao.GetByDates(c.Ut.ID, dia, dia));
            // Saldo 1 is 2 booked minus 1 eaten.
            Assert.Equal((2, 1, 1, c.Refeitorio.Nome, c.Periodo.Nome), (r.Marcadas, r.Consumidas, r.Saldo, r.NomeRefeitorio, r.NomePeriodo));
            // Cycle 0 finds the pupil's meal for the escalão, while -1 finds none.
            Assert.Single(SIGEWebService.DataClasses.WSRefeicao.GetByDatesEscalaoCiclo(dia, c.Escalao.ID, 0));
            Assert.Empty(SIGEWebService.DataClasses.WSRefeicao.GetByDatesEscalaoCiclo(dia, c.Escalao.ID, -1));
            // An unknown user ID makes the call throw.
            Assert.ThrowsAny<Exception>(() => SIGEWebService.DataClasses.WSRefeicao.GetByDates(-1, dia, dia));
        }

        [Fact]
        public void WSUtilizadorZona_SetsEachUsersBusZone_WSUtilizadorFiliacao_SavesTheParentsAndTheGuardian_WSMovimento_TheAccountsMovements()
        {
            // The workstation is set up before the fixtures and the top-up.
            Station();
            var a = new Cantina().Ut;
            var b = new Cantina().Ut;
            var zona = new WSZona { Nome = Uniq("Teste zona"), ExternalID = Uniq("Z") };
            // The zone is inserted first, since each assignment refers to it by ID.
            Assert.True(zona.Insert().Ok);
            // Three assignments, the middle one naming an external ID no user has.
            var res = WSUtilizadorZona.SalvarLista(new List<WSUtilizadorZona>
            {
                new WSUtilizadorZona { ZonaID = zona.ID, UtilizadorExternalID = a.ExternalID },
                new WSUtilizadorZona { ZonaID = zona.ID, UtilizadorExternalID = a.ExternalID + "?" },
                new WSUtilizadorZona { ZonaID = zona.ID, UtilizadorExternalID = b.ExternalID },
            });
            // One result per item, in order; only the unknown user fails.
            Assert.Equal(new[] { true, false, true }, res.Select(x => x.Ok));
            // Both known users now have the zone.
            Assert.Equal((zona.ID, zona.ID), (Utilizador.GetByID(a.ID).refBusZona, Utilizador.GetByID(b.ID).refBusZona));

            // Starts from the pupil's current filiation, so its ID tells whether a row already
            // exists.
            var f = new SIGEWebService.DataClasses.WSUtilizadorFiliacao(Utilizador.GetByID(a.ID).Filiacao) { Pai = "Rui Silva", Mae = "Eva Silva", EmailMae = "eva@casa.pt", EncEducacao = "Eva Silva", EncEmail = "eva@casa.pt", Telemovel = "912345678" };
            // Inserts when the ID is 0, and updates otherwise.
            var fr = f.InsertOrUpdate(f.ID == 0);
            Assert.True(fr.Ok, fr.Message);
            var ut = Utilizador.GetByID(a.ID);
            // The father's name, the guardian, the guardian's email and the mobile number read
            // back on the user.
            Assert.Equal(("Rui Silva", "Eva Silva", "eva@casa.pt", "912345678"), (ut.Filiacao.Pai, ut.EncEducacao, ut.Email, ut.Telemovel));

            // The account's movements in the period, as the account's statement has them.
            Serie(TipoConfiguracaoSerie.Carregamento, TiposDocumento.Carregamento);
            Conta("PlanoCaixa");
            Conta("CaixaManuais");
            // Loads 4 into the second pupil's textbook account.
            Assert.True(SIGEWebService.DataClasses.WSUtilizador.SetSaldo(b.ID, QuabeLor.Business.Utilizadores.Contas.ContaTipos.Manuais, 4m).Ok);
            var movimentos = SIGEWebService.DataClasses.WSMovimento.GetMovimentos(b.ID, QuabeLor.Business.Utilizadores.Contas.ContaTipos.Manuais, DateTime.Today, DateTime.Today.AddDays(1));
            // That pupil's one movement in the period is the top-up of 4.
            Assert.Equal(new[] { 4m }, movimentos.Select(m => m.Valor));
            // The first pupil had no movement.
            Assert.Empty(SIGEWebService.DataClasses.WSMovimento.GetMovimentos(a.ID, QuabeLor.Business.Utilizadores.Contas.ContaTipos.Manuais, DateTime.Today, DateTime.Today.AddDays(1)));
        }

        [Fact]
        public void WSTotaisExternalID_CountsWithAndWithoutExternalIDByKind()
        {
            // The workstation is set up before the classes and the users.
            Station();
            // Each call returns a single row; this reads its counts with and without an external
            // ID.
            Func<List<WSTotaisExternalID>, (int, int)> par = l => (l.Single().ComExternalID, l.Single().SemExternalID);
            // Counts taken before inserting, since other tests leave classes behind.
            var antes = par(WSTotaisExternalID.GetTotaisTurma());
            var ano = Sige3AppBase.AnoLectivoID;
            var setimo = QuabeLor.Business.NotasFaltas.Ano.GetFromNome("7");
            // One class with an external ID and one without.
            Assert.True(new QuabeLor.Business.Turmas.Turma(Db) { Nome = Uniq("P12T"), ExternalID = Uniq("T"), refAnoLectivo = ano, Ano = setimo }.Insert() > 0);
            Assert.True(new QuabeLor.Business.Turmas.Turma(Db) { Nome = Uniq("P12T"), refAnoLectivo = ano, Ano = setimo }.Insert() > 0);
            // Each count rose by one.
            Assert.Equal((antes.Item1 + 1, antes.Item2 + 1), par(WSTotaisExternalID.GetTotaisTurma()));

            var grupo = new QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupo(Db) { Nome = Uniq("Teste grupo"), Tipo = UtilizadorGrupoTipos.aluno };
            Assert.True(grupo.Insert() > 0, grupo.ErrorMsg());
            var a = new Cantina().Ut;
            var b = new Cantina().Ut;
            // The second pupil's ExternalID is cleared and saved.
            b.ExternalID = "";
            Assert.True(b.Update(), b.ErrorMsg());
            foreach (var u in new[] { a, b })
                Assert.True(new QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupos(Db) { refUtilizador = u.ID, refUtilizadorGrupo = grupo.ID }.Insert() > 0);
            // The group holds one user with an external ID and one without.
            Assert.Equal((1, 1), par(WSTotaisExternalID.GetTotaisUtilizadorByGrupo(grupo.ID)));
            // Each of the other totals returns exactly one row.
            foreach (var l in new[] { WSTotaisExternalID.GetTotaisAno(), WSTotaisExternalID.GetTotaisCiclo(), WSTotaisExternalID.GetTotaisGrupo(), WSTotaisExternalID.GetTotaisHorario(), WSTotaisExternalID.GetTotaisUtilizador() })
                Assert.Single(l);
        }

        [Fact]
        public void WSActividade_ActivityLevelGroupTimetableAndEnrolment_ListedWithTheirNames_ThenTheTimetableRemoved()
        {
            // Services and pupils need the workstation's setup.
            Station();
            string k = Uniq("Teste natação");
            var act = new WSActividade { Nome = k };
            // Each level refers to the one above it, so the inserts run from activity down to
            // enrolment.
            Gravou(act.Insert());
            var nivel = new WSActividadeNivel { Nome = "Iniciados", refActividade = act.ID };
            Gravou(nivel.Insert());
            // A class sells through a service product priced 12 and has 10 places.
            var turma = new WSActividadeTurma { Nome = "Turma A", refActividadeNivel = nivel.ID, refProduto = NewProduto(ProdutoTipos.Servico, 12m).ID, NumeroVagas = 10 };
            Gravou(turma.Insert());
            var sala = new WSSala { Nome = k, ExternalID = k };
            Gravou(sala.Insert());
            // One hour on day 3, from 17:00 to 18:00, in the new room.
            var horario = new WSActividadeTurmaHorario { refActividadeTurma = turma.ID, refSala = sala.ID, DiaSemana = 3, HoraInicio = new DateTime(2000, 1, 1, 17, 0, 0), HoraFim = new DateTime(2000, 1, 1, 18, 0, 0) };
            Gravou(horario.Insert());
            var ut = new Cantina().Ut;
            // Enrolled today in the current school year.
            var inscricao = new WSUtilizadorActividade { refUtilizador = ut.ID, refActividade = act.ID, refActividadeTurma = turma.ID, refAnoLectivo = Sige3AppBase.AnoLectivoID, Inscrito = true, DataInscricao = DateTime.Today };
            Gravou(inscricao.Insert());

            // Each list shows the name of the row above it: the level carries the activity's name.
            Assert.Equal(k, Assert.Single(WSActividadeNivel.GetAll(), n => n.ID == nivel.ID).ActividadeNome);
            Assert.Equal("Iniciados", Assert.Single(WSActividadeTurma.GetAll(), t => t.ID == turma.ID).ActividadeNivelNome);
            Assert.Equal("Turma A", Assert.Single(WSActividadeTurmaHorario.GetAll(), h => h.ID == horario.ID).ActividadeTurmaNome);
            Assert.Single(WSUtilizadorActividade.GetAll(), i => i.refUtilizador == ut.ID && i.refActividadeTurma == turma.ID);
            // Deleting the timetable removes it from the list.
            Assert.True(horario.Apagar().Ok);
            Assert.DoesNotContain(WSActividadeTurmaHorario.GetAll(), h => h.ID == horario.ID);
        }

        /// <summary>
        /// Fails with the result's message when the insert wasn't Ok.
        /// </summary>
        private static void Gravou(Result<long> r)
        {
            Assert.True(r.Ok, r.Message);
        }

        /// <summary>What the service sends of an object: every property it exposes, read.</summary>
        private static void Ler(System.Collections.IEnumerable lista)
        {
            // Reads by reflection, so any getter that throws fails the test. Indexers are skipped,
            // as they need arguments, and Entity is skipped by name.
            foreach (var o in lista)
                foreach (var p in o.GetType().GetProperties())
                    if (p.GetIndexParameters().Length == 0 && p.Name != "Entity")
                        p.GetValue(o, null);
        }

        [Fact]
        public void LookUps_ListTheSchoolsCanteensAndAccountsRowsWithEveryField_CopyNeedsAnExternalID()
        {
            // The workstation row is kept to find it in the workstation list.
            var posto = Station();
            string k = Uniq("P12X");
            var ano = new SIGEWebService.DataClasses.WSAno { Nome = k, ExternalID = k };
            var ciclo = new SIGEWebService.DataClasses.WSCiclo { Nome = k, ExternalID = k };
            var armazem = new SIGEWebService.DataClasses.WSArmazem { Nome = k, ExternalID = k };
            // Year, cycle and warehouse are inserted with the same key.
            foreach (var r in new[] { ano.Insert(), ciclo.Insert(), armazem.Insert() })
                Assert.True(r.Ok, r.Message);
            // With no ExternalID, Copy throws. Assert.Throws requires the type Exception itself,
            // not a subclass.
            Assert.Throws<Exception>(() => SIGE3WebService.ObjectCopy.Copy(new SIGEWebService.DataClasses.WSAno { Nome = k }, e => null));
            var semTurma = new Cantina().Ut;
            // A card for a pupil in no class, numbered from the pupil's ID plus 600000.
            Assert.True(new QuabeLor.Business.Cartoes.Cartao(Db) { refUtilizador = semTurma.ID, CardNumber = semTurma.ID + 600000 }.InsertRow() > 0);

            Assert.Contains(SIGEWebService.DataClasses.WSAno.GetAll(), x => x.ID == ano.ID && x.Nome == k);
            Assert.Contains(SIGEWebService.DataClasses.WSCiclo.GetAll(), x => x.ID == ciclo.ID);
            Assert.Contains(SIGEWebService.DataClasses.WSArmazem.GetAll(), x => x.ID == armazem.ID);
            Assert.Contains(WSPosto.GetAll(), x => x.ID == posto.ID);
            // At least one card assigned from today on belongs to a user.
            Assert.Contains(SIGEWebService.DataClasses.WSCartao.SelectAtribuidosAfterDate(DateTime.Today), x => x.Entity.refUtilizador != 0);
            // A pupil in no class has an empty Turma.
            Assert.Equal("", Assert.Single(SIGE3WebService.DataClasses.WSNavAluno.GetAll(), x => x.Entity.ID == semTurma.ID).Turma);
            // Each list below is read field by field, so a getter that fails on real rows makes
            // the test fail.
            Ler(SIGE3WebService.DataClasses.WSNavAluno.GetAll());
            Ler(SIGE3WebService.DataClasses.WSNavUtilizador.GetProfessoresFuncionarios());
            Ler(SIGEWebService.DataClasses.WSEscalao.GetAll());
            Ler(SIGEWebService.DataClasses.WSPeriodo.GetAllPeriodos());
            Ler(SIGEWebService.DataClasses.WSRefeitorio.GetAll());
            Ler(SIGEWebService.DataClasses.WSDisciplina.GetAll());
            Ler(SIGEWebService.DataClasses.WSHorario.GetAll());
            Ler(SIGEWebService.DataClasses.WSTurma.GetAll());
            Ler(SIGE3WebService.DataClasses.WSUtilizadorGrupo.GetAll());
            Ler(WSSala.GetAll());
            Ler(WSZona.GetAll());
            Ler(WSPosto.GetAll());
            Ler(WSPlanoCC.GetAll());
            Ler(SIGE3WebService.DataClasses.WSEstablecimento.GetAll());
            Ler(SIGE3WebService.DataClasses.WSLocal.GetAll());
            Ler(SIGE3WebService.DataClasses.WSRegimeEnsino.GetAll());
            Ler(SIGE3WebService.DataClasses.WSProduto.GetWithExternalID());
        }

        [Fact]
        public void WebMenuItemAndWebMenuTree_Clone_GiveACopyOfTheirOwnKind()
        {
            // Unsaved rows; Clone needs no database read.
            var item = new QuabeLor.Business.Web.Menu.WebMenuItem(Db) { Nome = "Início", Url = "/" };
            var no = new QuabeLor.Business.Web.Menu.WebMenuTree(Db) { refWebMenuItem = 7, ParentID = 3 };

            // Clone returns the concrete type, not a base type.
            var copiaItem = Assert.IsType<QuabeLor.Business.Web.Menu.WebMenuItem>(item.Clone());
            var copiaNo = Assert.IsType<QuabeLor.Business.Web.Menu.WebMenuTree>(no.Clone());
            // The values set on each object are carried into its copy.
            Assert.Equal(("Início", "/", 7L, 3L), (copiaItem.Nome, copiaItem.Url, copiaNo.refWebMenuItem, copiaNo.ParentID));
        }

        /// <summary>
        /// The school's directory as the README starts it (stubs/Ldap: slapadd, then slapd), in a
        /// folder of its own at a free port; stopped when disposed.
        /// </summary>
        private sealed class Diretorio : IDisposable
        {
            /// <summary>
            /// A new temporary folder per instance, named with a GUID, holding the database,
            /// configuration and pid file.
            /// </summary>
            private readonly string pasta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "p12-ldap-" + Guid.NewGuid().ToString("N"));
            public readonly string Url, Raiz;

            public Diretorio()
            {
                // Walks up from the test binaries' folder until it finds the directory
                // configuration. TrimEnd('/') makes GetDirectoryName go up a level instead of only
                // dropping a trailing slash. If no folder has the file, the walk reaches the root,
                // then null, and Path.Combine throws.
                string raiz = AppDomain.CurrentDomain.BaseDirectory;
                while (!System.IO.File.Exists(System.IO.Path.Combine(raiz, "stubs/Ldap/slapd.conf")))
                    raiz = System.IO.Path.GetDirectoryName(raiz.TrimEnd('/'));
                Raiz = raiz;
                System.IO.Directory.CreateDirectory(pasta);
                string conf = System.IO.Path.Combine(pasta, "slapd.conf");
                // The configuration is copied with its fixed path replaced by this folder, so each
                // instance has its own database and pid file.
                System.IO.File.WriteAllText(conf, System.IO.File.ReadAllText(System.IO.Path.Combine(raiz, "stubs/Ldap/slapd.conf")).Replace("/tmp/sige3-ldap", pasta));
                // Port 0 lets the system pick a free port, which is read and released for the
                // server to bind next.
                var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                l.Start();
                int porto = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                // Loads the school's entries into the database before the server starts; the
                // relative path resolves against the root found above.
                Correr(raiz, "/usr/sbin/slapadd", "-f " + conf + " -l stubs/Ldap/escola.ldif");
                // Correr waits for the program to exit with code 0, so the server must hand back
                // control while it keeps running. It listens on loopback at the chosen port.
                Correr(raiz, "/usr/sbin/slapd", "-f " + conf + " -h ldap://127.0.0.1:" + porto + "/");
                // The address with the directory's base, which tests derive unit addresses from.
                Url = "LDAP://127.0.0.1:" + porto + "/dc=escola,dc=local";
                // Waits up to 50 × 100 ms, that is 5 seconds, for the pid file, without failing if
                // it never appears.
                for (int i = 0; i < 50 && !System.IO.File.Exists(System.IO.Path.Combine(pasta, "slapd.pid")); i++)
                    Thread.Sleep(100);
            }

            private static void Correr(string pasta, string programa, string args)
            {
                // Runs the program without the shell, from the given folder. The assertion fails
                // if it has not exited within 20 seconds or exits with a nonzero code, and the
                // message shows the command line.
                using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(programa, args) { WorkingDirectory = pasta, UseShellExecute = false }))
                    Assert.True(p.WaitForExit(20000) && p.ExitCode == 0, programa + " " + args);
            }

            public void Dispose()
            {
                // Stops the server by the ID in its pid file, waits up to 5 seconds for it, then
                // deletes the folder and everything in it.
                string pid = System.IO.Path.Combine(pasta, "slapd.pid");
                if (System.IO.File.Exists(pid))
                    using (var p = System.Diagnostics.Process.GetProcessById(int.Parse(System.IO.File.ReadAllText(pid).Trim())))
                    {
                        p.Kill();
                        p.WaitForExit(5000);
                    }
                System.IO.Directory.Delete(pasta, true);
            }
        }

        [Fact]
        public void LDAP_IsAuthenticated_BindsAndGivesTheAccountsProcessNumber_RefusesAWrongPasswordAndAnAccountOfNoLocalUser()
        {
            // The workstation is set up before the login check.
            Station();
            using (var dir = new Diretorio())
            {
                // The login server setting points to this instance's address.
                Setting("LDAPLoginServer", dir.Url);
                // Binds with the account's full DN and its password.
                var ana = QuabeLor.WebServices.LDAP.IsAuthenticated("cn=Ana Silva,ou=alunos,dc=escola,dc=local", "ana-2024");
                Assert.True(ana.Ok, ana.Message);
                // Dados holds the account's process number as the directory stores it.
                Assert.Equal(4711L, ana.Dados);
                // A wrong password fails the bind.
                Assert.False(QuabeLor.WebServices.LDAP.IsAuthenticated("cn=Ana Silva,ou=alunos,dc=escola,dc=local", "errada").Ok);
                // The number read as a local user's external ID: no user has Rui's.
                Setting("LDAPIsExternalID", "1");
                // The password is right, but no local user has that number as its external ID, so
                // the login is refused.
                Assert.False(QuabeLor.WebServices.LDAP.IsAuthenticated("cn=Rui Costa,ou=professores,dc=escola,dc=local", "rui-2024").Ok);
            }
        }

        [Fact]
        public void LDAP_Sync_ImportsEachAccountOnceByItsEmailWithTheTypeOfItsUnit_ASecondRunAddsNoOne_NoOneUnderAnotherInstallation()
        {
            // The workstation is set up before the import.
            Station();
            using (var dir = new Diretorio())
            {
                // The units as the import reads them (OU=<unit>), and the installation's file of their user types.
                var unidades = new List<string> { dir.Url.Replace("/dc=escola", "/OU=alunos,dc=escola"), dir.Url.Replace("/dc=escola", "/OU=professores,dc=escola") };
                Setting("LDAPFicheiro", dir.Raiz + "/stubs/Ldap/unidades.txt");
                // The watermark is moved back to 1900, so every entry counts as changed since the
                // last import.
                Setting("LastImportLDAP", new DateTime(1900, 1, 1).ToString("yyyyMMddHHmmss"), false);
                // Under the current installation, the first run imports no one.
                QuabeLor.WebServices.LDAP.Sync(unidades);
                Assert.Null(Utilizador.GetByExternalID("ana.silva@escola.local"));

                // The installation ID is switched, and Undo restores the saved one after the test.
                string sysid = QuabeLor.Business.Licences.Licenca.SYSID;
                QuabeLor.Business.Licences.Licenca.SYSID = "IPOTOMAR";
                Assert.True(QuabeLor.Business.Licences.Licenca.Update());
                Undo(() => { QuabeLor.Business.Licences.Licenca.SYSID = sysid; Assert.True(QuabeLor.Business.Licences.Licenca.Update()); });
                // Imported users are looked up by external ID, which holds the account's email.
                Func<string, List<Utilizador>> porEmail = e => { var l = new UtilizadorList(Db); l.SelectByExternalID(e); return l.ToList(); };
                // Two runs: the second must find the same single rows, with no duplicates.
                for (int vez = 0; vez < 2; vez++)
                {
                    QuabeLor.WebServices.LDAP.Sync(unidades);
                    var ana = Assert.Single(porEmail("ana.silva@escola.local"));
                    var rui = Assert.Single(porEmail("rui.costa@escola.local"));
                    // Name, type taken from the account's unit, and process number.
                    Assert.Equal(("Ana Silva", UtilizadorTipos.aluno, 4711L), (ana.NomeCompleto, ana.Tipo, ana.Processo));
                    Assert.Equal(("Rui Costa", UtilizadorTipos.professor, 123456789L), (rui.NomeCompleto, rui.Tipo, rui.Processo));
                    // The deletion is registered once, on the first pass only.
                    if (vez == 0)
                        Undo(() => { Assert.True(ana.Delete(), ana.ErrorMsg()); Assert.True(rui.Delete(), rui.ErrorMsg()); });
                }
                // A unit whose search fails (an OU the directory lacks) leaves the watermark where it
                // was, so what that unit changed is asked for again on the next run.
                Setting("LastImportLDAP", "20240101000000", false);
                // The two real units plus one the directory lacks.
                QuabeLor.WebServices.LDAP.Sync(new List<string>(unidades) { dir.Url.Replace("/dc=escola", "/OU=inexistente,dc=escola") });
                var marca = new QuabeLor.BusinessLayer.Config.ConfigParamList(Db);
                marca.SelectByChave("LastImportLDAP");
                // The stored watermark is unchanged.
                Assert.Equal("20240101000000", marca.First().Valor);
            }
        }

        [Fact]
        public void LDAP_SyncByDescription_WithTheAttributeAsExternalID_UpdatesTheUserWithThatExternalID()
        {
            // The workstation is set up before the user and the import.
            Station();
            using (var dir = new Diretorio())
            {
                var ana = NewUser();
                // The external ID is set to the value the directory account carries, so the import
                // finds this user.
                ana.ExternalID = "4711";
                // A fresh process number avoids clashing with other users.
                ana.Processo = Numero();
                Assert.True(ana.Update(), ana.ErrorMsg());
                Undo(() => Assert.True(ana.Delete(), ana.ErrorMsg()));
                // The attribute is read as the external ID.
                Setting("LDAPIsExternalID", "1");
                // Watermark back to 1900, so the account counts as changed.
                Setting("LastImportLDAP", new DateTime(1900, 1, 1).ToString("yyyyMMddHHmmss"), false);
                // Imports from the pupils' unit only.
                new QuabeLor.WebServices.PRIVIVEL.SyncLDAPESEL().Sync(new List<string> { dir.Url.Replace("/dc=escola", "/OU=alunos,dc=escola") });
                ana = Utilizador.GetByID(ana.ID);
                // The existing user took the account's name and tax number.
                Assert.Equal(("Ana Silva", "234567890"), (ana.NomeCompleto, ana.NContribuinte));
            }
        }

        [Fact]
        public void IntegracaoSIGA_LinksAUserReadsTheWalletImportsTheDaysMealsAndSendsConsumptionsAndDocuments_ReportsToTheLogReceiver()
        {
            // The workstation row is kept so its establishment can be switched and restored.
            var posto = Station();
            var c = new Cantina();
            // The workstation's establishment: one of its own, known to the platform by its MISI code.
            var est = new Establecimento(Db) { Nome = Uniq("Teste escola"), ServerName = "127.0.0.1", IDMISI = (int)(Numero() % 1000000000), refRefeitorioDefault = c.Refeitorio.ID };
            Assert.True(est.Insert() > 0, est.ErrorMsg());
            Undo(() => est.Delete());
            long postoEst = posto.refEstablecimento;
            // The workstation is moved under the new establishment, and Undo puts the previous one
            // back.
            posto.refEstablecimento = est.ID;
            Assert.True(posto.Update(), posto.ErrorMsg());
            Undo(() => { posto.refEstablecimento = postoEst; Assert.True(posto.UpdateRow()); });   // as it was, even none
            // Both objects record what they receive and are disposed at the end of the block.
            using (var siga = new Stubs.Siga.SigaStandIn("cliente-teste", "segredo-teste"))
            using (var logs = new Stubs.Siga.LogsStandIn())
            {
                // Registers the school on the platform by its ID, with two units.
                siga.Escola(est.IDMISI, new KeyValuePair<int, string>(2, "Refeitório"), new KeyValuePair<int, string>(248, "Bar"));
                // The service's base address ends with a slash.
                Setting("UrlServicoEdubox", siga.Url + "/");
                Setting("ClientKey", "cliente-teste");
                Setting("ClientSecret", "segredo-teste");
                Setting("ServidorLogs", logs.Url, false);   // read as the installation's (ConfigParamList.GetByChave)
                // One canteen per booking is used for imported meals.
                Setting("SIGAUmRefeitorioPorAgendamento", "1");
                // A meal product at price 0 serves for bookings.
                Setting("ProdutoMarcacao", NewProduto(ProdutoTipos.Refeicao, 0m).ID.ToString());
                // Inserts an active meal rule only when none exist at all.
                if (RefeicaoRegraList.SelectAll(Db).Count == 0)
                    Assert.True(new RefeicaoRegra(Db) { Nome = Uniq("Teste regra"), Activa = true }.Insert() > 0);
                // A two-word name made unique by a number; the integration refuses users with one
                // name.
                c.Ut.Nome = "Ana Sousa " + Numero();
                // The pupil's school year points to the new establishment.
                c.Ut.UtilizadorAnoLectivo.refEstabelecimento = est.ID;
                Assert.True(c.Ut.Update(), c.Ut.ErrorMsg());
                // The user is read back, so the integration works on the saved row.
                SigaJobs(siga, logs, Utilizador.GetByID(c.Ut.ID), est, c);
            }
        }

        /// <summary>Apart from the settings it reads, so that the integration's type starts with them.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void SigaJobs(Stubs.Siga.SigaStandIn siga, Stubs.Siga.LogsStandIn logs, Utilizador ut, Establecimento est, Cantina c)
        {
            // Built only here, after every setting above is stored.
            var integracao = new QuabeLor.Partners.IntegracaoSIGA();
            // A separate fixture pupil renamed to a single word.
            var so = new Cantina().Ut;
            so.Nome = "Ana";
            // A single-word name is refused with this message.
            Assert.Equal("Utilizador só com um nome", integracao.AssociarUtilizador(so).Message);
            var id = integracao.AssociarUtilizador(ut);
            // Linking returns the user's ID on the platform.
            Assert.True(id.Ok, id.Message);
            // That ID is stored against the local user.
            Assert.Equal(id.Value, QuabeLor.Business.SIGAUtilizadores.SIGAUtilizador.GetByIDUtilizador(ut.ID).IDSiga);

            // Loads 20 into the user's wallet on the platform.
            siga.Carregar(long.Parse(id.Value), 20m);
            // The wallet balance read back is 20.
            Assert.Equal(20m, integracao.GetSaldoByUtilizadorEGuarda(Utilizador.GetByID(ut.ID)));
            Assert.True(integracao.GetSaldos().Ok);

            // The platform's booking of today becomes a meal; eaten, it goes back as a consumption.
            siga.Refeicao(long.Parse(id.Value), est.IDMISI, DateTime.Today, 2, 1, 1, 57, "A", "Almoço SIGA");
            // Importing the day's bookings for the establishment.
            Assert.True(integracao.GetRefeicoes(DateTime.Today, est).Ok);
            var r = Assert.Single(RefeicaoList.GetByUtilizadorDatas(ut.ID, DateTime.Today, DateTime.Today));
            // The meal is booked once, in the establishment's default canteen, with a product
            // coded REF_SIGA57, the 57 passed with the booking.
            Assert.Equal(("REF_SIGA57", 1, c.Refeitorio.ID), (Produto.Select(Db, r.refProduto).Codigo, r.RefeicoesMarcadas, r.refRefeitorio));
            // Eating the meal records one consumption.
            Assert.NotNull(Refeicao.AddConsumo(Db, r, ut, DateTime.Today, c.Refeitorio, Periodo.GetByID(r.refPeriodo), Produto.Select(Db, r.refProduto), 1));
            Assert.True(integracao.SendRefeicoes(DateTime.Today).Ok);
            // The sent consumption reaches the platform as a movement of pick type 3 for this
            // user.
            Assert.Contains(siga.Movimentos, m => (string)m.Element("MovementPickType") == "3" && (string)m.Element("IdUserSIGA") == id.Value);

            // A document queued for the platform is sent, marked sent, and the wallet's new balance kept.
            Serie(TipoConfiguracaoSerie.DefaultMultas, TiposDocumento.FaturaSimplificada);
            Setting("ProdutoMulta", NewProduto(ProdutoTipos.Servico, 0m).ID.ToString());
            Assert.True(SIGEWebService.DataClasses.WSUtilizador.GetByID(ut.ID).Multar(3.5m, "Cartão").Ok);
            // The fine's document is the user's only one not exported today.
            var doc = Assert.Single(SIGE3WebService.DataClasses.WSDocumento.GetAllNotExported(DateTime.Today, DateTime.Today, ut.ID, 0));
            // Queues the document for the platform with its value and type.
            var fila = new QuabeLor.Business.SIGADocumentoS.SIGADocumento(Db) { refDocumento = doc.ID, Data = Sige3AppBase.Now, Valor = 3.5m, Tipo = (int)doc.TipoDocumento };
            Assert.True(fila.Insert() > 0);
            // Sends the queued movements.
            Assert.True(integracao.SendMovimentos().Ok);
            var enviado = new QuabeLor.Business.SIGADocumentoS.SIGADocumento(Db);
            // The queue row is now marked as synchronised.
            Assert.True(enviado.Select(fila.ID) && enviado.Sincronizado);
            // The stored wallet balance is 16.5: the 20 loaded less the 3.5 fine.
            Assert.Equal(16.5m, QuabeLor.Business.SIGAUtilizadores.SIGAUtilizador.GetByIDUtilizador(ut.ID).Saldo);

            // The batch calls: families given the platform's unit codes, and the month's totals reported.
            var refeicoes = QuabeLor.Business.Familias.FamiliaList.GetAll().Find(f => f.Nome == "Refeições") ?? new QuabeLor.Business.Familias.Familia(Db) { Nome = "Refeições", refSectorIRS = Produto.Select(Db, r.refProduto).Familia.refSectorIRS };
            // The code is cleared, so a code read back after GetFamilias must come from the
            // platform.
            refeicoes.Codigo = "";
            Assert.True(refeicoes.UpdateOrInsert() > 0, refeicoes.ErrorMsg());
            Assert.True(integracao.GetFamilias().Ok);
            // The family gets code 2, the key of the unit named for the canteen that the school
            // was registered with.
            Assert.Equal("2", QuabeLor.Business.Familias.Familia.GetByID(refeicoes.ID).Codigo);
            integracao.SendPing("Teste");
            integracao.EnviaTotais();
            // The ping is logged with its type and the Ping status.
            Assert.Contains(logs.Relatorios, l => l.Key["tipo"] == "Teste" && l.Key["Status"] == ((int)QuabeLor.Partners.Status.Ping).ToString());
            // The totals report is logged with zero user errors.
            Assert.Contains(logs.Relatorios, l => l.Key["tipo"] == "Totais" && l.Value.Contains("\"UtilizadorErros\":0"));
        }
    }
}
