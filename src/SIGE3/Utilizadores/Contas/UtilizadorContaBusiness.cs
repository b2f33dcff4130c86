using QuabeLor.Business.Utilizadores.Contas;

namespace QuabeLor.Sige3.Utilizadores.Contas
{
    /// <summary>
    /// The application's account logic; it keeps the base behaviour.
    /// </summary>
    public class UtilizadorContaBusiness : UtilizadorContaBusinessBase
    {
        public UtilizadorContaBusiness(UtilizadorConta parent) : base(parent) { }
    }
}
