namespace QuabeLor.Business.Autocarros.Data
{
    /// <summary>
    /// A group of bus zones.
    /// </summary>
    public interface ItblBusZonaGrupo
    {
        long ID { get; }
    }
}
