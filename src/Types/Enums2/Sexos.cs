namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The Sexos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum Sexos
    {
        Masculino = 0,
        Feminino = 1,
        Female = 2,
        MaleFemale = 3,
        Male = 4,
        M = 5,
        F = 6
    }
}
