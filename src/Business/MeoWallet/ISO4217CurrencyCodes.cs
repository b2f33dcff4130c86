namespace Business.MeoWallet
{
    /// <summary>
    /// The ISO4217CurrencyCodes values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int.
    /// EUR = 978, its ISO 4217 numeric code.
    /// </remarks>
    public enum ISO4217CurrencyCodes
    {
        EUR = 978
    }
}
