/*
 * Checks school-year, class, timetable, activity, pre-enrolment, grading-period, payroll-line and
 * portal-notice rules against the database shared through the JobTest base. Most tests make names
 * unique with the current tick count or Tag, create their own rows and filter reads by those names
 * or IDs. New years are placed after every stored year through NovoAno, so overlap checks meet
 * only the years the test adds. State that other tests also read, such as the active year, the
 * establishments and the last import date, is put back in finally blocks or through Undo
 * callbacks.
 */
using System.Collections.Generic;
using QuabeLor.Business.ActividadeNivels;
using QuabeLor.Business.Actividades;
using QuabeLor.Business.ActividadeTurmas;
using QuabeLor.Business.Disciplinas;
using QuabeLor.Business;
using QuabeLor.Business.Entidades;
using QuabeLor.Business.ImportacaoHorarioAssociacaoTurmas;
using QuabeLor.Business.InscricaoPendentes;
using QuabeLor.Business.PortalInformacao;
using QuabeLor.Business.RegimeEnsinos;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Business.PreInscricoes;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Relatorios.Querys;
using QuabeLor.Business.RHV;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.UtilizadorIncricaoActividades;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.Utilizadores.Horarios;
using QuabeLor.Data.Reports;
using QuabeLor.Relatorios.FilterForm;
using QuabeLor.SIGE3.Gestor.PreInscricoes2;

namespace QuabeLor.Tests
{
    /// <summary>
    /// School, reports and enrolment: school years, classes and timetables, activities,
    /// pre-enrolment, the payroll-deduction line and the report runtime.
    /// </summary>
    [Collection("App")]
    public class SchoolJobTests : JobTest
    {
        /// <summary>A new database registers its default (active, current) year at the first read, which still gives 0.</summary>
        private static long AnoActivo()
        {
            return Sige3AppBase.AnoLectivoID == 0 ? Sige3AppBase.AnoLectivoID : Sige3AppBase.AnoLectivoID;
        }

        /// <summary>A year after every school year there is: a new one there overlaps none.</summary>
        private static int NovoAno()
        {
            // Takes the latest end year of all stored years, or 2100 when there are none, plus
            // one. If the latest year ends in year Y, the new one starts in Y + 1 and overlaps
            // nothing.
            return AnoLectivoList.SelectAll(Db).Select(a => a.Fim.Year).DefaultIfEmpty(2100).Max() + 1;
        }

        private static AnoLectivo NewAno(int ano, DateTime inicio, DateTime fim)
        {
            // The renewal and enrolment windows all start and end on the year's first day, so they
            // are empty.
            return new AnoLectivo(Db) { Nome = ano + "/" + (ano + 1), Ano = ano, Inicio = inicio, Fim = fim, RenovacaoActividadeInicio = inicio, RenovacaoActividadeFim = inicio, IncricaoActividadeInicio = inicio, IncricaoActividadeFim = inicio };
        }

        [Fact]
        public void AnoLectivo_NoOverlapNextYearAndNoRemovalWithPupils()
        {
            // Read first so the default year exists before the new years are compared with it.
            AnoActivo();
            int y = NovoAno();
            var a = NewAno(y, new DateTime(y, 9, 1), new DateTime(y + 1, 7, 31));
            // September to July of the next calendar year.
            Assert.True(a.Insert() > 0, a.ErrorMsg());
            // Touching ends overlap.
            var b = NewAno(y + 1000, new DateTime(y + 1, 7, 31), new DateTime(y + 1, 8, 30));
            // Insert returns 0 on refusal, and Error gives the reason.
            Assert.Equal(0, b.Insert());
            Assert.Equal(AnoLectivo.Errors.ExisteSubreposicao, b.Error);
            var c = NewAno(y + 1, new DateTime(y + 1, 9, 1), new DateTime(y + 2, 7, 31));
            Assert.True(c.Insert() > 0, c.ErrorMsg());
            // The year starting the September after a's end is its next year.
            Assert.Equal(c.ID, a.GetNextAnoLectivoID());

            var t = new Turma(Db) { Nome = "A" + y, refAnoLectivo = a.ID };
            t.InsertRow();
            var ut = new Utilizador(Db) { Nome = "Rui " + y, Tipo = UtilizadorTipos.aluno };
            ut.InsertRow();
            new TurmaUtilizador(Db) { refTurma = t.ID, refUtilizador = ut.ID }.Insert();
            // A class of year a with one pupil blocks deleting a. Year c has no classes and is
            // deleted.
            Assert.False(a.Delete());
            Assert.Equal(AnoLectivo.Errors.UtilizadoresError, a.Error);
            Assert.True(c.Delete());
        }

