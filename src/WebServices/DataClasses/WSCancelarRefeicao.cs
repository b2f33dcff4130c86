/*
 * Carries one meal cancellation request (day, refeitório, período) and cancels batches of them for
 * a user. CancelarRefeicaoPeriodos resolves the cancel series once, then handles each request in
 * its own transaction. For each request it resolves the refeitório and período, finds the user's
 * meals for that day and reverses each one that has a marcação. It adds one Result per request,
 * tagged with its day, except that an exception ends the whole run after a single error entry.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.Types.Enums;

namespace QuabeLor.WebServices.DataClasses
{
    /// <summary>
    /// Pedido de cancelamento de refeição.
    /// </summary>
    public class WSCancelarRefeicao
    {
        #region Construtores

        public WSCancelarRefeicao()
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

        #endregion

        /// <summary>
        /// Cancela um período refeição comprado anteriormente
        /// </summary>
        /// <param name="ut">Utilizador</param>
        /// <param name="refeicoes">Lista de refeições a cancelar</param>
        /// <returns>Devolve a lista de resultados (Result)</returns>
        public static List<Result> CancelarRefeicaoPeriodos(Utilizador ut, List<WSCancelarRefeicao> refeicoes)
        {
            var list = new List<Result>();
            // The series is resolved once for the user's current time; if none is configured, a
            // single error is returned and no request is touched.
            var serie = MioApplication.SIGE.Params.Serie.GetSerie(ut.Now, TipoConfiguracaoSerie.Integração_Cancelar_Refeição);

            if (serie == null)
            {
                list.Add(Result.Error(MioResources.Serie_nula));
                return list;
            }
            
            for (int i = 0; i < refeicoes.Count; i++)
            {
                // Every exit path of this iteration pairs this with RollbackIfStartedByMe or
                // CommitIfStartedByMe, so each request is committed or undone on its own.
                Sige3AppBase.Database.StartTransactionIfStartedByMe();
                try
                {
                    var freitorio = Refeitorio.GetByID(Sige3AppBase.Database, refeicoes[i].RefeitorioID);
                    if (freitorio == null)
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe();
                        // A failed lookup ends only this request: the error carries its day and
                        // the loop moves on to the next one.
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

                    var refeicoesUser = new RefeicaoList(Sige3AppBase.Database);
                    refeicoesUser.SelectByUtilizadorDataRefeitorioPeriodo(ut, refeicoes[i].Dia, freitorio, periodo);

                    // res starts as Ok, so a day with no meals, or with only meals lacking a
                    // marcação, is committed and reported as Ok.
                    var res = RefeicaoAnulacaoResult.Ok();
                    foreach (var r in refeicoesUser)
                    {
                        // A meal without a marcação has no document to reverse and is skipped.
                        if (r.GetMarcacao() == null)
                            continue;

                        res = RefeicaoAnulacaoResult.Ok();
                        var PR = new ProdutoRefeicao(r.Data, r.Refeitorio.GetAsList(), r.Periodo, r.Produto, null, null);                        
                        // Each meal is reversed using its own stored day, refeitório, período,
                        // produto and price, against the document of its marcação; the request's
                        // IDs only choose which meals are found.
                        res = PR.Anula(false, r.Utilizador, serie, r.Utilizador.Conta, 1, r.GetPrecoRefeicao(), false, null, r.GetMarcacao().DocumentoLinha.Documento);
                        // The first failure stops the loop. Example: with meals A, B and C where B
                        // fails, A's cancellation falls inside the transaction rolled back below
                        // and C is never tried.
                        if (!res.IsOk())
                            break;
                    }

                    if (!res.IsOk())
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe();
                        list.Add(Result.Error(res.GetErrorMsg(), refeicoes[i].Dia));
                    }
                    else
                    {
                        Sige3AppBase.Database.CommitIfStartedByMe();
                        list.Add(Result.NewOk(refeicoes[i].Dia));
                    }
                }
                catch (Exception ex)
                {
                    Sige3AppBase.Database.RollbackIfStartedByMe();
                    // An exception stops the whole batch and later requests get no entry: with
                    // three requests and a throw in the second, the list is Ok(day1) followed by
                    // Error(ex).
                    list.Add(Result.Error(ex));
                    return list;
                }
            }
            return list;
        }
    }
}
