namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// A user who travels by the school buses.
    /// </summary>
    public interface IUtilizador_WithBus
    {
        UtilizadorBusBase GetBus();
    }
}
