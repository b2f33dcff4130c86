namespace BusinessLayer.QRCode
{
    /// <summary>
    /// The QRCodeType values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum QRCodeType
    {
        Consumo = 0
    }
}
