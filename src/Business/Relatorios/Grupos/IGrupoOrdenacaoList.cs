namespace QuabeLor.Business.Relatorios.Grupos
{
    /// <summary>
    /// A list of group sort orders as the report designer sees it.
    /// </summary>
    public interface IGrupoOrdenacaoList
    {
    }
}
