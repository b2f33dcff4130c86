namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of group totals, as the report designer uses it.
    /// </summary>
    public abstract class TotalListBusinessBase : ReportBusinessBase
    {
        protected TotalListBusinessBase(Totais.ITotalList parent)
            : base(parent)
        {
        }
    }
}
