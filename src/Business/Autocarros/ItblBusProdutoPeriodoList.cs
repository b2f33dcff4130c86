namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// The validity periods of a bus product.
    /// </summary>
    public interface ItblBusProdutoPeriodoList
    {
    }
}
