namespace QuabeLor.Business.VendasPendentes.Data
{
    /// <summary>
    /// Trips taken from a bus pass or ticket.
    /// </summary>
    public interface ItblVendaPendenteEntregaBUSList : System.Collections.IEnumerable
    {
    }
}
