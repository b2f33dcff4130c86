namespace QuabeLor
{
    /// <summary>
    /// An entity that outside systems know by their own key.
    /// </summary>
    public interface IExternalEntity
    {
        string ExternalID { get; set; }
    }
}
