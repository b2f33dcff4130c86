namespace QuabeLor.Business.Relatorios.Desenhos
{
    /// <summary>
    /// A line of a report design as the report designer sees it.
    /// </summary>
    public interface IDesignLinha
    {
    }
}
