namespace QuabeLor.Business.Config.RedeSIGE.Vendings
{
    /// <summary>
    /// The RestricaoAcessoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum RestricaoAcessoTipos
    {
        Aplicacao = 0,
        Vending = 1,
        Copier = 2
    }
}
