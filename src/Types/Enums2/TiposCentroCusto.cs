namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The TiposCentroCusto values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum TiposCentroCusto
    {
        Indefenido = 0,
        Utilizador = 1,
        Turma = 2,
        Ano = 3,
        Ciclo = 4,
        Grupo = 5
    }
}
