namespace QuabeLor.Business.VendasPendentes.Data
{
    /// <summary>
    /// Pending sales.
    /// </summary>
    public interface ItblVendaPendenteList
    {
    }
}
