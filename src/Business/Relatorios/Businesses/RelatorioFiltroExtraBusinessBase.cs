namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of an extra report filter, as the report designer uses it.
    /// </summary>
    public abstract class RelatorioFiltroExtraBusinessBase : ReportBusinessBase
    {
        protected RelatorioFiltroExtraBusinessBase(Filters.IRelatorioFiltroExtra parent)
            : base(parent)
        {
        }
    }
}
