namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The TipoVerificacoes values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum TipoVerificacoes
    {
        Integrado = 0,
        Dinheiro = 1
    }
}
