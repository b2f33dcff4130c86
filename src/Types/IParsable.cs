namespace QuabeLor.Types
{
    /// <summary>
    /// Marks a business entity whose values can be read from and written to text (documents,
    /// products, clients).
    /// </summary>
    public interface IParsable
    {
    }
}