        [Fact]
        public void AnoLectivo_ActivatingAYearLeavesItTheOnlyActiveOne()
        {
            // The current active year is kept so the finally block can restore it.
            long antes = AnoActivo();
            int y = NovoAno();
            var novo = NewAno(y, new DateTime(y, 9, 1), new DateTime(y + 1, 7, 31));
            novo.Activo = true;
            try
            {
                Assert.True(novo.Insert() > 0, novo.ErrorMsg());
                Assert.Equal(novo.ID, AnoLectivo.GetActivo().ID);
                // Inserting an active year turns the previous one off.
                Assert.False(AnoLectivo.GetByID(Db, antes).Activo);
                // The active year cannot be deleted, and the reason is ActivoError.
                Assert.False(novo.Delete());
                Assert.Equal(AnoLectivo.Errors.ActivoError, novo.Error);
            }
            finally
            {
                // Reactivating the previous year turns the new one off, which lets it be deleted
                // at the end.
                var anterior = AnoLectivo.GetByID(Db, antes);
                anterior.Activo = true;
                Assert.True(anterior.Update(), anterior.ErrorMsg());
            }
            Assert.Equal(antes, AnoLectivo.GetActivo().ID);
            Assert.True(AnoLectivo.GetByID(Db, novo.ID).Delete());
        }

        [Fact]
        public void ImportacaoHorarioAssociacaoTurma_MapsOutsideClassesUntilDeleted()
        {
            string k = DateTime.UtcNow.Ticks.ToString();
            // Both classes are inserted with no school year set.
            var turmas = new[] { "7A", "7B" }.Select(n => { var t = new Turma(Db) { Nome = n + k }; t.InsertRow(); return t; }).ToArray();
            foreach (var t in turmas)
                Assert.True(new ImportacaoHorarioAssociacaoTurma(Db) { TurmaExterna = "X" + t.Nome, DescricaoTurmaExterna = "Turma " + t.Nome, TurmaSige = t.ID }.Insert() > 0);
            // Only rows with this run's suffix are kept, in the order they were inserted.
            var minhas = ImportacaoHorarioAssociacaoTurmaList.GetAll().Where(a => a.TurmaExterna.EndsWith(k)).ToList();
            Assert.Equal(turmas.Select(t => t.ID), minhas.Select(a => a.TurmaSige));
            Assert.All(minhas, a => Assert.True(a.Delete()));
            Assert.DoesNotContain(ImportacaoHorarioAssociacaoTurmaList.GetAll(), a => a.TurmaExterna.EndsWith(k));
        }

