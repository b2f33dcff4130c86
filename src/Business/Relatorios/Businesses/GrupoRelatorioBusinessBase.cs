namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a report group folder, as the report designer uses it.
    /// </summary>
    public abstract class GrupoRelatorioBusinessBase : ReportBusinessBase
    {
        protected GrupoRelatorioBusinessBase(IGrupoRelatorio parent)
            : base(parent)
        {
        }
    }
}
