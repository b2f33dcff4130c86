namespace QuabeLor.Types.MxsBase
{
    /// <summary>
    /// The SecuritySinal values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The tree names none of its members.
    /// SecurityAccess reads it as the int of a frame field and MsgSecurity sends (int)Sinal back.
    /// </remarks>
    public enum SecuritySinal
    {
    }
}
