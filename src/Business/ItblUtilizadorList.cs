namespace QuabeLor.Business
{
    /// <summary>
    /// A list of users (UtilizadorList).
    /// </summary>
    public interface ItblUtilizadorList
    {
    }
}
