namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a group sort order, as the report designer uses it.
    /// </summary>
    public abstract class GrupoOrdenacaoBusinessBase : ReportBusinessBase
    {
        protected GrupoOrdenacaoBusinessBase(Grupos.IGrupoOrdenacao parent)
            : base(parent)
        {
        }
    }
}
