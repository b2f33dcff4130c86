namespace QuabeLor.Business
{
    /// <summary>
    /// A card (Cartao), as meal consumption receives it.
    /// </summary>
    public interface ItblCartao
    {
    }
}
