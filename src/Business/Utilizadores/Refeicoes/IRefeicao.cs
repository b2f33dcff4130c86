using System;
using QuabeLor.Business.Refeicoes;

namespace QuabeLor.Business.Utilizadores.Refeicoes
{
    /// <summary>
    /// A user's meal on a day: who, where, which period and product, the escalão and cycle it
    /// was sold at, and its booking movement.
    /// </summary>
    public interface IRefeicao
    {
        long ID { get; }
        ItblUtilizador Utilizador { get; set; }
        ItblRefeitorio Refeitorio { get; set; }
        ItblRefeicaoPeriodo Periodo { get; set; }
        ItblProduto Produto { get; set; }
        DateTime DataRefeicao { get; set; }
        long refRefeitorio { get; set; }
        long refPeriodo { get; set; }
        long refProduto { get; set; }
        long refEscalao { get; set; }
        long refCiclo { get; set; }
        IRefeicaoHistorico GetMarcacao();
    }
}
