namespace QuabeLor.Business.VendasPendentes.Data
{
    /// <summary>
    /// Bus passes and tickets bought (pending trips).
    /// </summary>
    public interface ItblVendaPendenteBUSList
    {
    }
}
