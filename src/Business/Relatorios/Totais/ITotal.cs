namespace QuabeLor.Business.Relatorios.Totais
{
    /// <summary>
    /// A total of a report group as the report designer sees it.
    /// </summary>
    public interface ITotal
    {
    }
}
