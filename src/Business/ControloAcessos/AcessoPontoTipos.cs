namespace QuabeLor.Business.ControloAcessos
{
    /// <summary>
    /// The AcessoPontoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// Unissexo is Geral, the point open to both sexes: a new point is Geral (AcessoPonto), EnumT
    /// labels Geral, Feminino and Masculino, and CanAcess checks the user's sex at any point that is
    /// not Unissexo.
    /// </remarks>
    public enum AcessoPontoTipos
    {
        Geral = 0,
        Feminino = 1,
        Masculino = 2,
        Unissexo = Geral
    }
}
