namespace QuabeLor.Business.RelatorioContextos
{
    /// <summary>
    /// A report offered in one place of the application, as the report designer sees it.
    /// </summary>
    public interface IRelatorioContexto
    {
    }
}
