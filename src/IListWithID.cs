namespace QuabeLor
{
    /// <summary>
    /// A list of rows with IDs (IEntityWithID).
    /// </summary>
    public interface IListWithID
    {
    }
}
