namespace QuabeLor.Business
{
    /// <summary>
    /// Marks an entity whose properties can be locked against editing (those marked
    /// [BloqueiaProp]).
    /// </summary>
    public interface ISecTables
    {
    }
}
