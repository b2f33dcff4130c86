namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The Meses values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The tree names none of its members.
    /// </remarks>
    public enum Meses
    {
    }
}
