namespace QuabeLor.Business.Relatorios.Filters
{
    /// <summary>
    /// A report filter as the report designer sees it.
    /// </summary>
    public interface IFiltro
    {
    }
}
