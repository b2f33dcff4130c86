/*
 * Static entry points for account and meal operations that check their inputs and hand the work to
 * account or user objects. The account methods turn a non-positive amount or a missing account
 * into a failed result before any account call is made. The meal purchase methods guard only
 * against a missing user, and ConsumirRefeicao has no guard. Where a method takes TransStart, it
 * passes the flag through unchanged.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business;
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Data;
using QuabeLor.Types;
using QuabeLor.Types.Enums;

namespace QuabeLor.Sige3.Gestor
{
    public static class Gestor
    {
        public static Users.Pontos.ConverterResult ConverterPontos(bool TransStart, UtilizadorConta conta, decimal valor, Plano caixa)
        {
            // The amount is checked before the account, so a zero amount on a null account reports
            // ValorNegativo, not ContaNull.
            if (valor <= 0)
                return Users.Pontos.ConverterResult.ValorNegativo();

            if (conta == null)
                return Users.Pontos.ConverterResult.ContaNull();

            // Passes the account's own Plano along with the caller's caixa.
            var docresult = conta.ConverterPontos(TransStart, valor, conta.Plano, caixa);
            // A null document from the account becomes DocumentoNull instead of a success.
            if (docresult == null)
                return Users.Pontos.ConverterResult.DocumentoNull();

            return Users.Pontos.ConverterResult.Ok(docresult);
        }


        public static ActionResult<Documento> Carregar(bool TransStart, UtilizadorConta conta, decimal valor, DocumentoPagamentoList pagamentos)
        {
            if (valor <= 0)
                return ActionResult.New<Documento>(null, QuabeLor.Strings.MioResources.OValorNaoEValido, false);

            if (conta == null)
                return ActionResult.New<Documento>(null, QuabeLor.Strings.MioResources.ContaNull, false);

            // The account's result is returned as it is, including its own failures.
            return conta.Carregamento(TransStart, valor, pagamentos);

        }

        public static QuabeLor.Business.Utilizadores.Contas.RetornarSaldoResult RetornarSaldo(bool TransStart, QuabeLor.Business.Utilizadores.Contas.UtilizadorConta conta)
        {
            if (conta == null)
                return QuabeLor.Business.Utilizadores.Contas.RetornarSaldoResult.ContaNull();

            // Passes null instead of a payment list.
            return conta.RetornarSaldo(TransStart, null);
        }

        public static QuabeLor.Business.Escaloes.dbEscalao CreateNewEscalao(QuabeLor.Data.Sige3.Sige3Database db)
        {
            // Creates a new escalão object bound to the given database.
            return new QuabeLor.Business.Escaloes.dbEscalao(db);
        }

        public static QuabeLor.Business.Refeicoes.RefeicaoConsumoResult ConsumirRefeicao(QuabeLor.Business.Utilizadores.Utilizador ut, QuabeLor.Business.Refeicoes.ItblRefeitorioList refeitorios, QuabeLor.Business.Produtos.Refeicoes.Periodo periodo, DateTime data, int quant, QuabeLor.Business.Produtos.Produto produto, Cartao cartao)
        {
            // Builds a request for the user, date, refectories and period, then consumes quant
            // through it with the product and card, using fixed flags for the other arguments.
            var rec = new QuabeLor.Business.Refeicoes.RefeicaoConsumoRequest(ut, data, refeitorios, periodo);
            return rec.Consumir(quant, true, false, null, false, null, produto, cartao);
        }

        public static QuabeLor.Business.Refeicoes.RefeicaoVendaResult CompraRefeicao(bool TransStart, QuabeLor.Business.Utilizadores.Utilizador ut, QuabeLor.Business.Produtos.Produto produto, QuabeLor.Business.Refeicoes.ItblRefeitorioList refeitorios, QuabeLor.Business.Produtos.Refeicoes.Periodo periodo, DateTime data, Double qtd)
        {
            if (ut == null)
            {
                return RefeicaoVendaResult.UtilizadorNull();
            }

            // Buys through the user's meal collection, fetched with a null argument; the flags
            // between date and quantity are fixed here, so callers cannot vary them.
            return ut.GetRefeicoes(null).Comprar(TransStart, refeitorios, periodo, produto, data, true, false, null, qtd, true);
        }
        public static QuabeLor.Business.Refeicoes.RefeicaoVendaResult CompraRefeicaoPeriodo(bool TransStart, QuabeLor.Business.Utilizadores.Utilizador ut, QuabeLor.Business.Produtos.Produto produto, QuabeLor.Business.Refeicoes.ItblRefeitorioList refeitorios, Periodo periodo, List<DateTime> datas, bool testaregra, bool ForcaMulta, bool docInterno = false)
        {
            if (ut == null)
            {
                return RefeicaoVendaResult.UtilizadorNull();
            }

            // Passes testaregra, ForcaMulta and docInterno through and adds the user's own
            // RefeicoesMultiplas setting.
            return ut.GetRefeicoes(null).ComprarPeriodo(TransStart, refeitorios, periodo, produto, datas, true, ForcaMulta, null, testaregra, ut.RefeicoesMultiplas, docInterno);
        }
    }
}
