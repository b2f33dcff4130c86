namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a report, as the report designer uses it.
    /// </summary>
    public abstract class RelatorioBusinessBase : ReportBusinessBase
    {
        protected RelatorioBusinessBase(IRelatorio parent)
            : base(parent)
        {
        }
    }
}
