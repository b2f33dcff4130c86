namespace QuabeLor.Business.Relatorios.Filters
{
    /// <summary>
    /// An extra filter attached to a report as the report designer sees it.
    /// </summary>
    public interface IRelatorioFiltroExtra
    {
    }
}
