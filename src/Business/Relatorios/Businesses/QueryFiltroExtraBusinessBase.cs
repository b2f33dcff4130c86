namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of an extra query filter, as the report designer uses it.
    /// </summary>
    public abstract class QueryFiltroExtraBusinessBase : ReportBusinessBase
    {
        protected QueryFiltroExtraBusinessBase(Querys.IQueryFiltroExtra parent)
            : base(parent)
        {
        }
    }
}
