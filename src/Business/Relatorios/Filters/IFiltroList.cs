namespace QuabeLor.Business.Relatorios.Filters
{
    /// <summary>
    /// A list of report filters as the report designer sees it.
    /// </summary>
    public interface IFiltroList
    {
    }
}
