namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// The GestaoPinTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum GestaoPinTipos
    {
        Aluno = 0,
        Encarregado_educacao = 1
    }
}
