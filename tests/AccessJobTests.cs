/*
 * Integration tests for door access rules, run through the business classes against the shared
 * database reached as Db. Fixtures are built in a fixed order: two timetable profiles, then local,
 * point, rule, the link between the rule and the point under the rule timetable, and last a person
 * with a card who may or may not hold the rule. Door.Pass sends a fixture to CanAcess.CanAccess.
 * Tests whose later checks depend on an earlier passage first store it with
 * UtilizadorAcesso.RegisterAcesso, passing the result they got back. Settings changed with Setting
 * and the workstation forced with ForceChangeComputer shape the checks that follow.
 */
using QuabeLor.Business.Acessos.Acompanhados;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.ChamadaAcompanhantes;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.ControloAcessos.Results;
using QuabeLor.Business.Feriados;
using QuabeLor.Business.Ferias;
using QuabeLor.Business.Ocorrencias;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Acessos;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Access control at a door, passages, card-less entries, escort calls, holidays.
    /// Every test builds its own door (local, point, timetable, rule) and person.
    /// </summary>
    [Collection("App")]
    public class AccessJobTests : JobTest
    {

        /// <summary>
        /// Groups one test's fixture rows so a test can reach the door, its rule, the rule
        /// timetable and the person and card created for it.
        /// </summary>
        private sealed class Door
        {
            public AcessoLocal Local;
            public AcessoPonto Ponto;
            public AcessoRegra Regra;
            public AcessoRegraTime Horario;
            public Utilizador Ut;
            public Cartao Cartao;

            /// <summary>
            /// Runs the access check at this fixture's point. who picks another card at the same
            /// door, for example a second person in the capacity test; when is the check time and
            /// relogio the attendance clock flag.
            /// </summary>
            public AccessResults Pass(AccessTypes io, DateTime? when = null, bool relogio = false, Cartao who = null)
            {
                // New point and card objects are loaded by ID instead of reusing the fields, so
                // the check works on what Update wrote and not on unsaved in-memory changes. Only
                // Ponto and Cartao are read, which lets the hierarchy test build a Door with just
                // those two.
                var p = new AcessoPonto(Db);
                p.Select(Ponto.ID);
                var c = new Cartao(Db);
                c.Select((who ?? Cartao).ID);
                // With no time given, the check runs at Sige3AppBase.Now, the same clock the tests
                // use for their own dates.
                return CanAcess.CanAccess(c, when ?? Sige3AppBase.Now, io, p, relogio);
            }
        }

        /// <summary>
        /// Twelve hex characters of a new GUID, appended to names so that rows made by different
        /// tests or runs get different names.
        /// </summary>
        private static string Key() { return Guid.NewGuid().ToString("N").Substring(0, 12); }

        /// <summary>
        /// Creates a profile and one all-day entry for all seven weekdays. The feriados flag sets
        /// both the holiday and the vacation flag, so the two timetables NewDoor builds differ only
        /// in those.
        /// </summary>
        private static AcessoRegraTime Timetable(string k, bool feriados)
        {
            var tp = new AcessoRegraTimeProfile(Db) { Nome = "H" + k + feriados };
            Assert.True(tp.Insert() > 0);
            var t = new AcessoRegraTime(Db) { refAcessoTimeProfile = tp.ID, AllDay = true, Feriados = feriados, Ferias = feriados,
                DowDom = true, DowSeg = true, DowTer = true, DowQua = true, DowQui = true, DowSex = true, DowSab = true };
            Assert.True(t.Insert() > 0);
            return t;
        }

        /// <summary>A door whose rule the new person holds, open all day every day.</summary>
        private static Door NewDoor(bool withRule = true)
        {
            // One key is shared by the local, point, rule and timetable names of a door, so its
            // rows can be matched by name.
            string k = Key();
            var d = new Door();
            // The point takes the profile built with holidays and vacations on; the rule link
            // below takes the one built with them off. The gender test expects entries on a
            // holiday or a vacation day to be refused as out of hours.
            long aberto = Timetable(k, true).refAcessoTimeProfile;
            d.Horario = Timetable(k, false);
            d.Local = new AcessoLocal(Db) { Nome = "L" + k };
            Assert.True(d.Local.Insert() > 0);
            d.Ponto = new AcessoPonto(Db) { Nome = "P" + k, refAcessoLocal = d.Local.ID, refAcessoRegraTimeProfile = aberto };
            Assert.True(d.Ponto.Insert() > 0);
            d.Regra = new AcessoRegra(Db) { Nome = "R" + k };
            Assert.True(d.Regra.Insert() > 0);
            // This link is what ties the rule to the point; without it the person's rule would not
            // reach this door.
            Assert.True(new AcessoRegraProfiles(Db) { refAcessoRegra = d.Regra.ID, refAcessoPonto = d.Ponto.ID, refAcessoRegraTimeProfile = d.Horario.refAcessoTimeProfile }.Insert() > 0);
            // withRule false still builds the whole door but leaves the person without the rule,
            // which the quota, parking and room tests grant in their own way.
            d.Cartao = Pessoa(d, withRule);
            d.Ut = d.Cartao.GetUtilizador();
            return d;
        }

        /// <summary>A new person with a card, holding the door's rule or not.</summary>
        private static Cartao Pessoa(Door d, bool withRule = true)
        {
            var ut = new Utilizador(Db) { Nome = "U" + Key(), Tipo = UtilizadorTipos.aluno, Sexo = Sexos.Masculino };
            Assert.True(ut.InsertRow() > 0);
            // Granting the rule is the only difference between a holder and a non-holder, which is
            // what the first test checks.
            if (withRule)
                Assert.True(new AcessoRegraUtilizador(Db) { refAcessoRegra = d.Regra.ID, refUtilizador = ut.ID }.Insert() > 0);
            // The card number is derived from the user ID so each person gets a distinct one: user
            // 42 gets card 700042.
            var c = new Cartao(Db) { refUtilizador = ut.ID, CardNumber = ut.ID + 700000 };
            Assert.True(c.InsertRow() > 0);
            return c;
        }

        [Fact]
        public void CanAccess_LetsTheRuleHolderIn_RefusesAPersonWithoutRule()
        {
            var d = NewDoor();
            var ok = d.Pass(AccessTypes.Entrada);
            Assert.Equal(AccessResults.Results.Autorizado, ok.Result);
            Assert.True(ok.Permit);

            // A second, separate door whose person lacks the rule, so the refusal comes from the
            // missing rule and not from anything done at the first door.
            Assert.Equal(AccessResults.Results.Negado_SemRegra, NewDoor(false).Pass(AccessTypes.Entrada).Result);
        }

        [Fact]
        public void RegisterAcesso_StoresPassageAndEvent_ThenAntiPassBackRefusesASecondEntry()
        {
            var d = NewDoor();
            // Anti-passback is turned on for both the local and the rule before the first entry,
            // and each change is saved so that Pass, which reloads the point, works from the
            // stored rows.
            d.Local.AntiPassBack = true;
            Assert.True(d.Local.Update());
            d.Regra.AntiPassBack = true;
            Assert.True(d.Regra.Update());
            var res = d.Pass(AccessTypes.Entrada);
            Assert.True(res.Permit);

            // Stores the passage; only after this does the second entry below count as not having
            // left.
            UtilizadorAcesso.RegisterAcesso(d.Cartao, AccessTypes.Entrada, res.Data, res.Data, d.Local.ID, false, res, "", "", 0, d.Ponto, false);

            var ua = new UtilizadorAcessoList(Db);
            ua.SelectRowByUtilizadorLast10(d.Ut.ID);
            Assert.Single(ua);
            // The stored passage records the direction, the rule and the point that let it
            // through, and that it was permitted.
            Assert.Equal((AccessTypes.Entrada, d.Regra.ID, d.Ponto.ID, true), (ua[0].InOut, ua[0].refAcessoRegra, ua[0].refPontoAcesso, ua[0].Permit));
            var ev = new AcessoEventoList(Db);
            ev.SelectAll();
            Assert.Single(ev.FindAll(e => e.refcartao == d.Cartao.ID && e.AcessoTipoAsInt == (int)AccessTypes.Entrada));

            // The person is inside, so a second entry is refused, while an exit is let through.
            Assert.Equal(AccessResults.Results.Negado_Nao_Saiu, d.Pass(AccessTypes.Entrada).Result);
            Assert.True(d.Pass(AccessTypes.Saida).Permit);
        }

        [Fact]
        public void CanAccess_PointGender_HolidaysAndVacationsOfTheRuleTimetable()
        {
            var d = NewDoor();
            // The person was created male, so a male point admits and a female point refuses on
            // gender; the point is reset to unisex so the timetable checks below are not affected
            // by gender.
            d.Ponto.Tipo = AcessoPontoTipos.Masculino;
            Assert.True(d.Ponto.Update());
            Assert.True(d.Pass(AccessTypes.Entrada).Permit);
            d.Ponto.Tipo = AcessoPontoTipos.Feminino;
            Assert.True(d.Ponto.Update());
            Assert.Equal(AccessResults.Results.Negado_GeneroInvalido, d.Pass(AccessTypes.Entrada).Result);
            d.Ponto.Tipo = AcessoPontoTipos.Unissexo;
            Assert.True(d.Ponto.Update());

            var perfil = new FeriasPerfil(Db) { Nome = "F" + Key() };
            Assert.True(perfil.Insert() > 0);
            // The vacation profile applies to the person only after refUtilizador's
            // refFeriasPerfil is saved on the next lines.
            Assert.True(new Ferias(Db) { Nome = "Verão", refFeriasPerfil = perfil.ID, Inicio = new DateTime(2032, 8, 1), Fim = new DateTime(2032, 8, 31) }.Insert() > 0);
            d.Ut.refFeriasPerfil = perfil.ID;
            Assert.True(d.Ut.UpdateRow());
            var feriado = new Feriado(Db) { Nome = "Imaculada", Data = new DateTime(2032, 12, 8) };
            Assert.True(feriado.Insert() > 0);

            // The vacation end is inclusive through its last day, evening included, and the next
            // day is outside it.
            Assert.True(perfil.IsFerias(new DateTime(2032, 8, 31, 18, 0, 0)));
            Assert.False(perfil.IsFerias(new DateTime(2032, 9, 1)));
            Assert.True(Feriado.IsFeriado(new DateTime(2032, 12, 8, 10, 0, 0)));
            // Refused on a vacation day and on the holiday, yet the day after the holiday at the
            // same hour is permitted, which shows the refusal comes from those days and not from
            // the hour.
            Assert.Equal(AccessResults.Results.Negado_Fora_Horario, d.Pass(AccessTypes.Entrada, new DateTime(2032, 8, 10, 9, 0, 0)).Result);
            Assert.Equal(AccessResults.Results.Negado_Fora_Horario, d.Pass(AccessTypes.Entrada, new DateTime(2032, 12, 8, 9, 0, 0)).Result);
            Assert.True(d.Pass(AccessTypes.Entrada, new DateTime(2032, 12, 9, 9, 0, 0)).Permit);
        }

        /// <summary>
        /// Stores a manual entry passage at the given time for a person; the card-less tests use it
        /// both as the passage a sighting is registered against and as a plain passage between
        /// sightings.
        /// </summary>
        private static UtilizadorAcesso Passagem(Utilizador ut, DateTime when)
        {
            var ua = new UtilizadorAcesso(Db) { refUtilizador = ut.ID, Data = when, Hora = when, InOut = AccessTypes.Entrada, Manual = true };
            Assert.True(ua.Insert() > 0);
            return ua;
        }

        [Fact]
        public void OcorrenciaSemCartao_OneCardlessEntryADay()
        {
            var ut = NewDoor().Ut;
            // The first card-less entry of the day is allowed; once it is registered a second one
            // on the same day is refused.
            Assert.True(OcorrenciaSemCartao.CheckValid(ut).IsOk);
            Assert.True(OcorrenciaSemCartao.Registar(ut, Passagem(ut, Sige3AppBase.Now)));
            Assert.False(OcorrenciaSemCartao.CheckValid(ut).IsOk);
        }

        [Fact]
        public void OcorrenciaAlerta_ThreeInARowOrFiveInterleavedBlockCardlessEntry()
        {
            // The dates start twenty days back so the whole pattern, up to ten days long for the
            // interleaved person, lies in the past.
            DateTime dia = Sige3AppBase.Now.Date.AddDays(-20);
            var seguidas = NewDoor().Ut;
            for (int i = 0; i < 3; i++)
                OcorrenciaSemCartao.Registar(seguidas, Passagem(seguidas, dia.AddDays(i)));
            Assert.False(OcorrenciaSemCartao.CheckValid(seguidas).IsOk);

            var interpoladas = NewDoor().Ut;
            // Each round stores a passage at 8:00 on an even day and a card-less entry on the odd
            // day after it. Rounds 0 to 3 still leave the person valid; the fifth card-less entry,
            // in round 4, blocks.
            for (int i = 0; i < 5; i++)
            {
                Passagem(interpoladas, dia.AddDays(2 * i).AddHours(8));
                OcorrenciaSemCartao.Registar(interpoladas, Passagem(interpoladas, dia.AddDays(2 * i + 1)));
                Assert.Equal(i < 4, OcorrenciaSemCartao.CheckValid(interpoladas).IsOk);
            }

            // A sighting, an access with the card, then three sightings in a row: the third blocks.
            var depois = NewDoor().Ut;
            // The first sighting is followed by a passage, so only the three later sightings on
            // consecutive days form the run that blocks.
            OcorrenciaSemCartao.Registar(depois, Passagem(depois, dia));
            Passagem(depois, dia.AddHours(8));
            for (int i = 1; i <= 3; i++)
                OcorrenciaSemCartao.Registar(depois, Passagem(depois, dia.AddDays(i)));
            Assert.False(OcorrenciaSemCartao.CheckValid(depois).IsOk);
        }

        [Fact]
        public void Chamada_CallsThePupilsEscortOnce_UntilTheExitIsRegistered()
        {
            var d = NewDoor();
            // Marks the pupil's school year as needing an escort to leave; without an escort the
            // exit is refused with that reason.
            var ano = d.Ut.UtilizadorAnoLectivo;
            ano.refUtilizador = d.Ut.ID;
            ano.SaidaAcompanhado = true;
            Assert.True(ano.Insert() > 0);
            Assert.Equal(UserAccessResults.Results.Negado_sem_acompanhante, d.Ut.Acessos.CanAccess(Sige3AppBase.Now, AccessTypes.Saida, false, d.Ponto.ID, d.Local).Result);
            var mae = new Utilizador(Db) { Nome = "Mãe " + Key(), Tipo = UtilizadorTipos.funcionario };
            Assert.True(mae.InsertRow() > 0);
            var mae2 = new QuabeLor.Business.Parentescos.Parentesco(Db) { Nome = "Mãe" };
            Assert.True(mae2.Insert() > 0);
            // A call is refused with SemAcompanhado while the mother is not yet registered as an
            // escort of the pupil; the escort link valid for thirty days is added next.
            var semAutorizacao = new Chamada(Db) { refAcompanhado = d.Ut.ID, refAcompanhante = mae.ID, refAcessoPonto = d.Ponto.ID };
            Assert.Equal(0, semAutorizacao.Insert());
            Assert.Equal(Chamada.Errors.SemAcompanhado, semAutorizacao.Error);
            Assert.True(new AcessosAcompanhados(Db) { refParentesco = mae2.ID, refUtilizadorAcompanhado = d.Ut.ID, refUtilizadorAcompanhante = mae.ID, DataValidade = Sige3AppBase.Now.AddDays(30) }.Insert() > 0);

            // The call is made at a porter's workstation (not bound to a local).
            Sige3AppBase.Info.ForceChangeComputer(new QuabeLor.Business.Config.RedeSIGE.Postos.Posto(Db) { Nome = "Portaria" });
            try
            {
                // Chama runs inside try so the forced workstation is reset even when one of its
                // assertions fails, keeping it out of later tests.
                Chama(d, mae);
            }
            finally
            {
                Sige3AppBase.Info.ForceChangeComputer(null);
            }
        }

        private static void Chama(Door d, Utilizador mae)
        {
            // The first call is accepted; a second call for the same pupil and escort is refused
            // as an active call.
            var c = new Chamada(Db) { refAcompanhado = d.Ut.ID, refAcompanhante = mae.ID, refAcessoPonto = d.Ponto.ID, DataChamada = Sige3AppBase.Now };
            Assert.True(c.Insert() > 0, c.ErrorMsg());
            var outra = new Chamada(Db) { refAcompanhado = d.Ut.ID, refAcompanhante = mae.ID, refAcessoPonto = d.Ponto.ID };
            Assert.Equal(0, outra.Insert());
            Assert.Equal(Chamada.Errors.ChamadaAtiva, outra.Error);

            // The pupil is loaded again by ID, and while the call is active the exit is permitted
            // with the calling escort named.
            var saida = Utilizador.GetByID(d.Ut.ID).Acessos.CanAccess(Sige3AppBase.Now, AccessTypes.Saida, false, d.Ponto.ID, d.Local);
            Assert.Equal((UserAccessResults.Results.Autorizado_com_acompanhante, mae.ID), (saida.Result, saida.Acompanhante));
            // After the exit is registered the call reads back as finished, and the earlier
            // refused call can now be inserted.
            c.RegistarSaida(1, 0);
            var lida = Chamada.GetByID(Db, c.ID);
            Assert.Equal(1, lida.Finalizado);
            Assert.True(outra.Insert() > 0, outra.ErrorMsg());
        }

        [Fact]
        public void AcessoTimeUtilizador_TotalQuotaIsSpentByEntries_DailyQuotaCountsTheDaysEntries()
        {
            var d = NewDoor(false);
            DateTime now = Sige3AppBase.Now;
            // A total quota of one entry, valid from yesterday to tomorrow, is the person's only
            // way through, since the door was built without the rule.
            var total = new AcessoTimeUtilizador(Db) { refutilizador = d.Ut.ID, refAcessoRegra = d.Regra.ID, Tipo = TimeUtilizadorTipos.Total, Quantidade = 1, DataInicio = now.AddDays(-1), DataFim = now.AddDays(1) };
            Assert.True(total.Insert() > 0);
            Assert.True(total.IsAcessoValido(now, d.Ut.ID));

            var res = d.Pass(AccessTypes.Entrada);
            Assert.True(res.Permit);
            UtilizadorAcesso.RegisterAcesso(d.Cartao, AccessTypes.Entrada, res.Data, res.Data, d.Local.ID, false, res, "", "", 0, d.Ponto, false);

            // The quota is read back from the database; the one registered entry spent it, so the
            // next entry is refused as having no rule.
            Assert.False(AcessoTimeUtilizador.GetByID(Db, total.ID).IsAcessoValido(now, d.Ut.ID));
            Assert.Equal(AccessResults.Results.Negado_SemRegra, d.Pass(AccessTypes.Entrada).Result);
            // A daily quota of one is not valid on the day of the registered entry but is valid
            // the day after.
            var diario = new AcessoTimeUtilizador(Db) { refutilizador = d.Ut.ID, refAcessoRegra = d.Regra.ID, Tipo = TimeUtilizadorTipos.Diario, Quantidade = 1 };
            Assert.False(diario.IsAcessoValido(res.Data, d.Ut.ID));
            Assert.True(diario.IsAcessoValido(res.Data.AddDays(1), d.Ut.ID));
        }

        [Fact]
        public void RelogioPonto_AttendanceClockIsRefusedWithoutTheModuleLicence()
        {
            var d = NewDoor();
            // Attendance control is switched on while the module licence is absent, which the next
            // assertion confirms.
            Setting("ControlaAssiduidade", "1");
            Assert.False(QuabeLor.Business.Licences.Licenca.CheckModuloAssiduidade());
            var res = d.Pass(AccessTypes.Entrada, null, true);
            Assert.Equal(AccessResults.Results.Autorizado_RelogioPonto, res.Result);
            // The last argument marks the passage as an attendance clock passage. It is stored as
            // an ordinary entry with an invalid validation, and no clock record is made for the
            // person.
            UtilizadorAcesso.RegisterAcesso(d.Cartao, AccessTypes.Entrada, res.Data, res.Data, d.Local.ID, false, res, "", "", 0, d.Ponto, true);
            Assert.Equal(AccessValidation.Invalid, UtilizadorAcesso.GetValidacao(d.Ut.ID, d.Ponto.ID, (int)AccessTypes.Entrada, d.Local.ID, res.Data));
            var ua = new UtilizadorAcessoList(Db);
            ua.SelectRowByUtilizadorLast10(d.Ut.ID);
            Assert.Equal(AccessTypes.Entrada, Assert.Single(ua).InOut);
            var relogio = new QuabeLor.Business.TempoIO.RelogioRegistoList(Db);
            relogio.SelectAll();
            Assert.DoesNotContain(relogio, r => r.refUtilizador == d.Ut.ID);
        }

        [Fact]
        public void RelogioDias_WorkedTimePairsEachValidEntryWithItsExit_AgainstTheExpectedHours()
        {
            var d = NewDoor(false);
            DateTime dia = new DateTime(2024, 3, 5);
            // Pairs valid entries with valid exits: 8:00 to 12:00 is 240 minutes and 13:00 to
            // 16:30 is 210, 450 minutes in all. The 17:00 and 18:00 pair is marked not valid and
            // the 19:00 entry has no exit, so neither adds time.
            foreach (var (h, io, valido) in new[] { (8.0, AccessTypes.Entrada, true), (12.0, AccessTypes.Saida, true), (13.0, AccessTypes.Entrada, true),
                (16.5, AccessTypes.Saida, true), (17.0, AccessTypes.Entrada, false), (18.0, AccessTypes.Saida, false), (19.0, AccessTypes.Entrada, true) })
                Assert.NotNull(QuabeLor.Business.TempoIO.RelogioRegisto.Registar(d.Ut.ID, dia.AddHours(h), d.Ponto.ID, io, valido, ""));

            var dias = new QuabeLor.Business.TempoIO.RelogioDiasList();
            dias.SelectByUtilizadorDatas(d.Ut.ID, dia.AddDays(-1), dia.AddDays(1));
            // One day row holds the 450 minutes. Against 7 expected hours the balance is 07:30
            // minus 07:00, plus 00:30; against 8 it is minus 00:30. The next day has no passages,
            // so 00:00 worked gives minus 08:00.
            Assert.Equal((450, dia), (Assert.Single(dias).tempo, dias[0].data));
            Assert.Equal(QuabeLor.Strings.MioResources.Total_Dia + ": 07:30 " + QuabeLor.Strings.MioResources.Saldo + ": 00:30", dias.GetTempoTrabalho(7, dia));
            Assert.Equal(QuabeLor.Strings.MioResources.Total_Dia + ": 07:30 " + QuabeLor.Strings.MioResources.Saldo + ": -00:30", dias.GetTempoTrabalho(8, dia));
            Assert.Equal(QuabeLor.Strings.MioResources.Total_Dia + ": 00:00 " + QuabeLor.Strings.MioResources.Saldo + ": -08:00", dias.GetTempoTrabalho(8, dia.AddDays(1)));
        }

        [Fact]
        public void UtilizadorGrupoAcessos_AStoredPointSavesAgainAndIsFoundByItsScheduleAndPoint_ASecondRowForTheSamePointIsRefused()
        {
            var d = NewDoor(false);
            var horario = new QuabeLor.Business.TempoIO.HorarioUtilizadoresGrupo(Db);
            Assert.True(horario.Insert() > 0);
            var ponto = new QuabeLor.Business.TempoIO.UtilizadorGrupoAcessos(Db) { refHorarioUtilizadoresGrupo = horario.ID, refPontoAcesso = d.Ponto.ID };
            Assert.True(ponto.Insert() > 0);
            // Saving a row that is already stored must succeed, although it names a point that has
            // a row: its own.
            Assert.True(ponto.Update(), ponto.ErrorMsg());
            Assert.Equal(ponto.ID, QuabeLor.Business.TempoIO.UtilizadorGrupoAcessos.GetByrefPontoAcesso(d.Ponto.ID)?.ID);
            Assert.Equal(ponto.ID, QuabeLor.Business.TempoIO.UtilizadorGrupoAcessos.GetByrefHorarioUtilizadoresGrupo(horario.ID)?.ID);
            var outro = new QuabeLor.Business.TempoIO.UtilizadorGrupoAcessos(Db) { refHorarioUtilizadoresGrupo = horario.ID, refPontoAcesso = d.Ponto.ID };
            // A second row for the same point is refused even with the same schedule.
            Assert.Equal(0, outro.Insert());
            Assert.Equal(QuabeLor.Business.TempoIO.UtilizadorGrupoAcessos.Errors.PontoAcessoExiste, outro.Error);
        }

        [Fact]
        public void ListClone_RemovingFromACloneLeavesTheOriginal()
        {
            // Each list is filled with two items and checked together with its own Clone method.
            var acessos = new QuabeLor.Business.TempoIO.AcessosUtilizadorList(Db) { new QuabeLor.Business.TempoIO.AcessosUtilizador(Db), new QuabeLor.Business.TempoIO.AcessosUtilizador(Db) };
            CloneLeavesTheOriginal(acessos, acessos.Clone);
            var estadias = new AcessoParqueList(Db) { new AcessoParque(Db), new AcessoParque(Db) };
            CloneLeavesTheOriginal(estadias, estadias.Clone);
            var terminais = new TerminalRegistoList(Db) { new TerminalRegisto(Db), new TerminalRegisto(Db) };
            CloneLeavesTheOriginal(terminais, terminais.Clone);
            var salas = new QuabeLor.Business.Utilizadores.Horarios.HorarioSalaList(Db) { new QuabeLor.Business.Utilizadores.Horarios.HorarioSala(Db), new QuabeLor.Business.Utilizadores.Horarios.HorarioSala(Db) };
            CloneLeavesTheOriginal(salas, salas.Clone);
            var turmas = new QuabeLor.Business.Turmas.TurmaList(Db) { new QuabeLor.Business.Turmas.Turma(Db), new QuabeLor.Business.Turmas.Turma(Db) };
            CloneLeavesTheOriginal(turmas, turmas.Clone);
        }

        [Fact]
        public void Ocorrencia_NumberIsTheSchoolYearsHighestPlusOne()
        {
            // ano comes from the base class's Numero helper; no incident exists for it yet, so the
            // next number is 1.
            long ano = Numero();
            Assert.Equal(1, Ocorrencia.GetNewNumeroByAnoLectivo(ano));
            var d = NewDoor(false);
            // Numbers 1 and 7 are stored. The next one is 8, the highest plus one and not the
            // count plus one, which would be 3; another school year still starts at 1.
            foreach (long n in new long[] { 1, 7 })
            {
                var o = new Ocorrencia(Db) { Numero = n, refAnolectivo = ano, refutilizadorParticipante = d.Ut.ID, DataRegisto = Sige3AppBase.Now };
                o.Arguido.refUtilizador = d.Ut.ID;
                Assert.True(o.Insert() > 0, o.ErrorMsg());
            }
            Assert.Equal(8, Ocorrencia.GetNewNumeroByAnoLectivo(ano));
            Assert.Equal(1, Ocorrencia.GetNewNumeroByAnoLectivo(ano + 1));
        }

        [Fact]
        public void CanAccessSalas_LetsTheRoomRuleHolderIn_RefusesAnExpiredCard()
        {
            var d = NewDoor(false);
            var sala = new QuabeLor.Business.Salas.Sala(Db) { Nome = "Sala " + Key(), Sala = "S1" };
            Assert.True(sala.InsertRow() > 0);
            // The room is tied to the rule through a profile with a room instead of a point, and
            // the person is then given the rule.
            Assert.True(new AcessoRegraProfiles(Db) { refAcessoRegra = d.Regra.ID, refSala = sala.ID, refAcessoRegraTimeProfile = d.Horario.refAcessoTimeProfile }.Insert() > 0);
            Assert.True(new AcessoRegraUtilizador(Db) { refAcessoRegra = d.Regra.ID, refUtilizador = d.Ut.ID }.Insert() > 0);

            var res = CanAccessSalas.CanAccess(d.Cartao, Sige3AppBase.Now, AccessTypes.Entrada, sala.ID, false);
            Assert.Equal((true, d.Regra.ID), (res.Permit, res.RegraID));
            // The expiry date is changed only in memory; the room check reads this card object
            // directly, so no update is needed for it to be refused.
            d.Cartao.DataValidade = Sige3AppBase.Now.AddDays(-1);
            res = CanAccessSalas.CanAccess(d.Cartao, Sige3AppBase.Now, AccessTypes.Entrada, sala.ID, false);
            Assert.False(res.Permit);
            // The expected reason is taken from a result built with the expired-card code, so the
            // test does not depend on the wording of the reason text.
            Assert.Equal(new AccessSalasResults(AccessSalasResults.Results.Negado_por_cartao_expirado, res.Data, null, AccessTypes.Entrada, sala.ID, "", 0).Motivo, res.Motivo);
        }

        [Fact]
        public void CanAccess_CapacityOfTheLocal_RedLightWhenTheEntryFillsIt_DeniedWhenFull()
        {
            var d = NewDoor();
            d.Local.ControlaLotacao = true;
            // With room for two, the first entry leaves the red light off and the second, which
            // fills the local, turns it on; both are registered so the count reaches two and the
            // third person is refused.
            d.Local.Lotacao = 2;
            Assert.True(d.Local.Update());
            Cartao b = Pessoa(d), c = Pessoa(d);
            foreach (var who in new[] { d.Cartao, b })
            {
                var res = d.Pass(AccessTypes.Entrada, null, false, who);
                Assert.Equal(AccessResults.Results.Autorizado, res.Result);
                Assert.Equal(who == b ? SemaforoTipos.LigaVermelho : SemaforoTipos.DesligaVermelho, res.SemaforoTipos);
                UtilizadorAcesso.RegisterAcesso(who, AccessTypes.Entrada, res.Data, res.Data, d.Local.ID, false, res, "", "", 0, d.Ponto, false);
            }
            Assert.Equal(AccessResults.Results.Negado_lotacao_excedida, d.Pass(AccessTypes.Entrada, null, false, c).Result);

            // A reader tied to the door's point reports the local's occupancy, red while it is
            // full.
            var leitor = new QuabeLor.Business.MxReaders.MxReader(Db) { Nome = "MX" + Key(), IP = Ip() };
            Assert.True(leitor.Insert() > 0, leitor.ErrorMsg());
            Assert.True(new AcessoTerminal(Db) { refMxReader = leitor.ID, refAcessoPonto = d.Ponto.ID }.Insert() > 0);
            Assert.Equal(SemaforoTipos.LigaVermelho, leitor.CheckOcupacao());

            var saida = d.Pass(AccessTypes.Saida);
            // One exit frees a place, so the third person is let in. That entry is not registered,
            // so occupancy stays at one of two and the reader, reloaded by ID, turns the red light
            // off.
            UtilizadorAcesso.RegisterAcesso(d.Cartao, AccessTypes.Saida, saida.Data, saida.Data, d.Local.ID, false, saida, "", "", 0, d.Ponto, false);
            Assert.True(d.Pass(AccessTypes.Entrada, null, false, c).Permit);
            Assert.Equal(SemaforoTipos.DesligaVermelho, QuabeLor.Business.MxReaders.MxReader.GetByID(Db, leitor.ID).CheckOcupacao());
        }

        [Fact]
        public void MxReaderUPD_OneSyncRowAReader_SendsTheUsersCardsAndRulesChangedSinceTheLastSync()
        {
            var d = NewDoor();
            var leitor = new QuabeLor.Business.MxReaders.MxReader(Db) { Nome = "MX" + Key(), IP = Ip() };
            Assert.True(leitor.Insert() > 0, leitor.ErrorMsg());
            Assert.True(new AcessoTerminal(Db) { refMxReader = leitor.ID, refAcessoPonto = d.Ponto.ID }.Insert() > 0);
            // Asking twice for the reader's sync row gives the same row, so a reader has a single
            // one.
            var upd = QuabeLor.Business.MxReaders.MxReaderUPD.GetByReader(leitor);
            Assert.Equal(upd.ID, QuabeLor.Business.MxReaders.MxReaderUPD.GetByReader(leitor).ID);
            var semCartao = new Utilizador(Db) { Nome = "U" + Key(), Tipo = UtilizadorTipos.aluno };
            Assert.True(semCartao.InsertRow() > 0);
            Cartao outro = Pessoa(d);

            // Before any sync time is set, the person with a card and the rule is sent, the person
            // with no card is not, and the door's rule is among the schedules.
            var todos = QuabeLor.Business.MxReaders.MxReaderUPD.CheckUsersTerminal(leitor.ID, upd, Sige3AppBase.Now);
            Assert.Contains(todos, u => u.ID == d.Ut.ID);
            Assert.DoesNotContain(todos, u => u.ID == semCartao.ID);
            Assert.Contains(QuabeLor.Business.MxReaders.MxReaderUPD.CheckScheduleTerminal(leitor.ID, upd, Sige3AppBase.Now), r => r.ID == d.Regra.ID);

            // The sync time is set and saved, then the short pause puts the changes below at a
            // later time than that mark.
            upd.UtilizadorUPD = Sige3AppBase.Now;
            Assert.True(upd.Update());
            System.Threading.Thread.Sleep(20);
            Assert.True(d.Ut.UpdateRow());
            Assert.True(new AcessoRegraUtilizador(Db) { refAcessoRegra = d.Regra.ID, refUtilizador = semCartao.ID }.Insert() > 0);
            var novos = QuabeLor.Business.MxReaders.MxReaderUPD.CheckUsersTerminal(leitor.ID, QuabeLor.Business.MxReaders.MxReaderUPD.GetByReader(leitor), Sige3AppBase.Now);
            // Only people changed after the mark are sent: the updated person and the one just
            // given the rule, even without a card. The other card holder, untouched since, is left
            // out.
            Assert.Equal(new[] { d.Ut.ID, semCartao.ID }, novos.Select(u => u.ID).OrderBy(i => i));
            Assert.DoesNotContain(novos, u => u.ID == outro.refUtilizador);
        }

        [Fact]
        public void BarcodeAcessos_TheReadCodeIsLoggedAndDropped_TheAccessCodeLayoutIsNotKnown()
        {
            var d = NewDoor();
            // The callback fails the test if it is ever called, so any code that leads to an
            // access makes the test fail.
            var leitor = global::BusinessLayer.BarcodeAcessos.Start(r => Assert.Fail("no code lets anyone in"));
            string consumo = null;
            leitor.OnQRCodeRead += s => consumo = s;
            // Two code shapes: user ID with a key, and card number with a time stamp and a key.
            // Neither is accepted as a read.
            var codes = new[] { d.Ut.ID + ";" + Key(), d.Cartao.CardNumber + ";" + Sige3AppBase.Now.ToString("yyyyMMddHHmmss") + Key() };
            foreach (var code in codes)
                leitor.NewBarcode(code);
            Assert.Null(consumo);
            // The log name is the application name and today's date in yyyyMMdd form, and each
            // code must appear in it with the format error.
            string log = System.IO.File.ReadAllText(System.IO.Path.Combine(QuabeLor.Applications.MioApplicationBase.LogFolder, Sige3AppBase.Instance.Name + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log"));
            Assert.All(codes, code => Assert.Contains("BarCode_OnBarCodeRead:System.FormatException: QR code not readable: " + code, log));
        }

        [Fact]
        public void CanAccess_TemporaryStay_ExitAfterTheAllowedMinutesIsRefused()
        {
            var d = NewDoor();
            d.Regra.Temporario = true;
            // A temporary stay of 30 minutes with blocking on: one person entered 120 minutes
            // back, over the limit, and the other 10 minutes back, within it.
            d.Regra.Tempo = 30;
            d.Regra.BloqueiaTemporario = true;
            Assert.True(d.Regra.Update());
            Cartao depressa = Pessoa(d);
            DateTime now = Sige3AppBase.Now;
            foreach (var (who, minutos) in new[] { (d.Cartao, 120), (depressa, 10) })
            {
                var res = d.Pass(AccessTypes.Entrada, now.AddMinutes(-minutos), false, who);
                Assert.Equal(AccessResults.Results.Autorizado_temporario, res.Result);
                UtilizadorAcesso.RegisterAcesso(who, AccessTypes.Entrada, res.Data, res.Data, d.Local.ID, false, res, "", "", 0, d.Ponto, false);
            }
            // The late person's exit is refused for exceeding the time, while the quick one leaves
            // as a temporary stay.
            Assert.Equal(AccessResults.Results.Negado_Excedeu_tempo, d.Pass(AccessTypes.Saida).Result);
            Assert.Equal(AccessResults.Results.Autorizado_temporario, d.Pass(AccessTypes.Saida, null, false, depressa).Result);
        }

        [Fact]
        public void Parque_PostPaidEntryOpensAStay_UnpaidExitIsRefused_PaidStayLetsOut()
        {
            var d = NewDoor(false);
            // The rule is granted as post-paid parking, and parking is switched on before the
            // entry, so the registered entry opens an unpaid stay tied to the rule with no
            // document line yet.
            Assert.True(new AcessoRegraUtilizador(Db) { refAcessoRegra = d.Regra.ID, refUtilizador = d.Ut.ID, tipoproduto = QuabeLor.Types.Enums.ParqueProdutoTipos.PosPago }.Insert() > 0);
            var estadias = new AcessoParqueList(Db);
            Setting("UsaParque", "1");
            var entra = d.Pass(AccessTypes.Entrada);
            Assert.True(entra.Permit);
            UtilizadorAcesso.RegisterAcesso(d.Cartao, AccessTypes.Entrada, entra.Data, entra.Data, d.Local.ID, false, entra, "", "", 0, d.Ponto, false);
            estadias.SelectRowByUtilizadorNotPagas(d.Ut.ID);
            Assert.Equal((d.Regra.ID, 0L), (Assert.Single(estadias).refAcessoRegra, estadias[0].refDocumentoLinha));

            // Without payment the exit is refused.
            Assert.Equal(AccessResults.Results.NegadoParqueSemPosPagamento, d.Pass(AccessTypes.Saida).Result);
            // Paid at the till, the stay lets its holder out within the exit tolerance.
            Setting("ToleranciaSaidaParque", "15");
            var linha = new QuabeLor.Business.Documentos.DocumentoLinha(Db) { Descricao = "Parque" };
            Assert.True(linha.InsertRow() > 0);
            // The payment is stored on the stay held in estadias from the select above, linked to
            // a new document line; then the exit is permitted and a fresh select finds no unpaid
            // stay.
            Assert.True(estadias.InsertPagamento(linha, Sige3AppBase.Now).IsOk());
            Assert.True(d.Pass(AccessTypes.Saida).Permit);
            estadias = new AcessoParqueList(Db);
            estadias.SelectRowByUtilizadorNotPagas(d.Ut.ID);
            Assert.Empty(estadias);
        }

        [Fact]
        public void Parque_ADayPassIsGivenOnceForItsDates_TheDayOfEntryIsCounted()
        {
            var d = NewDoor(false);
            var produto = NewProduto(5, p => p.Tipo = QuabeLor.Business.Produtos.ProdutoTipos.Parque);
            DateTime hoje = Sige3AppBase.Now.Date;
            // A ten-day pass valid from today through today plus nine, built twice so a second
            // identical grant can be tried; it is refused as a rule that already exists.
            Func<AcessoRegraUtilizador> passe = () => new AcessoRegraUtilizador(Db) { refAcessoRegra = d.Regra.ID, refUtilizador = d.Ut.ID, refProduto = produto.ID,
                tipoproduto = ParqueProdutoTipos.AcessoDias, DiasTotal = 10, UtilizaValidade = true, ValidadeFimActiva = true, ValidadeInicio = hoje, ValidadeFim = hoje.AddDays(9) };
            var dias = passe();
            Assert.True(dias.Insert() > 0, dias.ErrorMsg());
            var outro = passe();
            Assert.Equal(0, outro.Insert());
            Assert.Equal(AcessoRegraUtilizador.Errors.RegraExiste, outro.Error);

            Setting("UsaParque", "1");
            var entra = d.Pass(AccessTypes.Entrada);
            Assert.True(entra.Permit);
            // Registering one entry spends one day of the pass, and the day count is read back
            // from the stored row.
            UtilizadorAcesso.RegisterAcesso(d.Cartao, AccessTypes.Entrada, entra.Data, entra.Data, d.Local.ID, false, entra, "", "", 0, d.Ponto, false);
            Assert.Equal(1, AcessoRegraUtilizador.GetByID(Db, dias.ID).DiasUsados);
        }

        [Fact]
        public void CanAccess_AntiPassBackOverTheHierarchy_NoExitWhileInsideAChild()
        {
            var d = NewDoor();
            d.Regra.AntiPassBack = true;
            Assert.True(d.Regra.Update());
            d.Local.AntiPassBack = true;
            Assert.True(d.Local.Update());
            // A child local under the door's local, with its own point tied to the rule, so the
            // person can move from the parent into the child.
            var filho = new AcessoLocal(Db) { Nome = "C" + Key(), refParentLocalID = d.Local.ID, AntiPassBack = true };
            Assert.True(filho.Insert() > 0);
            var porta = new AcessoPonto(Db) { Nome = "PC" + Key(), refAcessoLocal = filho.ID, refAcessoRegraTimeProfile = d.Ponto.refAcessoRegraTimeProfile };
            Assert.True(porta.Insert() > 0);
            Assert.True(new AcessoRegraProfiles(Db) { refAcessoRegra = d.Regra.ID, refAcessoPonto = porta.ID, refAcessoRegraTimeProfile = d.Horario.refAcessoTimeProfile }.Insert() > 0);

            var res = d.Pass(AccessTypes.Entrada);
            UtilizadorAcesso.RegisterAcesso(d.Cartao, AccessTypes.Entrada, res.Data, res.Data, d.Local.ID, false, res, "", "", 0, d.Ponto, false);
            // A Door with only point and card set is enough for Pass. The child entry is allowed
            // and is registered against the child local and its point.
            var dentro = new Door { Ponto = porta, Cartao = d.Cartao }.Pass(AccessTypes.Entrada);
            Assert.Equal(AccessResults.Results.Autorizado, dentro.Result);
            UtilizadorAcesso.RegisterAcesso(d.Cartao, AccessTypes.Entrada, dentro.Data, dentro.Data, filho.ID, false, dentro, "", "", 0, porta, false);

            // While the person is recorded inside the child, leaving through the parent's point is
            // refused as an invalid movement.
            Assert.Equal(AccessResults.Results.Negado_Movimento_Invalido, d.Pass(AccessTypes.Saida).Result);
        }
    }
}
