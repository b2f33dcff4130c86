using System;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// A meal being sold: the meal product on a date and period, for some canteens, under a
    /// booking rule, and its price for an account.
    /// </summary>
    public interface IProdutoRefeicao
    {
        ItblProduto Produto { get; }
        DateTime Data { get; }
        ItblRefeicaoPeriodo Periodo { get; }
        ItblRefeitorioList Refeitorios { get; }
        ItblRefeicaoRegra Regra { get; }

        /// <summary>
        /// Same day, canteens, period and product.
        /// </summary>
        bool IsTheSame(IProdutoRefeicao refeicao);

        /// <summary>
        /// The meal's price on the account: by the class category (ppc) or price table (tabelap)
        /// when given, else the account's or escalão's price; with the fine when ismulta.
        /// </summary>
        PrecoRefeicao GetPrecoRefeicao(ItblUtilizadorConta conta, ItblProdutoPrecoTipos ppc, ItblProdutoPrecoTipos tabelap, long classeid, bool ismulta);
    }
}
