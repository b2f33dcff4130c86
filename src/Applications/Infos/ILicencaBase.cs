namespace QuabeLor.Applications.Infos
{
    /// <summary>
    /// Who the installation is licensed to.
    /// </summary>
    public interface ILicencaBase
    {
        string Nome { get; set; }
    }
}
