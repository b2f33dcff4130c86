namespace QuabeLor.Business.Relatorios.FiltroSubReport
{
    /// <summary>
    /// A list of sub-report links as the report designer sees it.
    /// </summary>
    public interface ISubRelatorioList
    {
    }
}
