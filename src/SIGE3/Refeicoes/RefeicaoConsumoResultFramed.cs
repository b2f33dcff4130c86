/*
 * Wraps the RefeicaoConsumoResult given to the constructor and exposes it read-only through
 * Result, adding no behaviour of its own.
 */
namespace QuabeLor.Sige3.Refeicoes
{
    public class RefeicaoConsumoResultFramed
    {
        QuabeLor.Business.Refeicoes.RefeicaoConsumoResult _result;
        public RefeicaoConsumoResultFramed(QuabeLor.Business.Refeicoes.RefeicaoConsumoResult result)
        {
            _result = result;
        }

        public QuabeLor.Business.Refeicoes.RefeicaoConsumoResult Result
        {
            get { return _result; }
        }
    }
}
