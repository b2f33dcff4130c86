namespace QuabeLor.Enums
{
    /// <summary>
    /// The TipoPaymentProvider values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum TipoPaymentProvider
    {
        MBWway = 0,
        SPG_MBWAY = 1,
        SPG_REFERENCE = 2,
        SIBS_CGD = 3
    }
}
