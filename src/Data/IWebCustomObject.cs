namespace QuabeLor.Data
{
    /// <summary>
    /// An object the web services hand out in a shape of its own (not a table row). Marker: it has no members.
    /// </summary>
    public interface IWebCustomObject
    {
    }
}
