/*
 * Tests report data sources: a stored query's field list with its markers filled in,
 * current-account statements and balances, top-up and meal-sale reports, the report menu a screen
 * offers an operator, report filter groups and the stock dashboard. Rows are mostly written
 * straight to the tables with `InsertRow` or `Insert`, using tagged names. The dated tests run
 * their reports on the day from `Dia()`, and assertions filter results by the IDs they created.
 * The `Cliente`, `Doc` and `Posto` helpers build the users, accounts, documents, workstations and
 * operators that the reports read.
 */
using System.Collections.Generic;
using QuabeLor.Business.Armazems;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.DashBoards;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Planos;
using QuabeLor.Business.ProfileActions;
using QuabeLor.Business.Profiles;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.IOs;
using QuabeLor.Business.RelatorioContextos;
using QuabeLor.Business.RelatorioLocals;
using QuabeLor.Business.Relatorios;
using QuabeLor.Business.Relatorios.Enums;
using QuabeLor.Business.Relatorios.Filters;
using QuabeLor.Business.Relatorios.Querys;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.BusinessLayer.IOs;
using QuabeLor.Business.Turmas.Ciclos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Data.Reports;
using QuabeLor.Relatorios.FilterForm;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Reports: the report runtime's field list, the fixed reports, a screen's report menu
    /// and the stock dashboard. Each test dates its rows on a day of its own, so the reports of that
    /// day hold its rows alone.
    /// </summary>
    [Collection("App")]
    public class ReportJobTests
    {
        [Fact]
        public void Query_GetListaCampos_FillsItsMarkersAndListsTheFields()
        {
            // Picks a query type above 1,000,000 from `Numero()`, so that `SelectByTipo` finds
            // this test's query alone; for example, a remainder of 42 gives type 1,000,042.
            var tipo = (QueryTipos)(1000000 + (int)(Numero() % 1000000000));
            var q = new Query(Db) { Nome = "Alunos " + Tag(), VersaoQuery = 1, Tipo = tipo, QuerySQL = "SELECT `ID` AS `Ent<#0?Entidade#>`, `Nome` FROM `tblUtilizador` WHERE `ID` IN (<#7?ID!#>) AND `refEntidade` <> <#0?Operador#>" };
            Assert.True(q.Insert() > 0, q.ErrorMsg());
            var semSql = new Query(Db) { Nome = "Vazia", VersaoQuery = 1, Tipo = tipo };
            // A query with no SQL is refused: `Insert` returns 0 and the error is `Query`.
            Assert.Equal(0, semSql.Insert());
            Assert.Equal(Query.Errors.Query, semSql.Error);
            var extra = new QueryFiltroExtra(Db) { Nome = "Turma", refQuery = q.ID };
            Assert.True(extra.Insert() > 0, extra.ErrorMsg());
            var porTipo = new QueryList(Db);
            porTipo.SelectByTipo(tipo);
            // The type lookup must return exactly this query, with its single extra filter loaded.
            Assert.Equal(q.ID, Assert.Single(porTipo).ID);
            Assert.Equal(extra.ID, Assert.Single(porTipo[0].FiltrosExtra).ID);

            Station();                          // the principal entity the start selects
            // Filter ID 7 matches the `<#7?ID!#>` marker, and `CampoChave` names the column whose
            // values 1 and 2 are taken from the filter's rows.
            var filtro = new FiltrosParametros { ID = 7, CampoChave = "ID" };
            filtro.Linhas.Add(new Dictionary<string, object> { { "ID", 1 } });
            filtro.Linhas.Add(new Dictionary<string, object> { { "ID", 2 } });
            var campos = q.GetListaCampos(new FiltrosParametrosList { filtro }).Cast<ReportField>().ToList();
            // The alias marker `<#0?Entidade#>` is replaced by the current entity's ID, so the
            // first field is named "Ent" followed by that ID.
            Assert.Equal(new[] { "Ent" + Db.EntidadeActual.ID, "Nome" }, campos.Select(f => f.Name));
            // A query with no SQL yields no fields even when filters are given.
            Assert.Empty(new Query(Db).GetListaCampos(new FiltrosParametrosList { filtro }));
        }

        /// <summary>A live user with an account on a plan of his own.</summary>
        private static (Utilizador, UtilizadorConta) Cliente(string nome)
        {
            // Process number 41 is checked later in the negative-balance report.
            var ut = new Utilizador(Db) { Nome = nome, NomeCompleto = nome + " Silva", Codigo = Tag(), Processo = 41 };
            ut.InsertRow();
            var plano = new Plano(Db) { Codigo = Tag(), Nome = nome };
            plano.InsertRow();
            // The account ties the user to a plan of his own, so plan movements show up as this
            // user's statement.
            var conta = new UtilizadorConta(Db) { refUtilizador = ut.ID, refPlano = plano.ID, Tipo = ContaTipos.NormalUtilizador };
            conta.InsertRow();
            return (ut, conta);
        }

        [Fact]
        public void ContaCorrente_StatementBalancesAndNegativeBalances()
        {
            DateTime d = Dia();
            var (ut, conta) = Cliente("Rita " + Tag());
            Action<DateTime, decimal, string> mov = (data, valor, descricao) =>
                Assert.True(new PlanoCC(Db) { refPlano = conta.refPlano, Data = data, Valor = valor, Descricao = descricao }.Insert() > 0);
            // Stored values are negated in the reports: this −10 from the day before opens the
            // balance at +10 and does not appear as a row.
            mov(d.AddDays(-1), -10m, "Carregamento");
            mov(d, 4m, "Almoço");
            mov(d.AddDays(1), 9m, "Livro");

            var extrato = new repContaCorrenteList(Db);
            // Over d to d+1, lunch gives −4 and a balance of 10 − 4 = 6, then the book gives −9
            // and a balance of 6 − 9 = −3.
            extrato.Select(d, d.AddDays(1));
            Assert.Equal(new[] { ("Almoço", -4m, 6m), ("Livro", -9m, -3m) }, extrato.Where(r => r.UtilizadorID == ut.ID).Select(r => (r.Descricao, r.Valor, r.Saldo)));
            var detalhe = new repContaCorrenteDetalhadaList(Db);
            detalhe.Select(d, d);
            // The detailed statement for day d alone holds only lunch, with a balance of 6.
            Assert.Equal(("Almoço", 6m), detalhe.Where(r => r.UtilizadorID == ut.ID).Select(r => (r.Descricao, r.Saldo)).Single());

            var saldos = new repContaCorrenteSaldoList(Db);
            saldos.Select(d);
            Assert.Equal(6m, saldos[saldos.IndexOfUtilizadorID(ut.ID)].saldo);
            var negativos = new rptUtilizadorList(Db);
            // At d the balance is 6, so the user is absent; at d+1 it is −3, so the user is listed
            // with his account, that balance and process 41.
            negativos.SelectComSaldoNegativo(d);
            Assert.DoesNotContain(negativos, r => r.UtilizadorID == ut.ID);
            negativos.SelectComSaldoNegativo(d.AddDays(1));
            Assert.Equal((conta.ID, -3m, 41L), negativos.Where(r => r.UtilizadorID == ut.ID).Select(r => (r.ContaUtilizadorID, r.Saldo, r.Processo)).Single());
        }

        /// <summary>A document of that type and day at a workstation by an operator, as posting leaves it.</summary>
        private static Documento Doc(TiposDocumento tipo, DateTime data, Posto posto, Operador op, long utilizador, decimal total, bool anulado = false)
        {
            // Sets `Saldo` to the negative of the total and `Num` to 1; `anulado` marks a
            // cancelled document.
            var doc = new Documento(Db) { Data = data, TipoDocumentoTipo = tipo, refPosto = posto.ID, refOperador = op.ID, refUtilizador = utilizador, Total = total, Saldo = -total, Num = 1, Anulado = anulado };
            Assert.True(doc.InsertRow() > 0);
            return doc;
        }

        private static (Posto, Operador) Posto()
        {
            var posto = new Posto(Db) { Nome = "Caixa " + Tag() };
            posto.InsertRow();
            // The operator's user has a full name beginning "Ivo ", which the top-up report shows
            // as `funcionario`.
            var ut = new Utilizador(Db) { Nome = "Op", NomeCompleto = "Ivo " + Tag() };
            ut.InsertRow();
            var op = new Operador(Db) { refUtilizador = ut.ID };
            op.InsertRow();
            return (posto, op);
        }

        [Fact]
        public void DocumentoCarregamento_TopUpsAndTheirTotalsPerOperator()
        {
            DateTime d = Dia();
            var (posto, op) = Posto();
            var (ut, _) = Cliente("Joao " + Tag());
            var a = Doc(TiposDocumento.Recargas, d.AddHours(9), posto, op, ut.ID, 10m);
            var b = Doc(TiposDocumento.Recargas, d.AddHours(11), posto, op, ut.ID, 5m);
            // The cancelled 50.00 top-up and the 7.00 invoice must both stay out of the top-up
            // reports.
            Doc(TiposDocumento.Recargas, d.AddHours(12), posto, op, ut.ID, 50m, anulado: true);
            Doc(TiposDocumento.Fatura, d.AddHours(12), posto, op, ut.ID, 7m);

            var recargas = new repDocumentoCarregamentoList(Db);
            recargas.Select(d, d, TiposDocumento.Recargas);
            // Only the two live top-ups are listed, in time order, with `Valor` given as a double.
            Assert.Equal(new[] { (a.ID, posto.Nome, 10.0, ut.NomeCompleto), (b.ID, posto.Nome, 5.0, ut.NomeCompleto) }, recargas.Select(r => (r.DocumentoID, r.local, r.Valor, r.NomeCompleto)));
            Assert.All(recargas, r => Assert.StartsWith("Ivo ", r.funcionario));
            var porOperador = new rptDocumentoCarregamentoOperadorList(Db);
            porOperador.Select(d, d, TiposDocumento.Recargas);
            // The per-operator report folds both top-ups into one row: 10 + 5 = 15, dated on the
            // day.
            Assert.Equal((op.ID, 15m, d), porOperador.Select(r => (r.refOperador, r.Valor, r.Data)).Single());
        }

        [Fact]
        public void Refeicoes_MealSalesPerWorkstationTierAndDay()
        {
            DateTime d = Dia();
            var (posto, op) = Posto();
            var (ut, _) = Cliente("Beatriz " + Tag());
            var escalao = new dbEscalao(Db) { Nome = "A " + Tag() };
            var ciclo = new TurmaCiclo(Db) { Nome = "1.º ciclo " + Tag() };
            var refeitorio = new Refeitorio(Db) { Nome = "Cantina " + Tag() };
            Assert.True(escalao.Insert() > 0 && ciclo.Insert() > 0 && refeitorio.Insert() > 0);
            var almoco = new Produto(Db) { Descricao = "Almoço " + Tag(), Codigo = Tag() };
            var caderno = new Produto(Db) { Descricao = "Caderno " + Tag(), Codigo = Tag() };
            almoco.InsertRow();
            caderno.InsertRow();
            var doc = Doc(TiposDocumento.FacturaRecibo, d.AddHours(12), posto, op, ut.ID, 6.5m);
            // Each line costs 1.46 a unit before VAT plus 0.04 VAT a unit, tagged with the tier
            // and cycle and with the given canteen.
            Action<Produto, long, double> linha = (p, cantina, quant) => Assert.True(new DocumentoLinha(Db) { refDocumento = doc.ID, refProduto = p.ID, Descricao = p.Descricao, Quant = quant, PrecoUnitario = 1.46m, TotalSemIva = 1.46m * (decimal)quant, TotalIva = 0.04m * (decimal)quant, refRefeitorio = cantina, refEscalao = escalao.ID, refCiclo = ciclo.ID }.InsertRow() > 0);
            linha(almoco, refeitorio.ID, 1);
            linha(almoco, refeitorio.ID, 2);
            // The notebook line has canteen 0.
            linha(caderno, 0, 1);

            var mapa = new rptRefeicoesMapaVendasList(Db);
            mapa.Select(d, d);
            // The sales map counts only the lunch lines: 1 + 2 = 3 units and 3 × (1.46 + 0.04) =
            // 4.50; the notebook line is left out.
            Assert.Equal((posto.Nome, posto.ID, 3, 4.5), mapa.Select(r => (r.Nome, r.refPosto, r.Quantidade, Math.Round(r.Valor, 2))).Single());
            var subsidio = new rptDocumentoRefeicoesSubcidioList(Db);
            subsidio.SelectSubcidio(d, d);
            // The subsidy report groups by product, tier and cycle, giving lunch with 3 units.
            Assert.Equal((almoco.ID, escalao.Nome, ciclo.Nome, 3), subsidio.Select(r => (r.ProdutoID, r.Escaloes, r.Ciclo, r.Quantidade)).Single());
            var porEscalao = new repvendaprodutoescalaoList(Db);
            porEscalao.Select(d, d);
            Assert.Equal((escalao.ID, almoco.Codigo, 3.0), porEscalao.Select(r => (r.refEscalao, r.Codigo, r.Quantidade)).Single());
            var movimentos = new rptDocumentoMapaMovimentosList(Db);
            movimentos.SelectMapa(d, d);
            // The movements map sums all four units, 4 × 1.50 = 6, and not the document's 6.5
            // total.
            Assert.Equal(6m, movimentos.Sum(r => r.Valor));
        }

        [Fact]
        public void RelatorioContexto_AScreensReportMenu_TheReportsTheOperatorMayOpen()
        {
            Func<Utilizador> pessoa = () => { var u = new Utilizador(Db) { Nome = "Op " + Tag() }; u.InsertRow(); return u; };
            Operador();
            var op = new Operador(Db) { refUtilizador = pessoa().ID, refLanguage = 1 };
            Assert.True(op.Insert() > 0, op.ErrorMsg());
            var perfil = new Profile(Db) { Nome = "Teste " + Tag(), CustomProfile = true };
            // The custom profile given to the operator is the only grant source this test adds.
            Assert.True(perfil.Insert() > 0 && new OperadorProfile(Db) { refOperador = op.ID, refSecurityProfile = perfil.ID }.Insert() > 0);

            string local = "frmTurmas" + Tag();
            var loc = new RelatorioLocal(Db) { Local = local };
            var outro = new RelatorioLocal(Db) { Local = "frmOutro" + Tag() };
            Assert.True(loc.Insert() > 0 && outro.Insert() > 0);
            // A multiple of 10, so `numero + ordem` for orders 0 to 4 gives each report in this
            // test its own number.
            int numero = (int)(Numero() % 200000000) * 10;
            // Stores a report and links it to a screen location. When `pode` is set and the action
            // named after its number is stored, it also grants that action to the profile.
            Func<string, int, RelatorioLocal, bool, Relatorio> relatorio = (nome, ordem, l, pode) =>
            {
                var r = new Relatorio(Db) { Nome = nome, Ordem = ordem, NumeroRelatorio = numero + ordem };
                r.Insert();
                new RelatorioContexto(Db) { refRelatorio = r.ID, refRelatorioLocal = l.ID }.Insert();
                string accao = "Relatorio_" + r.NumeroRelatorio;
                if (pode && new QuabeLor.Business.Actions.Action(Db) { Name = accao, Disponivel = true }.Insert() > 0)
                    Assert.True(new ProfileAction(Db, accao, true) { refProfile = perfil.ID, CanRun = (int)ActionType.Acesso }.Insert() > 0);
                return r;
            };
            var pauta = relatorio("Pauta", 2, loc, true);
            var lista = relatorio("Lista", 1, loc, true);
            relatorio("Outro", 0, outro, true);
            // This report is deleted after it is linked, so the menu must leave it out.
            relatorio("Apagado", 3, loc, true).Delete();
            // This report has no granted action.
            relatorio("Reservado", 4, loc, false);
            try
            {
                // Switches the current operator so the menu is filtered by this operator's
                // profile; the `finally` puts back the default operator even when the assertion
                // fails.
                SecurityNS.Securities.AlterarOperador(op);
                // Only Lista (order 1) and Pauta (order 2) remain, in order. Outro is on another
                // screen, Apagado was deleted and Reservado is not granted.
                Assert.Equal(new[] { lista.ID, pauta.ID }, RelatorioContextoList.GetByLocal(local).Select(c => ((RelatorioContexto)c).refRelatorio));
            }
            finally
            {
                SecurityNS.Securities.VoltarAOperadorPorDefeito();
            }
        }

        [Fact]
        public void FiltroGrupos_AReportsGroupsFoundByTheGroup_AGroupsFiltersByTheFilter()
        {
            var r = new Relatorio(Db) { Nome = "Pauta " + Tag(), NumeroRelatorio = (int)(Numero() % 200000000) * 10 + 5 };
            FiltroGrupo g1 = new FiltroGrupo(Db) { Nome = "Turma " + Tag() }, g2 = new FiltroGrupo(Db) { Nome = "Ano " + Tag() };
            Filtro f1 = new Filtro(Db) { Titulo = "Turma" }, f2 = new Filtro(Db) { Titulo = "Ano" };
            Assert.True(r.Insert() > 0 && g1.Insert() > 0 && g2.Insert() > 0 && f1.Insert() > 0 && f2.Insert() > 0);
            // Both groups are linked to the report, and both filters are linked to `g1`. The pairs
            // are inserted with `g2` first, and the lookups below go by ID, so insertion order
            // does not matter.
            foreach (var (g, f) in new[] { (g2, f2), (g1, f1) })
                Assert.True(new RelatorioFiltroGrupos(Db) { refRelatorio = r.ID, refFiltroGrupo = g.ID }.Insert() > 0
                    && new FiltroGrupos(Db) { refFiltroGrupo = g1.ID, refFiltro = f.ID }.Insert() > 0);
            var grupos = new RelatorioFiltroGruposList(Db);
            grupos.SelectByRelatorio(r);
            var filtros = new FiltroGruposList(Db);
            filtros.SelectByGrupo(g1);
            // A missing ID maps to 0 through `IndexOfFiltroID`, so a lookup that fails shows up as
            // a mismatch instead of an indexing error.
            Assert.Equal(new[] { g1.ID, g2.ID, f1.ID, f2.ID },
                new[] { g1.ID, g2.ID }.Select(id => grupos.IndexOfFiltroID(id) < 0 ? 0 : grupos[grupos.IndexOfFiltroID(id)].refFiltroGrupo)
                .Concat(new[] { f1.ID, f2.ID }.Select(id => filtros.IndexOfFiltroID(id) < 0 ? 0 : filtros[filtros.IndexOfFiltroID(id)].refFiltro)));
        }

        [Fact]
        public void DashboardStock_MostAndLeastStockAndMostSold()
        {
            var armazem = new Armazem(Db) { Nome = "Bar " + Tag() };
            Assert.True(armazem.Insert() > 0, armazem.ErrorMsg());
            var semNome = new Armazem(Db) { Nome = "" };
            // A warehouse with an empty name is refused, and `Insert` returns 0.
            Assert.Equal(0, semNome.Insert());
            Func<string, bool, Produto> produto = (nome, controla) => { var p = new Produto(Db) { Descricao = nome + Tag(), ControlaStock = controla, PrecoBase = 1 }; p.InsertRow(); return p; };
            var agua = produto("Água", true);
            var sumo = produto("Sumo", true);
            var servico = produto("Serviço", false);
            // Each movement is priced at 0.80 a unit and dated now, in this test's warehouse.
            Action<Produto, ProdutoIOTipo, double> io = (p, tipo, quant) => new ProdutoIO(Db) { refProduto = p.ID, refArmazem = armazem.ID, Tipo = tipo, Quant = quant, PrecoUnitario = 0.8m, Data = Sige3AppBase.Now }.Insert();
            io(agua, ProdutoIOTipo.Entrada, 10);
            io(agua, ProdutoIOTipo.Saida, 3);
            io(sumo, ProdutoIOTipo.Entrada, 2);
            // The service does not track stock, so its 50 units must appear in no dashboard list.
            io(servico, ProdutoIOTipo.Entrada, 50);

            var mais = new DashBoardStockList(Db);
            mais.DezMaisStock(armazem.ID);
            // Water holds 10 − 3 = 7 and juice 2, listed from most to least; the service is
            // absent.
            Assert.Equal(new[] { (agua.Descricao, 7m), (sumo.Descricao, 2m) }, mais.Select(x => (x.Descricao, x.Valor)));
            var menos = new DashBoardStockList(Db);
            menos.DezMenosStock(armazem.ID);
            // The least-stock list runs the other way: juice, then water.
            Assert.Equal(new[] { sumo.Descricao, agua.Descricao }, menos.Select(x => x.Descricao));
            var vendidos = new DashBoardStockList(Db);
            vendidos.DezMaisVendidos(armazem.ID);
            // Only water went out: 3 units sold, valued at 3 × 0.80 = 2.40.
            Assert.Equal((agua.Descricao, 3m, 2.4m), vendidos.Select(x => (x.Descricao, x.Valor, x.Valor2)).Single());
        }
    }
}
