namespace QuabeLor.Business.Relatorios.Enums
{
    /// <summary>
    /// The Alinhamento values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum Alinhamento
    {
        Left = 0
    }
}
