namespace QuabeLor.Business.Logs
{
    /// <summary>
    /// The PartnersLogTipo values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum PartnersLogTipo
    {
        RENTAREL = 0
    }
}
