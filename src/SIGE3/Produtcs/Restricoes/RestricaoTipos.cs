namespace QuabeLor.Sige3.Produtcs.Restricoes
{
    /// <summary>
    /// The RestricaoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The tree names none of its members.
    /// </remarks>
    public enum RestricaoTipos
    {
    }
}
