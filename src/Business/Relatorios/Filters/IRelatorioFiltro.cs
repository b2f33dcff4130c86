namespace QuabeLor.Business.Relatorios.Filters
{
    /// <summary>
    /// A filter attached to a report as the report designer sees it.
    /// </summary>
    public interface IRelatorioFiltro
    {
    }
}
