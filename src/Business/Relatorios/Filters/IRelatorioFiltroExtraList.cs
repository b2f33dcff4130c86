namespace QuabeLor.Business.Relatorios.Filters
{
    /// <summary>
    /// A list of extra report filters as the report designer sees it.
    /// </summary>
    public interface IRelatorioFiltroExtraList
    {
    }
}
