namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of reports, as the report designer uses it.
    /// </summary>
    public abstract class RelatorioListBusinessBase : ReportBusinessBase
    {
        protected RelatorioListBusinessBase(IRelatorioList parent)
            : base(parent)
        {
        }
    }
}
