namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of drawing-to-group links, as the report designer uses it.
    /// </summary>
    public abstract class DesenhoGrupoListBusinessBase : ReportBusinessBase
    {
        protected DesenhoGrupoListBusinessBase(Desenhos.DesenhoGrupoList parent)
            : base(parent)
        {
        }
    }
}
