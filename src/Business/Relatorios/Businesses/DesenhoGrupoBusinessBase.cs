namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a drawing-to-group link, as the report designer uses it.
    /// </summary>
    public abstract class DesenhoGrupoBusinessBase : ReportBusinessBase
    {
        protected DesenhoGrupoBusinessBase(Desenhos.DesenhoGrupo parent)
            : base(parent)
        {
        }
    }
}
