namespace QuabeLor.Hardware
{
    /// <summary>
    /// The CanNetTypes values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum CanNetTypes
    {
        Unknown = 0,
        CAN = 1,
        Serial = 2,
        Ethernet = 3
    }
}
