namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of report queries, as the report designer uses it.
    /// </summary>
    public abstract class QueryListBusinessBase : ReportBusinessBase
    {
        protected QueryListBusinessBase(Querys.IQueryList parent)
            : base(parent)
        {
        }
    }
}
