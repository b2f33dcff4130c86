using System;
using QuabeLor.Business.Escaloes;
using QuabeLor.Sige3.Utilizadores;

namespace QuabeLor.Business.Utilizadores.Refeicoes
{
    /// <summary>
    /// A user who books and eats canteen meals.
    /// </summary>
    public interface IUtilizador_WithRefeicoes
    {
        /// <summary>
        /// The user's meal operations, for meals taken with that card (null: any).
        /// </summary>
        IUtilizador_Refeicoes GetRefeicoes(ItblCartao cartao);

        /// <summary>
        /// The escalão that prices the user's meals on that date.
        /// </summary>
        ItblEscalaoRefeicao GetEscalaoRefeicao(DateTime dt);
    }
}
