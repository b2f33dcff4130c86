namespace QuabeLor.Business.Relatorios.Fontes
{
    /// <summary>
    /// A list of report fonts as the report designer sees it.
    /// </summary>
    public interface IFonteList
    {
    }
}
