namespace QuabeLor.Business.Relatorios.Querys
{
    /// <summary>
    /// An extra filter of a query as the report designer sees it.
    /// </summary>
    public interface IQueryFiltroExtra
    {
    }
}
