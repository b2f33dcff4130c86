using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Business.ActividadeNivels;
using QuabeLor.Business.Actividades;
using QuabeLor.Business.ActividadeTurmas;
using QuabeLor.Business.Disciplinas;
using QuabeLor.Business.Entidades;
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
using QuabeLor.Data.Sige3;
using QuabeLor.Relatorios.FilterForm;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using Xunit;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Part P13 (school, reports and enrolment): school years, classes and timetables, activities,
    /// pre-enrolment, the payroll-deduction line and the report runtime.
    /// </summary>
    [Collection("App")]
    public class P13SchoolJobTests
    {
        private static Sige3Database Db
        {
            get { return Sige3AppBase.Database; }
        }

        /// <summary>A new database registers its default (active, current) year at the first read, which still gives 0.</summary>
        private static long AnoActivo()
        {
            return Sige3AppBase.AnoLectivoID == 0 ? Sige3AppBase.AnoLectivoID : Sige3AppBase.AnoLectivoID;
        }

        private static AnoLectivo NewAno(int ano, DateTime inicio, DateTime fim)
        {
            return new AnoLectivo(Db) { Nome = ano + "/" + (ano + 1), Ano = ano, Inicio = inicio, Fim = fim, RenovacaoActividadeInicio = inicio, RenovacaoActividadeFim = inicio, IncricaoActividadeInicio = inicio, IncricaoActividadeFim = inicio };
        }

        [Fact]
        public void AnoLectivo_NoOverlapNextYearAndNoRemovalWithPupils()
        {
            AnoActivo();
            int y = 1900 + (int)(DateTime.UtcNow.Ticks / 10000 % 50) * 2;
            var a = NewAno(y, new DateTime(y, 9, 1), new DateTime(y + 1, 7, 31));
            Assert.True(a.Insert() > 0, a.ErrorMsg());
            // Touching ends overlap.
            var b = NewAno(y + 1000, new DateTime(y + 1, 7, 31), new DateTime(y + 1, 8, 30));
            Assert.Equal(0, b.Insert());
            Assert.Equal(AnoLectivo.Errors.ExisteSubreposicao, b.Error);
            var c = NewAno(y + 1, new DateTime(y + 1, 9, 1), new DateTime(y + 2, 7, 31));
            Assert.True(c.Insert() > 0, c.ErrorMsg());
            Assert.Equal(c.ID, a.GetNextAnoLectivoID());

            var t = new Turma(Db) { Nome = "A" + y, refAnoLectivo = a.ID };
            t.InsertRow();
            var ut = new Utilizador(Db) { Nome = "Rui " + y, Tipo = UtilizadorTipos.aluno };
            ut.InsertRow();
            new TurmaUtilizador(Db) { refTurma = t.ID, refUtilizador = ut.ID }.Insert();
            Assert.False(a.Delete());
            Assert.Equal(AnoLectivo.Errors.UtilizadoresError, a.Error);
            Assert.True(c.Delete());
        }

        [Fact]
        public void Turma_GetOrCreateByExternalID_TimetableOverlaps()
        {
            AnoActivo();
            string ext = "T" + DateTime.UtcNow.Ticks;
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
            var t = new ActividadeTurma(Db) { Nome = "N1", refNivel = n.ID, refProduto = p.ID, NumeroVagas = 2 };
            Assert.True(t.Insert() > 0, t.ErrorMsg());
            Action<bool, bool, long> inscrever = (inscrito, cancelada, anoLectivo) =>
                new UtilizadorInscricaoActividade(Db) { refActividadeTurma = t.ID, refActividade = a.ID, refAnoLectivo = anoLectivo, Inscrito = inscrito, Cancelada = cancelada, refUtilizador = 1 }.Insert();
            inscrever(true, false, ano);
            inscrever(false, false, ano);
            inscrever(true, true, ano);
            inscrever(true, false, ano + 1000);
            var al = AnoLectivo.GetByID(Db, ano);
            Assert.False(t.EstaCheia(al));
            inscrever(true, false, ano);
            Assert.True(t.EstaCheia(al));
        }
    
        [Fact]
        public void PIUtilizador_NewNumeroPerYear_CopiarParaMakesAPupil()
        {
            long ano = AnoActivo();
            string k = DateTime.UtcNow.Ticks.ToString();
            var pi = new PIUtilizador(Db) { Nome = "Eva " + k, Rua = "Rua A", BI = k, DataNascimento = new DateTime(2018, 2, 3), refAnoLectivo = ano, refAnoEscolaridade = Ano.GetFromNome("1").ID, NumeroOrdem = PIUtilizador.NewNumero(ano) };
            Assert.True(pi.Insert() > 0, pi.ErrorMsg());
            Assert.Equal(pi.NumeroOrdem + 1, PIUtilizador.NewNumero(ano));

            if (UtilizadorGrupo.GetGrupoByTipo(Db, UtilizadorGrupoTipos.Aluno) == null)
                new UtilizadorGrupo(Db) { Nome = "Alunos", Tipo = UtilizadorGrupoTipos.Aluno, refEscalao = 1 }.InsertRow();
            var ut = new Utilizador(Db) { Nome = "x", Processo = 7 };
            pi.CopiarPara(ut);
            Assert.Equal(("Eva " + k, k, "Rua A", 0L), (ut.Nome, ut.BI, ut.Morada, ut.Processo));
            Assert.Contains(ut.Grupos, g => g.Tipo == UtilizadorGrupoTipos.Aluno);
        }
    
        [Fact]
        public void NotasPeriodo_GetOrCreateByNumero_ModularHasOnePeriodWithAnUnpublishedPublication()
        {
            var p1 = NotasPeriodoList.GetOrCreateByNumero(TipoRegimes.Modular, "1");
            var p2 = NotasPeriodoList.GetOrCreateByNumero(TipoRegimes.Modular, "2");
            Assert.True(p1.ID > 0);
            Assert.Equal(p1.ID, p2.ID);
            var pubs = new NotasPublicacaoList(Db);
            pubs.SelectAll();
            Assert.False(Assert.Single(pubs, x => x.reflNotasPeriodo == p1.ID).Activo);
        }

        [Fact]
        public void PIVagas_OneRowPerYearAndGradeWithPlaces()
        {
            long ano = AnoActivo(), grade = Ano.GetFromNome("G" + DateTime.UtcNow.Ticks).ID;
            Assert.True(new PIVagas(Db) { refAnoLectivo = ano, refAno = grade, Vagas = 20 }.Insert() > 0);
            var again = new PIVagas(Db) { refAnoLectivo = ano, refAno = grade, Vagas = 5 };
            Assert.Equal(0, again.Insert());
            Assert.Equal(PIVagas.Errors.AnoLectivoEscolarError, again.Error);
            var none = new PIVagas(Db) { refAnoLectivo = ano + 1000, refAno = grade, Vagas = 0 };
            Assert.Equal(0, none.Insert());
            Assert.Equal(PIVagas.Errors.VagasNull, none.Error);
        }

        [Fact]
        public void RHVLinha_FixedWidthLineRoundTrip()
        {
            var l = new RHVLinha { CodigoInstuituicao = "0123", NumeroMecanografico = "4567", TipoRegisto = (RHVTipoRegisto)'A', CodigoTipoAbono = "001", CodigoEntidadeDesconto = "ENT1", Data = new DateTime(2024, 3, 1), Valor = 12.34m, CentroCusto = "CC9", NumeroProcesso = "778", DataFim = new DateTime(2024, 3, 31), UnidadesProducao = 1.5m };
            string s = l.ToString();

            Assert.Equal(104, s.Length);
            Assert.Equal(("0123", "4567        ", "A", "2024-03-01", "      1234", "       000", "       CC9", "      ", "31-03-2024", "00150"),
                (s.Substring(0, 4), s.Substring(4, 12), s.Substring(16, 1), s.Substring(31, 10), s.Substring(41, 10), s.Substring(51, 10), s.Substring(61, 10), s.Substring(83, 6), s.Substring(89, 10), s.Substring(99)));
            var r = RHVLinha.TryParse(s);
            Assert.Equal((l.CodigoInstuituicao, l.TipoRegisto, l.CodigoEntidadeDesconto, l.Data, l.Valor, l.CentroCusto, l.NumeroProcesso, l.DataFim, l.UnidadesProducao),
                (r.CodigoInstuituicao, r.TipoRegisto, r.CodigoEntidadeDesconto, r.Data, r.Valor, r.CentroCusto, r.NumeroProcesso, r.DataFim, r.UnidadesProducao));
        }
    
    }
}
