namespace QuabeLor.Types.MxsBase
{
    /// <summary>
    /// The SecuritySinal values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int.
    /// SecurityAccess reads it as the int of a frame field and MsgSecurity sends (int)Sinal back;
    /// the tree names no member.
    /// </remarks>
    public enum SecuritySinal
    {

    }
}