        [Fact]
        public void Turma_GetOrCreateByExternalID_TimetableOverlaps()
        {
            AnoActivo();
            string ext = "T" + DateTime.UtcNow.Ticks;
            // GetOrCreate creates a class for an unknown external ID. The second call with the
            // same ID returns that class.
            var t = Turma.GetOrCreate(Db, ext);
            Assert.True(t.ID > 0);
            t.ExternalID = ext;
            t.Nome = "B";
            t.Ano = Ano.GetFromNome("7");
            t.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            Assert.True(t.Update(), t.ErrorMsg());
            Assert.Equal(t.ID, Turma.GetOrCreate(Db, ext).ID);

            var d = new Disciplina(Db) { Nome = "Hist" + ext };
            d.Insert();
            new Horario(Db) { refTurma = t.ID, refDisciplina = d.ID, DiaDaSemana = DiasSemana.Segunda, Inicio = new DateTime(1800, 1, 1, 9, 0, 0), Fim = new DateTime(1800, 1, 1, 10, 0, 0) }.Insert();
            var h = HorarioList.GetByTurma(t);
            Assert.Single(h);
            // 10:00–11:00 starts exactly where 9:00–10:00 ends and does not overlap. Partial
            // overlap and full containment both count.
            Assert.False(h.Overlaps(new DateTime(1800, 1, 1, 10, 0, 0), new DateTime(1800, 1, 1, 11, 0, 0)));
            Assert.True(h.Overlaps(new DateTime(1800, 1, 1, 9, 30, 0), new DateTime(1800, 1, 1, 10, 30, 0)));
            Assert.True(h.Overlaps(new DateTime(1800, 1, 1, 8, 0, 0), new DateTime(1800, 1, 1, 12, 0, 0)));
        }
    
        [Fact]
        public void ActividadeTurma_EstaCheiaCountsOnlyLiveEnrolmentsOfThatYear()
        {
            long ano = AnoActivo();
            string k = DateTime.UtcNow.Ticks.ToString();
            var a = new Actividade(Db) { Nome = "Natação " + k };
            a.Insert();
            var n = new ActividadeNivel(Db) { Nome = "Iniciação", refActividade = a.ID };
            n.Insert();
            var p = new Produto(Db) { Descricao = "Mensalidade " + k };
            p.InsertRow();
            // Two places.
            var t = new ActividadeTurma(Db) { Nome = "N1", refNivel = n.ID, refProduto = p.ID, NumeroVagas = 2 };
            Assert.True(t.Insert() > 0, t.ErrorMsg());
            // Every enrolment uses user 1. Only the enrolled flag, the cancelled flag and the year
            // vary.
            Action<bool, bool, long> inscrever = (inscrito, cancelada, anoLectivo) =>
                new UtilizadorInscricaoActividade(Db) { refActividadeTurma = t.ID, refActividade = a.ID, refAnoLectivo = anoLectivo, Inscrito = inscrito, Cancelada = cancelada, refUtilizador = 1 }.Insert();
            // Only the first one counts: the second is not enrolled, the third is cancelled and
            // the fourth belongs to another year.
            inscrever(true, false, ano);
            inscrever(false, false, ano);
            inscrever(true, true, ano);
            inscrever(true, false, ano + 1000);
            var al = AnoLectivo.GetByID(Db, ano);
            // 1 live enrolment of 2 places is not full. A second live one fills it.
            Assert.False(t.EstaCheia(al));
            inscrever(true, false, ano);
            Assert.True(t.EstaCheia(al));
        }
    
        [Fact]
        public void PIUtilizador_NewNumeroPerYear_CopiarParaMakesAPupil()
        {
            long ano = AnoActivo();
            string k = DateTime.UtcNow.Ticks.ToString();
            // NewNumero gives the next order number for the year.
            var pi = new PIUtilizador(Db) { Nome = "Eva " + k, Rua = "Rua A", BI = k, DataNascimento = new DateTime(2018, 2, 3), refAnoLectivo = ano, refAnoEscolaridade = Ano.GetFromNome("1").ID, NumeroOrdem = PIUtilizador.NewNumero(ano) };
            Assert.True(pi.Insert() > 0, pi.ErrorMsg());
            Assert.Equal(pi.NumeroOrdem + 1, PIUtilizador.NewNumero(ano));

            if (UtilizadorGrupo.GetGrupoByTipo(Db, UtilizadorGrupoTipos.Aluno) == null)
                new UtilizadorGrupo(Db) { Nome = "Alunos", Tipo = UtilizadorGrupoTipos.Aluno, refEscalao = 1 }.InsertRow();
            var ut = new Utilizador(Db) { Nome = "x", Processo = 7 };
            pi.CopiarPara(ut);
            // The name and BI are copied, the street becomes Morada, and the Processo set before
            // (7) is reset to 0.
            Assert.Equal(("Eva " + k, k, "Rua A", 0L), (ut.Nome, ut.BI, ut.Morada, ut.Processo));
            Assert.Contains(ut.Grupos, g => g.Tipo == UtilizadorGrupoTipos.Aluno);
        }
    
