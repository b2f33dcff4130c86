namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a report group, as the report designer uses it.
    /// </summary>
    public abstract class GrupoBusinessBase : ReportBusinessBase
    {
        protected GrupoBusinessBase(Grupos.IGrupo parent)
            : base(parent)
        {
        }
    }
}
