using QuabeLor.Sige3.Refeicoes;

namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// A meal booking rule (deadlines, fines, cancellation) as the shared meal logic sees it.
    /// </summary>
    public interface ItblRefeicaoRegra
    {
        RefeicaoRegraBusinessBase GetBusiness();
    }
}
