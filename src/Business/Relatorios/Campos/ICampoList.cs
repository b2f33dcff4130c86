namespace QuabeLor.Business.Relatorios.Campos
{
    /// <summary>
    /// A list of report fields as the report designer sees it.
    /// </summary>
    public interface ICampoList
    {
    }
}
