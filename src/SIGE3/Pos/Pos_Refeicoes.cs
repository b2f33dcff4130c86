/*
 * Cancels meal bookings and builds the point-of-sale meal list for a user. Each Cancelar overload
 * builds a ProdutoRefeicao from the booking's date, canteen, period, product and rule. It then
 * picks a document series from the type of the booking's original document and delegates the
 * cancellation of one unit to ProdutoRefeicao.Anula. The overloads differ in where the rule comes
 * from and in whether the rules are tested: the caller's flag, security checks plus the booking
 * date, or always, with an agenda.
 */
using System;

using QuabeLor.Business;
using QuabeLor.Data;
using QuabeLor.Types.Enums;
using Enums = QuabeLor.Types.Enums;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Refeicoes;
using SegurancaRefeicoes = global::SecurityNS.Securities.ComprasVendasCarregamentos.Refeicoes;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Documentos;
using QuabeLor.Sige3;
using QuabeLor.Business.Produtos;
namespace QuabeLor.Sige3.Pos
{
    /// <summary>
    /// Classe que contem métodos auxilares usados para agilizar o processo de 
    /// Marcar, gerar consumos e regularizar dividas em caixa de Refeições
    /// </summary>
    public static class Pos_Refeicoes
    {
        /// <summary>
        /// Cancela uma determinada marcação
        /// </summary>
        /// <param name="TransStart">Indica se a transacção deve ser iniciada ou se já existe uma aberta</param>
        /// <param name="refeicao">Dados da marcação a cancelar</param>
        /// <param name="testaregra">Indica se a devem ser aplicadas as regras definidas para o utilizador</param>
        /// <returns>Resultado da anulação</returns>
        public static RefeicaoAnulacaoResult Cancelar(bool TransStart, Refeicao refeicao, bool testaregra)
        {
            // The rule comes from RefeicaoRegra.GetBy for this booking. The product is built
            // before the booking is checked, so it is created even when the call returns early.
            var prodMenu = new ProdutoRefeicao(refeicao.Data, refeicao.Refeitorio.GetAsList(), (ItblRefeicaoPeriodo)refeicao.Periodo, (ItblProduto)refeicao.Produto, (ItblRefeicaoRegra)RefeicaoRegra.GetBy(refeicao), null);



            // Because of the as cast, a booking that is not a RefeicaoHistorico is treated like a
            // missing one and reported as insufficient bookings.
            RefeicaoHistorico marcacao = refeicao.GetMarcacao() as RefeicaoHistorico;


            if (marcacao == null)
                return RefeicaoAnulacaoResult.MarcacoesInsuficientes();

            RefeicaoAnulacaoResult res;
            TipoDocumentoSerie serie;
            // Bookings whose document is a lunch order are reversed in the customer-order series,
            // and all others in the cash-sale series. In both cases the series is looked up for
            // the current application time.
            if (marcacao.DocumentoLinha.Documento.TipoDocumentoTipo == TiposDocumento.EncomendaDeAlmoco)
                serie = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.EncomendaDeCliente, null);
            else
                serie = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.VendaADinheiro, null);

            // The user is fetched twice, once here for the normal account and again inside the
            // Anula call.
            ItblUtilizadorConta conta = refeicao.GetUtilizador().GetContaNormal();

            // A normal account with a positive ID is cancelled against that account at the meal's
            // price. Without one, cancellation goes through the booking itself. Both paths cancel
            // a quantity of 1 and pass the booking's original document.
            if (conta != null && conta.ID > 0)
            {
                res = prodMenu.Anula(TransStart, refeicao.GetUtilizador(), serie, conta, 1, refeicao.GetPrecoRefeicao(), testaregra, null, marcacao.DocumentoLinha.Documento);
            }
            else
                res = prodMenu.Anula(TransStart, refeicao, serie, 1, testaregra, null, marcacao.DocumentoLinha.Documento);

