namespace QuabeLor
{
    /// <summary>
    /// A row with an ID.
    /// </summary>
    public interface IEntityWithID
    {
        long ID { get; }
    }
}
