namespace QuabeLor.Business.Relatorios
{
    /// <summary>
    /// A report as the report designer sees it.
    /// </summary>
    public interface IRelatorio
    {
        long ID { get; }
    }
}
