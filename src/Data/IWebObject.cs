namespace QuabeLor.Data
{
    /// <summary>
    /// An object the web services hand out as it is. Marker: it has no members.
    /// </summary>
    public interface IWebObject
    {
    }
}