        [Fact]
        public void NotasPeriodo_GetOrCreateByNumero_ModularHasOnePeriodAModuleWithAnUnpublishedPublication()
        {
            // In the modular regime each number gets its own period. Asking for the same number
            // again returns the same period.
            var p1 = NotasPeriodoList.GetOrCreateByNumero(TipoRegimes.Modular, "1");
            var p2 = NotasPeriodoList.GetOrCreateByNumero(TipoRegimes.Modular, "2");
            Assert.True(p1.ID > 0 && p2.ID > 0);
            Assert.NotEqual(p1.ID, p2.ID);
            Assert.Equal(p1.ID, NotasPeriodoList.GetOrCreateByNumero(TipoRegimes.Modular, "1").ID);
            var pubs = new NotasPublicacaoList(Db);
            pubs.SelectAll();
            // Each new period gets exactly one publication, created inactive.
            Assert.False(Assert.Single(pubs, x => x.reflNotasPeriodo == p1.ID).Activo);
            Assert.False(Assert.Single(pubs, x => x.reflNotasPeriodo == p2.ID).Activo);

            // A period made by name has its unpublished publication too.
            var p3 = NotasPeriodoList.GetOrCreateByNome(TipoRegimes.Modular, "Exame " + Tag());
            pubs.SelectAll();
            Assert.False(Assert.Single(pubs, x => x.reflNotasPeriodo == p3.ID).Activo);
        }

        [Fact]
        public void PIVagas_OneRowPerYearAndGradeWithPlaces()
        {
            // The grade comes from a new name every run, so no places exist yet for it in the
            // active year.
            long ano = AnoActivo(), grade = Ano.GetFromNome("G" + DateTime.UtcNow.Ticks).ID;
            Assert.True(new PIVagas(Db) { refAnoLectivo = ano, refAno = grade, Vagas = 20 }.Insert() > 0);
            var again = new PIVagas(Db) { refAnoLectivo = ano, refAno = grade, Vagas = 5 };
            // A second row for the same year and grade is refused with AnoLectivoEscolarError.
            Assert.Equal(0, again.Insert());
            Assert.Equal(PIVagas.Errors.AnoLectivoEscolarError, again.Error);
            var none = new PIVagas(Db) { refAnoLectivo = ano + 1000, refAno = grade, Vagas = 0 };
            // Zero places are refused with VagasNull, even in a year with no rows.
            Assert.Equal(0, none.Insert());
            Assert.Equal(PIVagas.Errors.VagasNull, none.Error);
        }

