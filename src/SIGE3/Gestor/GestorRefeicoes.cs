/*
 * Meal cancellation routines on the application database. The first Anula overload cancels
 * directly through a ProdutoRefeicao using the regular meal series. The other overloads funnel
 * into the RefeicaoList overload. That overload walks the meals that still have a balance, in
 * order, and cancels up to the requested quantity from each booking. It uses the internal-document
 * series when the booking's document is internal. AnulaConsumo reverses consumptions instead. It
 * walks a meal's history, writes an AnulacaoConsumo entry for each consumption it reverses, lowers
 * RefeicoesConsumidas and saves the meal, inside a transaction it commits or rolls back itself.
 */
using System;
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.Types;
using QuabeLor.Types.Enums;

namespace QuabeLor.Sige3.Gestor
{
    public static class GestorRefeicoes
    {
        public static QuabeLor.Business.Refeicoes.RefeicaoAnulacaoResult Anula(bool TransStart, ProdutoRefeicao pr, QuabeLor.Business.Utilizadores.Utilizador ut, UtilizadorConta conta, int quant, QuabeLor.Business.Produtos.PrecoRefeicao preco, Documento doc)
        {
            // The series comes from the current time and the regular meal document type; unlike
            // the list overload, this one never picks the internal series.
            return pr.Anula(
                    TransStart,
                    ut,
                    Sige3AppBase.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.TipoDocRefeicao, null),
                    conta,
                    quant,
                    preco,
                    false,
                    null,
                    doc);
        }

        public static QuabeLor.Business.Refeicoes.RefeicaoAnulacaoResult Anula(bool TransStart, QuabeLor.Business.Utilizadores.Utilizador ut, QuabeLor.Business.Produtos.Refeicoes.RefeicaoList refeicao, int quant)
        {
            return Anula(TransStart, ut, refeicao, quant, Sige3AppBase.Now);
        }

        public static QuabeLor.Business.Refeicoes.RefeicaoAnulacaoResult Anula(bool TransStart, QuabeLor.Business.Utilizadores.Utilizador ut, QuabeLor.Business.Produtos.Refeicoes.Refeicao refeicao, int quant)
        {
            // Wraps the single meal in a one-item list so the list overload does the work.
            var l = new RefeicaoList(Sige3AppBase.Database);
            l.Add(refeicao);
            return Anula(TransStart, ut, l, quant, Sige3AppBase.Now);
        }

        public static QuabeLor.Business.Refeicoes.RefeicaoAnulacaoResult Anula(bool TransStart, QuabeLor.Business.Utilizadores.Utilizador ut, QuabeLor.Business.Produtos.Refeicoes.RefeicaoList refeicao, int quant, DateTime data)
        {
            // Starting as Ok means a request for zero or fewer meals returns success without
            // touching any meal.
            QuabeLor.Business.Refeicoes.RefeicaoAnulacaoResult resultado = RefeicaoAnulacaoResult.Ok();

            int quantrefeicao;

            int idxref = 0;

            // Limpar as refeições com saldo "0"
            refeicao.RemoveAll(p => p.Saldo <= 0);

            // Each pass cancels from at most one meal and lowers quant by the amount cancelled.
            while (quant > 0)
            {
                try
                {
                    // idxref advances before any check, so a skipped meal is not revisited.
                    // Running out of meals while quant is still positive returns
                    // MarcacoesInsuficientes. Example: quant 5 over meals with 2 and 2 booked
                    // cancels 2, then 2, then returns that result on the third pass, and the first
                    // two cancellations stay in place.
                    var rec = idxref < refeicao.Count ? refeicao[idxref++] : null;
                    if (rec == null)
                        return QuabeLor.Business.Refeicoes.RefeicaoAnulacaoResult.MarcacoesInsuficientes();
                    // A meal with no booking is skipped; continue re-tests the loop with quant
                    // unchanged.
                    if (rec.GetMarcacao() == null) continue;

                    // Takes the smaller of the remaining quantity and the booked count: quant 3
                    // with 5 booked cancels 3, while quant 7 with 5 booked cancels 5 and leaves 2.
                    if (rec.RefeicoesMarcadas > quant)
                        quantrefeicao = quant;
                    else
                        quantrefeicao = rec.RefeicoesMarcadas;

                    var pr = new ProdutoRefeicao(rec.Data, rec.Refeitorio.GetAsList(), rec.Periodo, rec.Produto, null, null, 0);

                    // A booking that came from SIGA stops the whole run with RefeicaoSIGA, and
                    // cancellations already made are kept.
                    if(rec.GetMarcacao().Origem == RefeicaoOrigem.SIGA)
                    {
                        return RefeicaoAnulacaoResult.RefeicaoSIGA();
                    }
                    // Internal documents get their own meal series, and every other document type
                    // uses the regular one.
                    var serie = (rec.GetMarcacao().DocumentoLinha.Documento as Documento).TipoDocumentoTipo == QuabeLor.Types.Enums2.TiposDocumento.DocInterno
                        ? Sige3AppBase.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.TipoDocRefeicaoInterno, null)
                        : Sige3AppBase.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.TipoDocRefeicao, null);


                    resultado = pr.Anula(TransStart, rec, serie, quantrefeicao, false);
                    quant = quant - quantrefeicao;

                }
                catch (Exception ex)
                {
                    // An exception becomes an Error result, which the check below returns at once.
                    resultado = RefeicaoAnulacaoResult.Error(ex);
                }

