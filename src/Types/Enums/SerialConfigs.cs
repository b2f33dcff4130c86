namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The SerialConfigs values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum SerialConfigs
    {
        V2_9600kbps = 0,
        V3_19200kbps = 1,
        Unknown = 2
    }
}
