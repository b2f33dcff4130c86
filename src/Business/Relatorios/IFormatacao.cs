namespace QuabeLor.Business.Relatorios
{
    /// <summary>
    /// A conditional formatting rule of a report, as the report designer sees it.
    /// </summary>
    public interface IFormatacao
    {
    }
}
