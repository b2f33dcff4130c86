namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The DiasSemanaSemDomingo values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum DiasSemanaSemDomingo
    {
        Segunda = 0,
        Terca = 1,
        Quarta = 2,
        Quinta = 3,
        Sexta = 4,
        Sabado = 5
    }
}