            return res;
        }
        /// <summary>
        /// Cancela uma determinada marcação
        /// </summary>
        /// <param name="TransStart">Indica se a transacção deve ser iniciada ou se já existe uma aberta</param>
        /// <param name="refeicao">Marcação a cancelar</param>
        /// <returns>Resultado da anulação</returns>
        public static RefeicaoAnulacaoResult Cancelar(bool TransStart, Refeicao refeicao)
        {

            if (refeicao.GetMarcacao() == null)
                return RefeicaoAnulacaoResult.MarcacoesInsuficientes();
            // A booking whose balance is zero also counts as insufficient, so nothing is
            // cancelled.
            if (refeicao.Saldo == 0)
                return RefeicaoAnulacaoResult.MarcacoesInsuficientes();


            var prodMenu = new ProdutoRefeicao(refeicao.Data, refeicao.Refeitorio.GetAsList(), (ItblRefeicaoPeriodo)refeicao.Periodo, (ItblProduto)refeicao.Produto, (ItblRefeicaoRegra)RefeicaoRegra.GetBy(refeicao), null);
            // Rules are skipped by default and become mandatory through either of the two checks
            // below.
            bool testaregra = false;

            // Rules are tested only when the user holds neither permission. Holding either one is
            // enough to skip them, as long as the booking date has not passed.
            if ((Sige3AppBase.Instance.CheckSecurity(ActionType.AddActionToParameters, SegurancaRefeicoes.AnularSemRegra.ActionName)).Ok == false && (Sige3AppBase.Instance.CheckSecurity(ActionType.AddActionToParameters, SegurancaRefeicoes.MarcarRefeicoesEDesmarcarSemTerEmContaAsRegras.ActionName)).Ok == false)
                testaregra = true;

            // Only dates are compared. A booking for today is never treated as past, whatever the
            // time, while yesterday's booking always forces the rules.
            if (refeicao.Data.Date < Sige3AppBase.Now.Date)
                testaregra = true;

            RefeicaoAnulacaoResult res = null;
            TipoDocumentoSerie serie;
            if (refeicao.GetMarcacao().DocumentoLinha.Documento.TipoDocumentoTipo == TiposDocumento.EncomendaDeAlmoco)
                serie = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.EncomendaDeCliente, null);
            else
                serie = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.VendaADinheiro, null);
            // Unlike the first overload, neither an account nor the original document is passed
            // here.
            res = prodMenu.Anula(TransStart, refeicao, serie, 1, testaregra); ;

            return res;
        }
        /// <summary>
        /// Método que permite cancelar uma refeição tendo em conta os dados de uma determinada produçao/agenda
        /// </summary>
        public static RefeicaoAnulacaoResult Cancelar(bool TransStart, Refeicao refeicao, RefeicaoAgenda agenda)
        {
            if (refeicao == null)
                return RefeicaoAnulacaoResult.MarcacoesInsuficientes();

            IRefeicaoHistorico marcacao = refeicao.GetMarcacao();

            if (marcacao == null)
                return RefeicaoAnulacaoResult.MarcacoesInsuficientes();

            // The rule and the agenda come from the production agenda instead of
            // RefeicaoRegra.GetBy.
            var prodMenu = new ProdutoRefeicao(refeicao.Data, refeicao.Refeitorio.GetAsList(), (ItblRefeicaoPeriodo)refeicao.Periodo, (ItblProduto)refeicao.Produto, (ItblRefeicaoRegra)agenda.RefeicaoRegra, null, agenda, 0);

            RefeicaoAnulacaoResult res;

            TipoDocumentoSerie serie;
            if (refeicao.GetMarcacao().DocumentoLinha.Documento.TipoDocumentoTipo == TiposDocumento.EncomendaDeAlmoco)
                serie = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.EncomendaDeCliente, null);
            else
                serie = MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.VendaADinheiro, null);
            // Rules are always tested on this path, with no permission or date check.
            res = prodMenu.Anula(TransStart, refeicao, serie, 1, true);
            return res;
        }
        public static PosRefeicoesList GetRefeicoes(Utilizador ut, DateTime dti, DateTime dtf)
        {
            // Builds a new list on every call for the user between the two dates.
            return new PosRefeicoesList(ut, dti, dtf);
        }
    }
}
