using System;
using System.Collections.Generic;
using QuabeLor.Business;
using QuabeLor.Business.Pos;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Utilizadores.Refeicoes;

namespace QuabeLor.Sige3.Utilizadores
{
    /// <summary>
    /// A user's meal operations as the shared meal logic (ProdutoRefeicao) sees them.
    /// </summary>
    public interface IUtilizador_Refeicoes
    {
        /// <summary>
        /// The per-user checks of booking the meal.
        /// </summary>
        RefeicaoVendaResult CanSell(ItblRefeitorioList refeitorios, ItblRefeicaoPeriodo periodo, ItblProduto produto, DateTime data, int quant, bool testaAgenda, bool testaRefeitorio, ISellSession sell, string nomePosto, bool testaRegra, List<IRefeicao> marcacoes, ItblRefeicaoAgenda agenda);

        /// <summary>
        /// The canteens the user eats at.
        /// </summary>
        ItblRefeitorioList GetRefeitorios();
    }
}
