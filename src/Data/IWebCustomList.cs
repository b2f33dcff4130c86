namespace QuabeLor.Data
{
    /// <summary>
    /// A list the web services hand out in a shape of its own. Marker: it has no members.
    /// </summary>
    public interface IWebCustomList
    {
    }
}