        [Fact]
        public void RHVLinha_FixedWidthLineRoundTrip()
        {
            var l = new RHVLinha { CodigoInstuituicao = "0123", NumeroMecanografico = "4567", TipoRegisto = (RHVTipoRegisto)'A', CodigoTipoAbono = "001", CodigoEntidadeDesconto = "ENT1", Data = new DateTime(2024, 3, 1), Valor = 12.34m, CentroCusto = "CC9", NumeroProcesso = "778", CodigoEscala = "E1", DataFim = new DateTime(2024, 3, 31), UnidadesProducao = 1.5m, AnoPrc = 2023, MesPrc = 7, DiasCRSSCGA = 30 };
            string s = l.ToString();

            // The line is 116 characters long. For example, 12.34 is written as 1234 right-aligned
            // in 10, 1.5 units as 00150, month 7 as 7 left-aligned in 2, and the two dates in
            // opposite field orders.
            Assert.Equal(116, s.Length);
            Assert.Equal(("0123", "4567        ", "A", "2024-03-01", "      1234", "       000", "       CC9", "E1    ", "31-03-2024", "00150", "2023", "7 ", "    30"),
                (s.Substring(0, 4), s.Substring(4, 12), s.Substring(16, 1), s.Substring(31, 10), s.Substring(41, 10), s.Substring(51, 10), s.Substring(61, 10), s.Substring(83, 6), s.Substring(89, 10), s.Substring(99, 5), s.Substring(104, 4), s.Substring(108, 2), s.Substring(110)));
            // TryParse reads the line back, and the listed fields match the originals.
            var r = RHVLinha.TryParse(s);
            Assert.Equal((l.CodigoInstuituicao, l.TipoRegisto, l.CodigoEntidadeDesconto, l.Data, l.Valor, l.CentroCusto, l.NumeroProcesso, l.CodigoEscala, l.DataFim, l.UnidadesProducao, l.AnoPrc, l.MesPrc, l.DiasCRSSCGA),
                (r.CodigoInstuituicao, r.TipoRegisto, r.CodigoEntidadeDesconto, r.Data, r.Valor, r.CentroCusto, r.NumeroProcesso, r.CodigoEscala, r.DataFim, r.UnidadesProducao, r.AnoPrc, r.MesPrc, r.DiasCRSSCGA));
            // A line cut short inside a field reads what is there; the fields past its end stay empty.
            var c = RHVLinha.TryParse(s.Substring(0, 19));
            // Cut at 19 characters, the line keeps the first two characters of the allowance code,
            // 00 of 001. The later fields stay empty, 0 or DateTime.MinValue.
            Assert.Equal(("00", "", 0, DateTime.MinValue), (c.CodigoTipoAbono, c.SubCodigoTipoAbono, c.AnoPrc, c.Data));
        }

        [Fact]
        public void Turma_SubjectsAndPupils_NoRemovalWhileItHasPupils()
        {
            AnoActivo();
            string k = DateTime.UtcNow.Ticks.ToString();
            // The subjects are attached before the class is inserted, and they are saved with it.
            var t = new Turma(Db) { Nome = "C" + k, Ano = Ano.GetFromNome("6") };
            foreach (var nome in new[] { "Mat", "Port" })
            {
                var d = new Disciplina(Db) { Nome = nome + k };
                d.Insert();
                t.AddDisciplina(d);
            }
            Assert.True(t.Insert() > 0, t.ErrorMsg());
            var ut = new Utilizador(Db) { Nome = "Ana " + k, Tipo = UtilizadorTipos.aluno };
            ut.InsertRow();
            var tu = new TurmaUtilizador(Db) { refTurma = t.ID, refUtilizador = ut.ID };
            tu.Insert();

            var lida = Turma.GetByID(Db, t.ID);
            // The subjects come back in the order they were added, and the one pupil is listed.
            Assert.Equal(new[] { "Mat" + k, "Port" + k }, lida.GetDisciplinas().Select(d => d.Nome));
            Assert.Equal(ut.ID, Assert.Single(lida.Utilizadores).ID);
            Assert.False(lida.Delete());
            // A class with a pupil cannot be deleted, and the reason is UtilizadoresNotNull.
            Assert.Equal(Turma.Errors.UtilizadoresNotNull, lida.Error);

            // Removing the enrolment allows the delete. After it the class reads as null and lists
            // no subjects.
            tu.Delete();
            var semAlunos = Turma.GetByID(Db, t.ID);
            Assert.True(semAlunos.Delete());
            Assert.Null(Turma.GetByID(Db, t.ID));
            Assert.Empty(semAlunos.GetDisciplinas());
        }

