namespace QuabeLor.Business
{
    /// <summary>
    /// A business list of database rows of type T.
    /// </summary>
    public interface IDbList<T>
    {
    }
}
