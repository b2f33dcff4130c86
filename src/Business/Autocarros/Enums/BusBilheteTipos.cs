namespace QuabeLor.Business.Autocarros.Enums
{
    /// <summary>
    /// The BusBilheteTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The tree names none of its members.
    /// </remarks>
    public enum BusBilheteTipos
    {
    }
}
