namespace QuabeLor.Business.Relatorios.Businesses
{
    /// <summary>
    /// Business side of a list of group sort orders, as the report designer uses it.
    /// </summary>
    public abstract class GrupoOrdenacaoListBusinessBase : ReportBusinessBase
    {
        protected GrupoOrdenacaoListBusinessBase(Grupos.IGrupoOrdenacaoList parent)
            : base(parent)
        {
        }
    }
}
