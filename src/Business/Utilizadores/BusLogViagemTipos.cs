namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// The BusLogViagemTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum BusLogViagemTipos
    {
        AcessoManual = 0,
        SaidaManual = 1,
        AcessoNegado = 2,
        AcessoForcado = 3,
        Tolerancia = 4,
        Normal = 5
    }
}
