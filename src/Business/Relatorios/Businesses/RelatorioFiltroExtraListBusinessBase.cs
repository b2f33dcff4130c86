namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of extra report filters, as the report designer uses it.
    /// </summary>
    public abstract class RelatorioFiltroExtraListBusinessBase : ReportBusinessBase
    {
        protected RelatorioFiltroExtraListBusinessBase(Filters.IRelatorioFiltroExtraList parent)
            : base(parent)
        {
        }
    }
}
