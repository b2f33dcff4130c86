namespace QuabeLor.Business.Relatorios
{
    /// <summary>
    /// A report group (the folder a report is filed under), as the report designer sees it.
    /// </summary>
    public interface IGrupoRelatorio
    {
        long ID { get; }
    }
}
