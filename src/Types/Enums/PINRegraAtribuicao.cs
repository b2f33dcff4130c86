namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The PINRegraAtribuicao values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum PINRegraAtribuicao
    {
        BI = 0,
        ContribuinteFiscalPortugues = 1,
        DataNascimento = 2,
        Sequencial = 3
    }
}
