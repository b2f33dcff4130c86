namespace QuabeLor.Business.Relatorios.Querys
{
    /// <summary>
    /// A list of report queries as the report designer sees it.
    /// </summary>
    public interface IQueryList
    {
    }
}
