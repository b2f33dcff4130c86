namespace QuabeLor.Data
{
    /// <summary>
    /// What the list classes need of a row: fill it from the reader, and the database it belongs to.
    /// </summary>
    internal interface IDBRow
    {
        bool ReadRow(IMioDataReader dr);
        IDBBase RowDatabase { get; }
    }
}
