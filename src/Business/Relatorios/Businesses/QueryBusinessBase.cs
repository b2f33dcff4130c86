namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a report query, as the report designer uses it.
    /// </summary>
    public abstract class QueryBusinessBase : ReportBusinessBase
    {
        protected QueryBusinessBase(Querys.IQuery parent)
            : base(parent)
        {
        }
    }
}
