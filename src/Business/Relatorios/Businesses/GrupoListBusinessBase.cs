namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of report groups, as the report designer uses it.
    /// </summary>
    public abstract class GrupoListBusinessBase : ReportBusinessBase
    {
        protected GrupoListBusinessBase(Grupos.IGrupoList parent)
            : base(parent)
        {
        }
    }
}
