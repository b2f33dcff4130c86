namespace QuabeLor.Business.SIGE3.POS
{
    /// <summary>
    /// The POSModos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum POSModos
    {
        Simples = 0
    }
}
