namespace QuabeLor.Business.RHV
{
    /// <summary>
    /// The RHVTipoRegisto values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The tree names none of its members.
    /// RHVLinha reads it from one character (Enum.ToObject with the char) and writes the value back
    /// as a char, so a value is that character's code.
    /// </remarks>
    public enum RHVTipoRegisto
    {
    }
}
