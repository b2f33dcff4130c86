namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The CanCardTypes values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum CanCardTypes
    {
        empty = 0
    }
}
