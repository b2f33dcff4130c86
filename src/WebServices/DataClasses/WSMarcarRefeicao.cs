/*
 * Carries one meal booking request (day, refeitório, período, produto, user ID) and runs three
 * batch operations over such requests. CompraRefeicaoPeriodosSemCusto validates each request and,
 * in its own transaction, issues a zero-price document that creates the meal and records its
 * marcação export. GetRefeicaoNaoExportada lists the meals not yet exported in a date range as
 * request objects. SetRefeicaoExportada records the export for the meals matching each request.
 * Both batch methods return Results tagged with the request's day and stop the run on the first
 * exception.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.Types.Enums;
using Refeicao=QuabeLor.Business.Produtos.Refeicoes.Refeicao;

namespace QuabeLor.WebServices.DataClasses
{
    /// <summary>
    /// Marcação de refeição.
    /// </summary>
    public class WSMarcarRefeicao
    {
        #region Construtores

        public WSMarcarRefeicao()
        {
        }

        #endregion

        #region Variáveis

        /// <summary>
        /// Dia
        /// </summary>
        public DateTime Dia { get; set; }

        /// <summary>
        /// Refeitório
        /// </summary>
        public Int64 RefeitorioID { get; set; }

        /// <summary>
        /// Período
        /// </summary>
        public Int64 PeriodoID { get; set; }

        /// <summary>
        /// Produto
        /// </summary>
        public Int64 ProdutoID { get; set; }

        /// <summary>
        /// Utilizador
        /// </summary>
        public Int64 UtilizadorID { get; set; }

        #endregion

        /// <summary>
        /// Compra um período refeição sem custo
        /// </summary>
        /// <param name="ut">Utilizador a vender</param>
        /// <param name="refeicoes">Lista de refeições a comprar</param>
        /// <returns>Devolve a lista de resultados (Result)</returns>
        public static List<Result> CompraRefeicaoPeriodosSemCusto(Utilizador ut, List<WSMarcarRefeicao> refeicoes)
        {
            var list = new List<Result>();

            // The integration booking series is resolved once; without it a single error is
            // returned and nothing is booked.
            var serie = MioApplication.SIGE.Params.Serie.GetSerie(ut.Now, TipoConfiguracaoSerie.Integração_Requisição_Refeição);
            if (serie == null)
            {
                list.Add(Result.Error(MioResources.Serie_nula));
                return list;
            }

            // One zero price is shared by every document line in the batch, which is what makes
            // these bookings free of charge.
            var preco = PrecoRefeicao.Zero();

            for (int i = 0; i < refeicoes.Count; i++)
            {
                // With the weekend setting on, Saturday and Sunday requests are skipped with no
                // Result, so the returned list can be shorter than the input. Example: five
                // requests from Friday to Tuesday give three entries.
                if ((MioApplication.SIGE.Params.Integracoes.NaoMarcaRefeicoesFimSemana && (refeicoes[i].Dia.DayOfWeek == DayOfWeek.Sunday || refeicoes[i].Dia.DayOfWeek == DayOfWeek.Saturday)))
                {
                    continue;
                }

                // These lookups run before any transaction is opened, so a failed one only adds an
                // error with the day and leaves nothing to roll back.
                var produto = Produto.GetByID(refeicoes[i].ProdutoID);
                if (produto == null)
                {
                    list.Add(Result.Error(RefeicaoVendaResult.ProdutoNull().GetErrorMsg(), refeicoes[i].Dia));
                    continue;
                }

                var freitorio = Refeitorio.GetByID(Sige3AppBase.Database, refeicoes[i].RefeitorioID);
                if (freitorio == null)
                {
                    list.Add(Result.Error(RefeicaoVendaResult.RefeitorioInvalido().GetErrorMsg(), refeicoes[i].Dia));
                    continue;
                }

                var periodo = Periodo.GetByID(Sige3AppBase.Database, refeicoes[i].PeriodoID);
                if (periodo == null)
                {
                    list.Add(Result.Error(RefeicaoVendaResult.PeriodoNull().GetErrorMsg(), refeicoes[i].Dia));
                    continue;
                }

                // The agenda rule check runs only when the manager setting asks for it. A missing
                // rule adds an error that, unlike the others, carries no day.
                if (MioApplication.SIGE.Gestor.Params.IntegracaoTestaAgenda)
                {
                    var regra = RefeicaoRegra.GetRegra(freitorio, periodo, produto, refeicoes[i].Dia, null);
                    if (regra == null)
                    {
                        list.Add(Result.Error(RefeicaoVendaResult.AgendaInvalida().GetErrorMsg()));
                        continue;
                    }
                }

                // From here every exit path of the iteration ends with a matching
                // CommitIfStartedByMe or RollbackIfStartedByMe.
                Sige3AppBase.Database.StartTransactionIfStartedByMe();
                try
                {
                    var doc = new Documento(Sige3AppBase.Database);
                    // The document is filled for the requesting user with the booking series, the
                    // user's current time and the user's normal account.
                    doc.GetBusiness().FillUtilizador(serie, ut.Now, ut.GetBusiness().GetContaNormal());
                    
                    // Cria documento
                    var refeitorios = new RefeitorioList(Sige3AppBase.Database);
                    // The meal is limited to the single requested refeitório.
                    refeitorios.Add(freitorio);
                    var PR = new ProdutoRefeicao(refeicoes[i].Dia, refeitorios, periodo, produto, null, null);

                    // Adds one offered-meal line at the shared zero price, using the user's
                    // escalão for the meal's day.
                    doc.GetBusiness().GetLinhas().AddRefeicaoOferta(PR, 1, preco, ut, ut.GetBusiness().GetEscalaoRefeicao(refeicoes[i].Dia));
                    var res = doc.InsertAndIntegrate(false, null, null);

                    // Both the insert flag and the overall result must be OK; if either fails,
                    // only this request is rolled back.
                    if (!res.InsertResult || !res.IsOk())
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe();
                        list.Add(Result.Error(res.GetErrorMessage(), refeicoes[i].Dia));
                        continue;
                    }

                    // Every meal created by this document gets its marcação export record inside
                    // the same transaction, before the commit.
                    var refeicoesCriadas = RefeicaoList.GetByDocumento(doc);
                    foreach (var r in refeicoesCriadas)
                    {
                        RefeicaoMarcacaoExport.InsertMarcacao(r);
                    }

                    Sige3AppBase.Database.CommitIfStartedByMe();
                    list.Add(Result.NewOk(refeicoes[i].Dia));
                }
                catch (Exception ex)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe();
                    // An exception ends the batch: the remaining requests get no entry.
                    list.Add(Result.Error(ex));
                    return list;
                }
            }
            return list;
        }
        /// <summary>
        /// Devolve as refeições que ainda não foram convertidas em marcações, entre as datas especificadas.
        /// </summary>
        /// <param name="datai">Data de início</param>
        /// <param name="dataf">Data Fim</param>
        /// <returns>Lista de refeições</returns>
        public static List<WSMarcarRefeicao> GetRefeicaoNaoExportada(DateTime datai, DateTime dataf)
        {
            var refeicoes = new RefeicaoList(Sige3AppBase.Database);
            // Selects the meals not yet exported between datai and dataf; whether the bounds are
            // inclusive is decided by SelectRowByNaoExportadas.
            refeicoes.SelectRowByNaoExportadas(datai, dataf);

            var list = new List<WSMarcarRefeicao>();
            foreach (var r in refeicoes)
            {
                // Each meal becomes a request object carrying only its day and IDs, the same shape
                // that SetRefeicaoExportada accepts.
                var wr = new WSMarcarRefeicao();
                wr.Dia = r.Data;
                wr.PeriodoID = r.refPeriodo;
                wr.ProdutoID = r.refProduto;
                wr.RefeitorioID = r.refRefeitorio;
                wr.UtilizadorID = r.refUtilizador;
                list.Add(wr);
            }
            return list;
        }

        /// <summary>
        /// Records the marcação export for every meal of user ut that matches each request's day,
        /// refeitório and período, with one transaction per request.
        /// </summary>
        public static List<Result> SetRefeicaoExportada(Utilizador ut, List<WSMarcarRefeicao> refeicoes)
        { 
            var list = new List<Result>();
            var ok = true;

            for (int i = 0; i < refeicoes.Count; i++)
            {
                // ok is reset for each request, so a failure in one request does not mark later
                // ones as failed.
                ok = true;
                Sige3AppBase.Database.StartTransactionIfStartedByMe();
                try
                {
                    var refeicoesUser = new RefeicaoList(Sige3AppBase.Database);
                    // A missing refeitório or período rolls back this request's transaction and
                    // reports an error with its day.
                    var freitorio = Refeitorio.GetByID(Sige3AppBase.Database, refeicoes[i].RefeitorioID);
                    if (freitorio == null)
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe();
                        list.Add(Result.Error(RefeicaoVendaResult.RefeitorioInvalido().GetErrorMsg(), refeicoes[i].Dia));
                        continue;
                    }

                    var periodo = Periodo.GetByID(Sige3AppBase.Database, refeicoes[i].PeriodoID);
                    if (periodo == null)
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe();
                        list.Add(Result.Error(RefeicaoVendaResult.PeriodoNull().GetErrorMsg(), refeicoes[i].Dia));
                        continue;
                    }

                    refeicoesUser.SelectByUtilizadorDataRefeitorioPeriodo(ut, refeicoes[i].Dia, freitorio, periodo);
                    
                    // Every meal is attempted even after a failed insert; ok only remembers that
                    // one failed. Example: inserts returning true, false, true leave ok false, and
                    // the whole request is rolled back with Erro_de_insercao.
                    foreach (var r in refeicoesUser)
                    {
                        if (!RefeicaoMarcacaoExport.InsertMarcacao(r))
                            ok = false;
                    }

                    if (!ok)
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe();
                        list.Add(Result.Error(MioResources.Erro_de_insercao, refeicoes[i].Dia));
                        continue;
                    }

                    // A request that matches no meals leaves ok true, so it is committed and
                    // reported as Ok.
                    Sige3AppBase.Database.CommitIfStartedByMe();
                    list.Add(Result.NewOk(refeicoes[i].Dia));
                }
                catch (Exception ex)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe();
                    // As in the booking method, an exception stops processing and returns the
                    // results gathered so far plus this error.
                    list.Add(Result.Error(ex));
                    return list;
                }
            }
            return list;
        }

    }
}
