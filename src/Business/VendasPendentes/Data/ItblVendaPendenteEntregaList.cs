namespace QuabeLor.Business.VendasPendentes.Data
{
    /// <summary>
    /// Deliveries of a pending sale.
    /// </summary>
    public interface ItblVendaPendenteEntregaList
    {
    }
}
