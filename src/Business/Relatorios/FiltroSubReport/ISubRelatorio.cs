namespace QuabeLor.Business.Relatorios.FiltroSubReport
{
    /// <summary>
    /// A sub-report link as the report designer sees it.
    /// </summary>
    public interface ISubRelatorio
    {
    }
}
