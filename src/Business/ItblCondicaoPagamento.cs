namespace QuabeLor.Business
{
    /// <summary>
    /// A payment condition (e.g. 30 days) as the shared client logic sees it.
    /// </summary>
    public interface ItblCondicaoPagamento
    {
    }
}
