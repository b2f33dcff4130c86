namespace QuabeLor.Business.VendasPendentes
{
    /// <summary>
    /// A pending sale (goods paid now, delivered later) as the shared sale logic sees it.
    /// </summary>
    public interface ItblVendaPendente
    {
    }
}
