namespace QuabeLor.Business.Relatorios
{
    /// <summary>
    /// A list of reports as the report designer sees it.
    /// </summary>
    public interface IRelatorioList
    {
    }
}
