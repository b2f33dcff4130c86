namespace QuabeLor.Business.Relatorios.Desenhos
{
    /// <summary>
    /// An image of a report design as the report designer sees it.
    /// </summary>
    public interface IDesignImagem
    {
    }
}
