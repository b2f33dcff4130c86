namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// The SuplementosPeriodicidades values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum SuplementosPeriodicidades
    {
        Total = 0,
        Diária = 1,
        Semanal = 2,
        Mensal = 3,
        Anual = 4,
        Ano_Lectivo = 5,
        Manha_Tarde = 6
    }
}
