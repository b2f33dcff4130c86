namespace QuabeLor.Business.Autocarros.Data
{
    /// <summary>
    /// A bus zone (BusZona).
    /// </summary>
    public interface ItblBusZona
    {
        long ID { get; }
    }
}
