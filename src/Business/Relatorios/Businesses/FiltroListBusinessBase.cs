namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of report filters, as the report designer uses it.
    /// </summary>
    public abstract class FiltroListBusinessBase : ReportBusinessBase
    {
        protected FiltroListBusinessBase(Filters.IFiltroList parent)
            : base(parent)
        {
        }
    }
}
