namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of extra query filters, as the report designer uses it.
    /// </summary>
    public abstract class QueryFiltroExtraListBusinessBase : ReportBusinessBase
    {
        protected QueryFiltroExtraListBusinessBase(Querys.IQueryFiltroExtraList parent)
            : base(parent)
        {
        }
    }
}
