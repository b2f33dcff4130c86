/*
 * Runs the bus jobs against the shared application. NovaRede builds a fresh network for each test,
 * with keys from Key so names, codes and plates don't clash in the shared database. Passageiro and
 * Viagens add riders and the trips they bought. The tests check the network's lookups, boarding
 * and leaving by stop, the driver's overrides, boarding from the rider's phone, the bus's drivers,
 * a period's working days, and ticket and period-pass sales, each against records read back.
 */
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Autocarros.BusMobile;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Ferias;
using QuabeLor.Business.Logs;
using QuabeLor.Business.Pendentes.Vendas;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Bus;
using QuabeLor.Data;
using QuabeLor.Sige3.Pos;
using QuabeLor.Business.Utilizadores.Contas;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Buses. Every test builds a network of its own (a bus, two stops of a zone and one
    /// outside it, a route, a trip, a zone group, a pass for a period) and its own riders.
    /// </summary>
    [Collection("App")]
    public class BusJobTests : JobTest
    {
        /// <summary>
        /// The first 10 hex digits of a new Guid, enough to tell one network's records from
        /// another's.
        /// </summary>
        private static string Key() { return Guid.NewGuid().ToString("N").Substring(0, 10); }

        /// <summary>
        /// Holds one network's records, so a test reaches each of them by field instead of reading
        /// it back.
        /// </summary>
        private sealed class Rede
        {
            public BusAutocarro Bus;
            public BusParagem P1, P2, Fora;
            public BusZona Zona;
            public BusPrecurso Percurso;
            public BusVolta Volta;
            public BusZonaGrupo Grupo;
            public BusPasse Passe;
            public BusPeriodo Periodo;
            public BusPeriodoPasse PeriodoPasse;
            public Refeitorio Refeitorio;
            public FeriasPerfil Ferias;
        }

        private static BusParagem Paragem(string k)
        {
            var p = new BusParagem(Db) { Designacao = "Paragem " + k };
            Assert.True(p.Insert() > 0);
            return p;
        }

        private static Rede NovaRede()
        {
            string k = Key();
            // The cafeteria and holiday profile are needed by the riders, which Passageiro ties to
            // both.
            var r = new Rede { Refeitorio = new Refeitorio(Db) { Nome = "Cantina " + k }, Ferias = new FeriasPerfil(Db) { Nome = "Férias " + k } };
            Assert.True(r.Refeitorio.Insert() > 0 && r.Ferias.Insert() > 0);
            Operador();
            // The bus's plate is the key, so it differs for each network.
            r.Bus = new BusAutocarro(Db) { Designacao = "Bus " + k, Matricula = k, Lotacao = 40, refPosto = Station().ID };
            Assert.True(r.Bus.Insert() > 0, r.Bus.ErrorMsg());
            r.P1 = Paragem("1" + k);
            r.P2 = Paragem("2" + k);
            r.Fora = Paragem("F" + k);
            r.Zona = new BusZona(Db) { Designacao = "Zona " + k, Ordem = 1 };
            Assert.True(r.Zona.Insert() > 0);
            // Only P1 and P2 are in the zone; Fora lies outside it and is the stop the checks
            // refuse.
            new BusZonaParagemList(Db).SaveAll(new BusParagemList(Db) { r.P1, r.P2 }, r.Zona);
            r.Percurso = new BusPrecurso(Db) { Designacao = "Percurso " + k };
            Assert.True(r.Percurso.Insert() > 0);
            // The route visits P2, P1 and Fora in this order, and the route's stop list is
            // asserted in that order.
            new BusPrecursoParagemList(Db).SaveAll(new BusParagemList(Db) { r.P2, r.P1, r.Fora }, r.Percurso);
            DayOfWeek hoje = Sige3AppBase.Now.DayOfWeek;
            // Only today's weekday flag is set, so a lookup of the bus's trips finds this one
            // today and none tomorrow; its hour is 08:00.
            r.Volta = new BusVolta(Db) { Designacao = "Volta " + k, refBusAutocarro = r.Bus.ID, refBusPrecurso = r.Percurso.ID, Hora = new DateTime(2000, 1, 1, 8, 0, 0),
                Dom = hoje == DayOfWeek.Sunday, Seg = hoje == DayOfWeek.Monday, Ter = hoje == DayOfWeek.Tuesday, Qua = hoje == DayOfWeek.Wednesday,
                Qui = hoje == DayOfWeek.Thursday, Sex = hoje == DayOfWeek.Friday, Sab = hoje == DayOfWeek.Saturday };
            Assert.True(r.Volta.Insert() > 0);
            r.Grupo = new BusZonaGrupo(Db) { Nome = "Grupo " + k, PrecoEscola = 30m, PrecoComparticipado = 15m };
            Assert.True(r.Grupo.Insert() > 0);
            Assert.True(new BusZonaGrupoZona(Db) { refZona = r.Zona.ID, refZonaGrupo = r.Grupo.ID }.Insert() > 0);
            r.Passe = new BusPasse(Db) { Descricao = "Passe " + k, Codigo = k, Quantidade = 10, Tipo = ProdutoTipos.PasseMensalBus, Activo = true };
            // The pass is first saved as a temporary row. Turning it into a normal row through
            // Update fails with TipoPreco while no zone group is linked to it.
            Assert.True(r.Passe.InsertTemp() > 0);
            r.Passe.deleted = Deleteds.NotDeleted;
            Assert.False(r.Passe.Update());
            Assert.Equal(BusPasse.Errors.TipoPreco, r.Passe.Error);
            Assert.True(new BusProdutoZona(Db) { refProduto = r.Passe.ID, refGrupoZona = r.Grupo.ID }.Insert() > 0);
            // Once the group is linked the update passes, and the pass's price type becomes that
            // group.
            Assert.True(r.Passe.Update(), r.Passe.ErrorMsg());
            DateTime d = Sige3AppBase.Now.Date;
            // The period runs from yesterday to 30 days ahead and sells from 5 days before today
            // to 5 days after, so today falls inside both.
            r.Periodo = new BusPeriodo(Db) { Nome = "Mês " + k, Inicio = d.AddDays(-1), Fim = d.AddDays(30), VendaInicio = d.AddDays(-5), VendaFim = d.AddDays(5), Activo = true };
            Assert.True(r.Periodo.Insert() > 0, r.Periodo.ErrorMsg());
            r.PeriodoPasse = new BusPeriodoPasse(Db) { refBusPeriodo = r.Periodo.ID, refProduto = r.Passe.ID };
            Assert.True(r.PeriodoPasse.Insert() > 0, r.PeriodoPasse.ErrorMsg());
            return r;
        }

        /// <summary>A rider of the zone with a card in use.</summary>
        private static Utilizador Passageiro(Rede r)
        {
            // The rider is placed in the network's zone through the school-year record.
            var ut = new Utilizador(Db) { Nome = "Passageiro " + Key(), Tipo = UtilizadorTipos.aluno, Sexo = Sexos.Feminino, refRefeitorio = r.Refeitorio.ID, refFeriasPerfil = r.Ferias.ID };
            ut.UtilizadorAnoLectivo.refBusZona = r.Zona.ID;
            Assert.True(ut.Insert() > 0, ut.ErrorMsg());
            // The card number is the user id plus 900000, so each rider gets a different one.
            Assert.True(new Cartao(Db) { refUtilizador = ut.ID, CardNumber = ut.ID + 900000, Estado = CartaoEstados.Normal }.InsertRow() > 0);
            // The rider is returned as read back from the database, not as the inserted object.
            return Utilizador.GetByID(Db, ut.ID);
        }

        /// <summary>Trips bought in the zone, as a sale leaves them.</summary>
        private static VendaPendenteBUS Viagens(Utilizador ut, Rede r, double quant)
        {
            // A pending sale of quant trips in the zone from today, the state a sale leaves
            // behind; each boarding delivers one of these trips.
            var v = new VendaPendenteBUS(Db) { refUtilizador = ut.ID, refBusZona = r.Zona.ID, Quant = quant, Inicio = Sige3AppBase.Now.Date, InicioActivo = true };
            Assert.True(v.Insert() > 0);
            return v;
        }

        /// <summary>
        /// The zone's stops are compared sorted because only membership counts there, while the
        /// route's stops keep their order. A pass with zero trips is refused with the Quantidade
        /// error.
        /// </summary>
        [Fact]
        public void Network_ZoneAndRouteStopsTripsOfTheDayAndThePassCatalogue_APassNeedsTrips()
        {
            Rede r = NovaRede();
            Assert.Equal(new[] { r.P1.ID, r.P2.ID }, r.Zona.Paragens.Select(p => p.ID).OrderBy(x => x));
            Assert.Equal(new[] { r.P2.ID, r.P1.ID, r.Fora.ID }, r.Percurso.Paragens.Select(p => p.ID));
            Assert.Equal(new[] { r.Zona.ID }, r.P1.Zonas.Select(z => z.ID));
            var voltas = new BusVoltaList(Db);
            voltas.SelectByrefAutocarro(r.Bus.ID, Sige3AppBase.Now);
            Assert.Equal(new[] { r.Volta.ID }, voltas.Select(v => v.ID));
            voltas.SelectByrefAutocarro(r.Bus.ID, Sige3AppBase.Now.AddDays(1));
            Assert.Empty(voltas);

            var pos = new PosBus();
            Assert.Contains(pos.GetPassesList(), p => p.ID == r.Passe.ID);
            Assert.Equal(new[] { r.Zona.ID }, pos.GetZonasList(r.Passe).Select(z => z.ID));
            Assert.Equal(new[] { r.Periodo.ID }, BusPeriodoList.SelectByPasse(Db, r.Passe).Select(p => p.ID));
            Assert.Equal(r.Grupo.ID, r.Passe.refTipoPreco);

            var semViagens = new BusPasse(Db) { Descricao = "Passe " + Key(), Quantidade = 0 };
            Assert.Equal(0, semViagens.Insert());
            Assert.Equal(BusPasse.Errors.Quantidade, semViagens.Error);
        }

        [Fact]
        public void Consumir_TakesATripAndCountsTheRiderOnBoard_RegistarSaidaOnlyAtAStopOfTheZone()
        {
            Rede r = NovaRede();
            Utilizador ut = Passageiro(r);
            VendaPendenteBUS v = Viagens(ut, r, 2);
            // Boarding at Fora, outside the zone, is refused.
            Assert.Equal(BusConsumirResult.Results.NegadoErroParagem, ut.Bus.Consumir(r.Bus, r.Volta, r.Fora, ProdutoTipos.PasseMensalBus, null).Result);
            var entrada = ut.Bus.Consumir(r.Bus, r.Volta, r.P1, ProdutoTipos.PasseMensalBus, null);
            Assert.Equal(BusConsumirResult.Results.Ok, entrada.Result);
            // One of the two trips is delivered, and a log row records the bus, the stop, the trip
            // and a normal ride.
            Assert.Equal(1d, v.Entregas.GetBusiness().GetTotal());
            var log = LogAcessoBus.GetByID(Db, entrada.LogBusID);
            Assert.Equal((r.Bus.ID, r.P1.ID, r.Volta.ID, BusLogViagemTipos.Normal), (log.refAutocarroID, log.refParagemID, log.refVoltaID, log.Tipo));
            // A second boarding while already on board is refused with JaEstaDentro, so occupancy
            // stays 1 and the bus lists the rider once, with quantity 1.
            Assert.Equal(BusConsumirResult.Results.JaEstaDentro, ut.Bus.Consumir(r.Bus, r.Volta, r.P2, ProdutoTipos.PasseMensalBus, null).Result);
            Assert.Equal(1, BLotacaoList.GetLotacao(r.Bus.ID).GetTotal());
            Assert.Equal((int)UtilizadorTipos.aluno, (int)BLotacaoList.GetLotacao(r.Bus.ID)[0].Tipo);
            Assert.Equal(new[] { (ut.ID, 1L) }, r.Bus.GetListaUtilizadores().Select(u => (u.UtilizadorID, u.Quantidade)));

            // A new rider with no bought trips is refused.
            Assert.Equal(BusConsumirResult.Results.NegadoSemCompraEfectuada, Passageiro(r).Bus.Consumir(r.Bus, r.Volta, r.P1, ProdutoTipos.PasseMensalBus, null).Result);
            // Leaving is accepted only at a stop of the zone; afterwards the bus is empty.
            Assert.False(ut.Bus.RegistarSaida(r.Bus, r.Volta, r.Fora, ProdutoTipos.PasseMensalBus, null).Ok);
            Assert.True(ut.Bus.RegistarSaida(r.Bus, r.Volta, r.P2, ProdutoTipos.PasseMensalBus, null).Ok);
            Assert.Equal(0, BLotacaoList.GetLotacao(r.Bus.ID).GetTotal());
            Assert.Empty(r.Bus.GetListaUtilizadores());
        }

        [Fact]
        public void Driver_LetsInOrTurnsAwayAndAForcedBoardingBuysATripInTheStopsZone()
        {
            Rede r = NovaRede();
            Utilizador ut = Passageiro(r);
            // The driver's permit counts the rider on board with no purchase, and the driver's
            // refusal takes them back off.
            ut.Bus.MotoristaPermiteAcesso(AccessTypes.Entrada, r.Bus, r.Volta, r.P1, null);
            Assert.Equal(1, BLotacaoList.GetLotacao(r.Bus.ID).GetTotal());
            ut.Bus.MotoristaNegaAcesso(AccessTypes.Entrada, r.Bus, r.Volta, r.P1, null, 0);
            Assert.Equal(0, BLotacaoList.GetLotacao(r.Bus.ID).GetTotal());

            // Forcing a boarding at P2 with no trips bought records one sale of one trip in P2's
            // zone, with one delivery against it.
            ut.Bus.ForcedConsumo(r.Volta, r.P2, r.Bus, ut, AccessTypes.Entrada, AccessValidation.Ok, null, "");
            var vendas = new VendaBUSList(Db);
            vendas.SelectRowByUtilizador(ut.ID);
            var venda = Assert.Single(vendas);
            Assert.Equal((r.Zona.ID, 1d), (venda.refBusZona, venda.Quant));
            var entregas = new VendaPendenteEntregaBUSList(Db);
            entregas.SelectRowByVenda(venda.ID);
            Assert.Single(entregas);
        }

        [Fact]
        public void UserMobile_Consumir_TakesATripOfTheRidersPass_NoPassOrNoStopIsRefused()
        {
            Rede r = NovaRede();
            Utilizador ut = Passageiro(r);
            VendaPendenteBUS v = Viagens(ut, r, 1);
            var mobile = new UserMobile(ut);
            // Boarding from the phone with no stop is refused with ErroParagem.
            Assert.Equal(BusAutocarroUtilizador.Results.ErroParagem, mobile.Consumir(true, r.Volta, null).Result);
            var res = mobile.Consumir(true, r.Volta, r.P1);
            Assert.Equal(BusAutocarroUtilizador.Results.Ok, res.Result);
            // The bus is found from the trip alone. The single bought trip is used, so a second
            // boarding finds no pass left.
            Assert.Equal(r.Bus.ID, res.BusAutocarro.ID);
            Assert.Equal(1d, v.Entregas.GetBusiness().GetTotal());
            Assert.Equal(1, BLotacaoList.GetLotacao(r.Bus.ID).GetTotal());
            Assert.Equal(BusAutocarroUtilizador.Results.SemPasse, mobile.Consumir(true, r.Volta, r.P1).Result);
        }

        [Fact]
        public void Rota_SavesTheBussDrivers_AndAPeriodGivesTheRidersWorkingDays()
        {
            Rede r = NovaRede();
            Utilizador a = Passageiro(r), b = Passageiro(r);
            var rota = new BusAutocarroMotoristaList(Db) { new BusAutocarroMotorista(Db) { refUtilizador = a.ID }, new BusAutocarroMotorista(Db) { refUtilizador = b.ID } };
            // SaveAll stores both drivers for the bus; they are read back sorted, since their
            // stored order isn't checked.
            rota.SaveAll(r.Bus.ID);
            var lida = new BusAutocarroMotoristaList(Db);
            lida.SelectByrefBus(r.Bus.ID);
            Assert.Equal(new[] { a.ID, b.ID }, lida.Select(m => m.refUtilizador).OrderBy(x => x));

            var semana = new BusPeriodo(Db) { Nome = "Semana", Inicio = new DateTime(2040, 3, 5), Fim = new DateTime(2040, 3, 11) };
            // The period is a week from a Monday to a Sunday. With the first five day flags set,
            // the expected days are its first five, so the flags run from Monday.
            var dias = semana.GetDiasUteis(a, new QuabeLor.WeekBool(true, true, true, true, true, false, false));
            Assert.Equal(Enumerable.Range(5, 5).Select(d => new DateTime(2040, 3, d)), dias);
        }

        [Fact]
        public void Sell_ATicketLeavesItsTripsAndAPassForAPeriodOnlyOnce_NoSeriesIsRefused()
        {
            Rede r = NovaRede();
            Utilizador ut = Passageiro(r);
            var bilhete = new Produto(Db) { Descricao = "Bilhete " + Key(), Codigo = Key(), Tipo = ProdutoTipos.BilheteBus, Viagens = 5, PrecoBase = 0m, Activo = true, PodeVender = true };
            Contas(bilhete);
            Assert.True(bilhete.Insert() > 0, bilhete.ErrorMsg());
            // A ticket sale without a series is refused with SerieNull.
            Assert.Equal(BusBuyResult.Results.SerieNull, ut.Bus.VendaPasse(true, null, bilhete, null).Result);
            var venda = ut.Bus.VendaPasse(true, NewSerie(TiposDocumento.FacturaRecibo), bilhete, null);
            Assert.True(venda.IsOk(), venda.ErrorMsg);
            var viagens = VendaPendenteBUSList.GetByUser(ut);
            // The ticket leaves one pending sale of its 5 trips, with no active end.
            Assert.Equal((5d, false), (Assert.Single(viagens).Quant, viagens[0].FimActivo));

            // The pass gets its accounts and is saved again, after which CanSell allows it for
            // this rider.
            Contas(r.Passe);
            Assert.True(r.Passe.Update());
            var pos = new PosBus();
            Assert.True(pos.CanSell(ut, r.PeriodoPasse).IsOk());
            Serie(TipoConfiguracaoSerie.KioskComDescontoDesktop, TiposDocumento.FacturaRecibo);
            // The pass is sold inside a POS session on the rider's normal account, and the pending
            // pass is checked only after the session is closed.
            var sessao = new PosSession(PosSession.Modes.POS, ut.GetConta(ContaTipos.Normal));
            Assert.True(pos.Sell(sessao, ut, r.PeriodoPasse).IsOk());
            var fecho = sessao.Close(PosSession.CloseSessionMode.Ok, false);
            Assert.True(fecho.IsOk(), fecho.ErrorMsg);
            var passe = VendaPendenteBUSList.GetByUser(ut).Single(v => v.FimActivo);
            // The pending pass spans the period's dates, carries the pass's 10 trips and is in the
            // network's zone.
            Assert.Equal((r.Periodo.Inicio, r.Periodo.Fim, 10d, r.Zona.ID), (passe.Inicio, passe.Fim, passe.Quant, passe.refBusZona));
            // Selling the same period pass again is refused with the JaComprou result.
            Assert.Equal(BusVendaResult.JaComprou().Result, pos.CanSell(ut, r.PeriodoPasse).Result);
        }
    }
}
