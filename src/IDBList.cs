namespace QuabeLor
{
    /// <summary>
    /// Marks a business entity that is listed from the database (documents, products, clients).
    /// </summary>
    public interface IDBList
    {
    }
}