        [Fact]
        public void RegimeEnsino_ByEstablishmentAreTheRegimesOfItsClassesThatYear()
        {
            AnoActivo();
            string k = DateTime.UtcNow.Ticks.ToString();
            var est = new Establecimento(Db) { Nome = "Escola " + k };
            var outra = new Establecimento(Db) { Nome = "Outra " + k };
            est.InsertRow();
            outra.InsertRow();
            Undo(() => { est.Delete(); outra.Delete(); });   // no establishments left for the other tests
            var regimes = new[] { "Diurno", "Nocturno", "Modular" }.Select(n => { var r = new RegimeEnsino(Db) { Nome = n + k }; r.Insert(); return r; }).ToArray();
            // Inserts a class named after the regime for the given establishment and returns its
            // ID, 0 if refused.
            Func<RegimeEnsino, long, long> turma = (r, e) => new Turma(Db) { Nome = r.Nome, Ano = Ano.GetFromNome("8"), refRegime = r.ID, refEstablecimento = e }.Insert();
            // The first establishment gets one Nocturno class and two Diurno classes. The other
            // gets the only Modular class.
            Assert.True(turma(regimes[1], est.ID) > 0 && turma(regimes[0], est.ID) > 0 && turma(regimes[0], est.ID) > 0);
            Assert.True(turma(regimes[2], outra.ID) > 0);
            var semNome = new Turma(Db) { Nome = "", refRegime = regimes[2].ID, refEstablecimento = est.ID };
            // A class with an empty name is refused with NomeNull.
            Assert.Equal(0, semNome.Insert());
            Assert.Equal(Turma.Errors.NomeNull, semNome.Error);

            // The establishment's regimes come once each, regimes[0] then regimes[1], although two
            // classes use the first. Modular, used only at the other establishment, is left out.
            Assert.Equal(new[] { regimes[0].ID, regimes[1].ID }, RegimeEnsinoList.SelectByEstabelecimento(est.ID).Select(r => r.ID));
        }

        [Fact]
        public void Actividade_ItsClassesWaitingListsAndWhenItIsFull()
        {
            long ano = AnoActivo();
            string k = DateTime.UtcNow.Ticks.ToString();
            var a = new Actividade(Db) { Nome = "Ténis " + k };
            a.Insert();
            var n = new ActividadeNivel(Db) { Nome = "Base", refActividade = a.ID };
            n.Insert();
            var p = new Produto(Db) { Descricao = "Ténis " + k };
            p.InsertRow();
            // Two classes, each with one place.
            var turmas = new[] { "T1", "T2" }.Select(x => { var t = new ActividadeTurma(Db) { Nome = x, refNivel = n.ID, refProduto = p.ID, NumeroVagas = 1 }; Assert.True(t.Insert() > 0, t.ErrorMsg()); return t; }).ToArray();
            var cheia = new ActividadeTurma(Db) { Nome = "T3", refNivel = n.ID, refProduto = p.ID, NumeroVagas = 0 };
            // A class with zero places is refused, and the reason is NumeroDeValgasInvalido.
            Assert.Equal(0, cheia.Insert());
            Assert.Equal(cheia.ErrorMsg(ActividadeTurma.Errors.NumeroDeValgasInvalido), cheia.ErrorMsg());
            // Process numbers 70, 71 and 72.
            var uts = new[] { "Rui", "Eva", "Ana" }.Select((x, i) => { var u = new Utilizador(Db) { Nome = x + k, Codigo = x, Processo = 70 + i }; u.InsertRow(); return u; }).ToArray();
            Func<ActividadeTurma, Utilizador, bool, bool, int, UtilizadorInscricaoActividade> inscrever = (t, u, inscrito, cancelada, dia) =>
            {
                // The enrolment and insertion dates are the same day of September. That day orders
                // the waiting list.
                var i = new UtilizadorInscricaoActividade(Db) { refActividadeTurma = t.ID, refActividade = a.ID, refAnoLectivo = ano, refUtilizador = u.ID, Inscrito = inscrito, Cancelada = cancelada, DataIncricao = new DateTime(2024, 9, dia), DataInsercao = new DateTime(2024, 9, dia) };
                i.Insert();
                return i;
            };
            // The first user takes T1's only place. T2 gets the second user (day 5), the third
            // (day 3) and a cancelled request from the first user (day 2).
            inscrever(turmas[0], uts[0], true, false, 1);
            inscrever(turmas[1], uts[1], false, false, 5);
            var primeira = inscrever(turmas[1], uts[2], false, false, 3);
            inscrever(turmas[1], uts[0], false, true, 2);

            Assert.Equal(turmas.Select(t => t.ID), a.Turmas.Select(t => t.ID));
            Assert.True(a.HavePendentes);
            // Pending requests go by date: the third user (day 3) before the second (day 5). The
            // cancelled one is left out.
            Assert.Equal(new[] { uts[2].ID, uts[1].ID }, a.Pendentes.Select(i => i.refUtilizador));
            Assert.Equal(2, turmas[1].ListaDeEspera.Count);
            var pendentes = InscricaoPendenteList.GetByActividade(a);
            // The pending view carries the users' name, code and process, in the same order.
            Assert.Equal(new[] { ("Ana" + k, "Ana", 72L), ("Eva" + k, "Eva", 71L) }, pendentes.Select(x => (x.Nome, x.Codigo, x.Processo)));
            Assert.Equal(primeira.ID, pendentes[0].UtilizadorInscricaoActividade.ID);
            // Both classes meet at 17:00, so Ana and Eva, waiting for T2, are no candidates for T1;
            // the activity still lists them as pending.
            var sala = new QuabeLor.Business.Salas.Sala(Db) { Nome = "Sala " + k, Sala = "S1" };
            Assert.True(sala.InsertRow() > 0);
            // Both classes meet on day 1 from 17:00 to 18:00 in the same room.
            var horarios = turmas.Select(t => new QuabeLor.Business.ActividadeTurmaHorarios.ActividadeTurmaHorario(Db) { refActividadeTurma = t.ID, refSala = sala.ID, DiaSemana = 1, HoraInicio = new DateTime(2000, 1, 1, 17, 0, 0), HoraFim = new DateTime(2000, 1, 1, 18, 0, 0) }).ToArray();
            Assert.All(horarios, h => Assert.True(h.Insert() > 0));
            Assert.Empty(turmas[0].GetPretendentesOrdenados());
            Assert.Equal(new[] { uts[2].ID, uts[1].ID }, turmas[0].Actividade.Pendentes.Select(i => i.refUtilizador));
            // T1 moved to another day at the same hours: no clash, both are its candidates.
            horarios[0].DiaSemana = 2;
            Assert.True(horarios[0].Update());
            Assert.Equal(new[] { uts[2].ID, uts[1].ID }, ActividadeTurma.GetByID(turmas[0].ID).GetPretendentesOrdenados().Select(i => i.refUtilizador));

            var al = AnoLectivo.GetByID(Db, ano);
            // T1 is full but T2 has no live enrolment, so the activity is not full. Enrolling the
            // second user in T2 fills it.
            Assert.False(a.IsFull(al));
            inscrever(turmas[1], uts[1], true, false, 6);
            Assert.True(a.IsFull(al));

            // The operator answers No to removing it with its levels and classes: not deleted, and not reported so.
            Assert.False(a.Delete());
            Assert.NotNull(Actividade.GetByID(a.ID));
        }

