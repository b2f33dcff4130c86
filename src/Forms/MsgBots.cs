namespace QuabeLor.Forms
{
    /// <summary>
    /// The answer buttons a message offers; callers combine them (MsgBots.Yes | MsgBots.No).
    /// </summary>
    /// <remarks>
    /// Flags, because the callers combine them with |; the code shows no other numbers.
    /// </remarks>
    [System.Flags]
    public enum MsgBots
    {
        Yes = 1,
        No = 2
    }
}
