namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The AccessType2 values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum AccessType2
    {
        Entrada = 0,
        Saida = 1
    }
}
