namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a report filter, as the report designer uses it.
    /// </summary>
    public abstract class FiltroBusinessBase : ReportBusinessBase
    {
        protected FiltroBusinessBase(Filters.IFiltro parent)
            : base(parent)
        {
        }
    }
}
