namespace QuabeLor.Data
{
    /// <summary>
    /// A row that can be read by its ID.
    /// </summary>
    public interface IDBEntity
    {
        bool Select(long ID);
    }
}
