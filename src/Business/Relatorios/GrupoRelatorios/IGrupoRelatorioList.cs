namespace QuabeLor.Business.Relatorios.GrupoRelatorios
{
    /// <summary>
    /// A list of report groups as the report designer sees it.
    /// </summary>
    public interface IGrupoRelatorioList
    {
    }
}
