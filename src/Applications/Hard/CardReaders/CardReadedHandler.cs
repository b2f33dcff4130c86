namespace QuabeLor.Applications.Hard.CardReaders
{
    /// <summary>
    /// A card read: sender is the device, card what it read.
    /// </summary>
    public delegate void CardReadedHandler(object sender, object card);
}
