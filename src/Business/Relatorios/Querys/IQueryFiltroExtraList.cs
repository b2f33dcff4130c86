namespace QuabeLor.Business.Relatorios.Querys
{
    /// <summary>
    /// A list of extra query filters as the report designer sees it.
    /// </summary>
    public interface IQueryFiltroExtraList
    {
    }
}
