namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// The bus logic of a user (Utilizador).
    /// </summary>
    public class UtilizadorBus : UtilizadorBusBase
    {
        public UtilizadorBus(Utilizador parent) : base(parent) { }
    }
}
