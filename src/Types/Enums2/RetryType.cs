namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The RetryType values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum RetryType
    {
        ConnectSIGESERVER = 0,
        TestServerInUpdate = 1,
        ConecctionDB = 2
    }
}
