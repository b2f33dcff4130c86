namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The AccessValidation values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum AccessValidation
    {
        Invalido = 0,
        Valido = 1,
        VALIDO = Valido,
        Nega = 2,
        Ok = 3,
        AcessoNegado = 4,
        Invalid = 5,
        Valid = 6,
        Com = 7
    }
}
