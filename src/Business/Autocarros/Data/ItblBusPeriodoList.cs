namespace QuabeLor.Business.Autocarros.Data
{
    /// <summary>
    /// A list of bus periods (BusPeriodoList).
    /// </summary>
    public interface ItblBusPeriodoList
    {
        int Count { get; }
    }
}