                // The first failed cancellation ends the loop, and that result is what is
                // returned.
                if (!resultado.IsOk())
                    return resultado;
            }
            return resultado;
        }

        public static QuabeLor.Business.Refeicoes.RefeicaoAnulacaoResult AnulaConsumo(bool TransStart, QuabeLor.Business.Utilizadores.Utilizador ut, QuabeLor.Business.Produtos.Refeicoes.Refeicao refeicao, int quant, RefeicaoOrigem origem, bool duplicado = false)
        {
            int quantConsumos = 0;

            // A transaction is begun only when TransStart says this call owns it; the commit and
            // rollbacks below use the same flag.
            Sige3AppBase.Database.StartTransactionIfStartedByMe(TransStart);
            try
            {
                int idxhisto = 0;
                var histo = refeicao.GetHistorico();

                while (quant > 0)
                {
                    var rechist = histo[idxhisto++];
                    // A null history entry means there are too few consumptions to cover quant.
                    if (rechist == null)
                        return RefeicaoAnulacaoResult.ConsumoInsuficiente();

                    // Only consumption entries are reversed; entries of other types are passed
                    // over without changing quant.
                    if (rechist.Tipo != RefeicaoMarcacaoTipos.Consumo)
                        continue;

                    // A consumption already in an invoiced basket needs the operator's
                    // confirmation; declining rolls back and returns ConsumoFaturado.
                    if (rechist.CestoCompraFaturado())
                    {
                        if (!QuabeLor.Forms.MsgBox.AskYesOrNo("Consumo já processado para faturar. Pretende continuar?"))
                        {
                            Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                            return RefeicaoAnulacaoResult.ConsumoFaturado();
                        }
                    }


                    // Reverses either the remainder or the whole entry: quant 3 over consumptions
                    // of 2 and then 4 reverses all 2, then 1 of the 4.
                    if (rechist.Quant > quant)
                    {
                        refeicao.RefeicoesConsumidas -= quant;
                        quantConsumos = quant;
                        quant = 0;
                    }
                    else
                    {
                        refeicao.RefeicoesConsumidas -= rechist.Quant;
                        quantConsumos = rechist.Quant;
                        quant -= rechist.Quant;
                    }

                    // Each reversed amount is recorded as a new AnulacaoConsumo history row that
                    // copies the consumption's meal, cycle, escalão, product and refectory keys.
                    var histo2 = new RefeicaoHistorico(Sige3AppBase.Database);
                    histo2.Tipo = RefeicaoMarcacaoTipos.AnulacaoConsumo;
                    histo2.Data = Sige3AppBase.Now;
                    histo2.refRefeicao = rechist.refRefeicao;
                    histo2.Quantidade = quantConsumos;
                    histo2.refCiclo = rechist.refCiclo;
                    histo2.refEscalao = rechist.refEscalao;
                    histo2.refProduto = rechist.refProduto;
                    histo2.refRefeitorio = rechist.refRefeitorio;
                    histo2.Origem = origem;
                    histo2.Insert();
                    // For duplicates with SIGA integration active, a ConsumosEnviados row pointing
                    // at the new history row's ID is added, which is why it follows
                    // histo2.Insert().
                    if (duplicado && Sige3AppBase.SIGE.Params.Integracoes.IntegracaoSIGAActiva)
                    {
                        var consuEnvi = new QuabeLor.Business.SIGADocumentoS.ConsumosEnviados(Sige3AppBase.Database);
                        consuEnvi.refRefeicaoHistorico = histo2.ID;
                        consuEnvi.Data = Sige3AppBase.Now;
                        consuEnvi.InsertRow();
                    }
                }

                // The meal is saved once, after all history rows, carrying the lowered
                // RefeicoesConsumidas.
                refeicao.Update();

                Sige3AppBase.Database.CommitIfStartedByMe(TransStart);
                return RefeicaoAnulacaoResult.Ok();
            }
            catch (Exception ex)
            {
                // Any exception rolls back the transaction this call owns and returns Error.
                Sige3AppBase.Database.RollbackIfStartedByMe(TransStart);
                return RefeicaoAnulacaoResult.Error(ex);
            }
        }

    }
}
