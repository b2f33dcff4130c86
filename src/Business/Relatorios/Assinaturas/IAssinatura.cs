namespace QuabeLor.Business.Relatorios.Assinaturas
{
    /// <summary>
    /// A signature block of a report as the report designer sees it.
    /// </summary>
    public interface IAssinatura
    {
    }
}
