namespace QuabeLor.Business
{
    /// <summary>
    /// A vending machine (Vending).
    /// </summary>
    public interface ItblVending
    {
    }
}
