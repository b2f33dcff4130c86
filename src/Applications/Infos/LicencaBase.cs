namespace QuabeLor.Applications.Infos
{
    /// <summary>
    /// Plain licence holder data.
    /// </summary>
    public class LicencaBase : ILicencaBase
    {
        public string Nome { get; set; }
    }
}
