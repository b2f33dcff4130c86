namespace QuabeLor.Business.Escaloes
{
    /// <summary>
    /// A user with a main and an alternative escalão.
    /// </summary>
    public interface IUtilizador_WithEscalao2
    {
        IUtilizador_Escacaloes2Base GetEscaloes();
    }
}