        [Fact]
        public void PIProcessamento_RunNumbersPerYear_ApplicantsByStateGradeAndYear()
        {
            // A fresh year with no runs.
            int y = NovoAno();
            var al = NewAno(y, new DateTime(y, 9, 1), new DateTime(y + 1, 7, 31));
            Assert.True(al.Insert() > 0, al.ErrorMsg());
            // The first run of a year is number 1.
            Assert.Equal(1, PIProcessamentoList.GetNextProcessamento(al));
            foreach (int numero in new[] { 1, 2 })
                Assert.True(new PIProcessamento(Db) { refAnoLectivo = al.ID, NumeroProcessamento = numero, DataProcessamento = new DateTime(y, 6, numero) }.Insert() > 0);
            // After runs 1 and 2 the next is 3. A null year gives -1.
            Assert.Equal(3, PIProcessamentoList.GetNextProcessamento(al));
            Assert.Equal(-1, PIProcessamentoList.GetNextProcessamento(null));
            var errada = new PIProcessamento(Db) { refAnoLectivo = al.ID, NumeroProcessamento = -1 };
            // A negative run number is refused with NumeroNull.
            Assert.Equal(0, errada.Insert());
            Assert.Equal(PIProcessamento.Errors.NumeroNull, errada.Error);

            // Two grades from names unique to this year.
            long g1 = Ano.GetFromNome("P" + y).ID, g2 = Ano.GetFromNome("Q" + y).ID;
            Func<string, long, PIEstados, PIUtilizador> pi = (nome, grade, estado) =>
            {
                // Each applicant takes the next free order number of the year.
                var u = new PIUtilizador(Db) { Nome = nome, Rua = "Rua", BI = nome, DataNascimento = new DateTime(2019, 1, 1), refAnoLectivo = al.ID, refAnoEscolaridade = grade, NumeroOrdem = PIUtilizador.NewNumero(al.ID), Estado = estado };
                Assert.True(u.Insert() > 0, u.ErrorMsg());
                return u;
            };
            var a = pi("Ana", g1, PIEstados.PreInscrito);
            var b = pi("Rui", g1, PIEstados.Selecionados);
            pi("Eva", g2, PIEstados.PreInscrito);
            // Filters by state, grade and year together. The grade-2 applicant and the other state
            // are not matched.
            Assert.Equal(a.ID, Assert.Single(PIUtilizadorList.SelectByEstadoAnosEscolarELectivo((int)PIEstados.PreInscrito, g1, al.ID)).ID);
            Assert.Equal(b.ID, Assert.Single(PIUtilizadorList.SelectByEstadoAnosEscolarELectivo((int)PIEstados.Selecionados, g1, al.ID)).ID);
            // An applicant keeps his own number; one another applicant holds gives the next free one.
            Assert.Equal((a.NumeroOrdem, 4), (PIUtilizador.GetNumero(al.ID, a.NumeroOrdem, a.ID), PIUtilizador.GetNumero(al.ID, a.NumeroOrdem, b.ID)));
        }

