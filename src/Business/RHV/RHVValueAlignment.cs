namespace QuabeLor.Business.RHV
{
    /// <summary>
    /// The RHVValueAlignment values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum RHVValueAlignment
    {
        LeftJustified = 0,
        None = 1,
        RightJustified = 2
    }
}
