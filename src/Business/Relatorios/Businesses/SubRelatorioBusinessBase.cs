namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a sub-report link, as the report designer uses it.
    /// </summary>
    public abstract class SubRelatorioBusinessBase : ReportBusinessBase
    {
        protected SubRelatorioBusinessBase(FiltroSubReport.ISubRelatorio parent)
            : base(parent)
        {
        }
    }
}
