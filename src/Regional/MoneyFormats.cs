namespace QuabeLor.Regional
{
    /// <summary>
    /// The MoneyFormats values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The tree names none of its members.
    /// </remarks>
    public enum MoneyFormats
    {
    }
}
