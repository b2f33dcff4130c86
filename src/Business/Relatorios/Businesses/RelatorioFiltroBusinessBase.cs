namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a report filter link, as the report designer uses it.
    /// </summary>
    public abstract class RelatorioFiltroBusinessBase : ReportBusinessBase
    {
        protected RelatorioFiltroBusinessBase(Filters.IRelatorioFiltro parent)
            : base(parent)
        {
        }
    }
}
