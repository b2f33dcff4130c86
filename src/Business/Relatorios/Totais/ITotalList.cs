namespace QuabeLor.Business.Relatorios.Totais
{
    /// <summary>
    /// A list of group totals as the report designer sees it.
    /// </summary>
    public interface ITotalList
    {
    }
}