        [Fact]
        public void ClsImportacaoProdesis_KeepsTheLastImportDate()
        {
            // The installation's date comes back after (before the first import there is none to put back).
            if (Db.PropertiesProvider.ImportacaoProdesisGetData() is DateTime antes)
                Undo(() => ClsImportacaoProdesis.SetLastData(antes));
            var d1 = new DateTime(2024, 5, 6, 10, 30, 0);
            ClsImportacaoProdesis.SetLastData(d1);
            ClsImportacaoProdesis.SetLastData(d1.AddDays(1));
            // The last date set is the one read back.
            Assert.Equal(d1.AddDays(1), ClsImportacaoProdesis.GetLastData());
        }

        [Fact]
        public void PortalInformacao_TheKeysCurrentNotices()
        {
            string k = DateTime.UtcNow.Ticks.ToString();
            // The location key the notices are attached to.
            var chave = new PortalChaveLocalizacao(Db) { Designacao = "Entrada " + k };
            chave.Insert();
            DateTime agora = Sige3AppBase.Now;
            Func<string, DateTime, DateTime, bool, PortalInformacao> aviso = (titulo, inicio, fim, semValidade) =>
            {
                var i = new PortalInformacao(Db) { Titulo = titulo, refPortalChaveLocalizacao = chave.ID, InicioApresentacao = inicio, FimApresentacao = fim, SemValidade = semValidade };
                i.Insert();
                return i;
            };
            // Current, past, past but marked SemValidade, and one without a title.
            var actual = aviso("Festa", agora.AddDays(-1), agora.AddDays(1), false);
            aviso("Passado", agora.AddDays(-9), agora.AddDays(-8), false);
            var sempre = aviso("Horário", agora.AddDays(-9), agora.AddDays(-8), true);
            var semTitulo = aviso("", agora, agora, false);
            // The untitled notice is not inserted: its ID stays 0 and the reason is TituloNull.
            Assert.Equal(0, semTitulo.ID);
            Assert.Equal(PortalInformacao.Errors.TituloNull, semTitulo.Error);

            var l = new PortalInformacaoList(Db);
            l.SelectByChaveLocalizacao(chave.ID);
            // The current notice and the SemValidade one are listed and the past one is not. The
            // IDs are sorted to compare.
            Assert.Equal(new[] { actual.ID, sempre.ID }, l.Select(x => x.ID).OrderBy(x => x));
        }
    }
}
