namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of sub-report links, as the report designer uses it.
    /// </summary>
    public abstract class SubRelatorioListBusinessBase : ReportBusinessBase
    {
        protected SubRelatorioListBusinessBase(FiltroSubReport.ISubRelatorioList parent)
            : base(parent)
        {
        }
    }
}
