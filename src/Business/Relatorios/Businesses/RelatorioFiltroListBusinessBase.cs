namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of report filter links, as the report designer uses it.
    /// </summary>
    public abstract class RelatorioFiltroListBusinessBase : ReportBusinessBase
    {
        protected RelatorioFiltroListBusinessBase(Filters.IRelatorioFiltroList parent)
            : base(parent)
        {
        }
    }
}
