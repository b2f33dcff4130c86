namespace QuabeLor.Business.Autocarros.Data
{
    /// <summary>
    /// A list of bus passes (BusPasseList).
    /// </summary>
    public interface ItblBusPasseList
    {
        int Count { get; }
    }
}
