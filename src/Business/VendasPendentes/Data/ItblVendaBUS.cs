namespace QuabeLor.Business.VendasPendentes.Data
{
    /// <summary>
    /// A bus trip sale (a trip sold without a pass).
    /// </summary>
    public interface ItblVendaBUS
    {
    }
}
