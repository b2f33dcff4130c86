namespace QuabeLor.Business.Escaloes
{
    /// <summary>
    /// The escalão that prices a user's products.
    /// </summary>
    public interface ItblEscalaoProduto : ItblEscaloes
    {
    }
}
