namespace QuabeLor.Business.Relatorios.Querys
{
    /// <summary>
    /// A report query (stored SQL) as the report designer sees it.
    /// </summary>
    public interface IQuery
    {
        long ID { get; }
    }
}
