namespace QuabeLor.Data
{
    /// <summary>
    /// A list the web services hand out as it is. Marker: it has no members.
    /// </summary>
    public interface IWebList
    {
    }
}
