namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The Sexos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int, one bit a sex: Utilizador's constructor gives a new user MaleFemale so
    /// that the stored value is not 0 (no bit) when a terminal sends none, so Male is 1, Female 2
    /// and MaleFemale both. Masculino and M are Male, Feminino and F are Female: the web service
    /// stores M/F, the access checks (CanAcess, Utilizador at a terminal) compare
    /// Masculino/Feminino and Male/Female against the same point types.
    /// </remarks>
    public enum Sexos
    {
        Male = 1,
        Female = 2,
        MaleFemale = 3,
        Masculino = Male,
        Feminino = Female,
        M = Male,
        F = Female
    }
}
