namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of report group folders, as the report designer uses it.
    /// </summary>
    public abstract class GrupoRelatorioListBusinessBase : ReportBusinessBase
    {
        protected GrupoRelatorioListBusinessBase(GrupoRelatorios.IGrupoRelatorioList parent)
            : base(parent)
        {
        }
    }
}
