namespace QuabeLor.Business
{
    /// <summary>
    /// System data printed on reports: licence holder, operator, program version and system.
    /// </summary>
    public interface IInfoSistema
    {
        string LicencaNome { get; }
        string OperadorNome { get; }
        string ApplicationVersion { get; }
        string AplicacaoTipo { get; }
    }
}
