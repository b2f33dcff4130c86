namespace QuabeLor.Business.Config.RedeSIGE.Refeitorios
{
    /// <summary>
    /// The VendingTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum VendingTipos
    {
        Normal = 0
    }
}
