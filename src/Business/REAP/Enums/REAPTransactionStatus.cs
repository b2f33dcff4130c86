namespace QuabeLor.Business.REAP.Enums
{
    /// <summary>
    /// The REAPTransactionStatus values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum REAPTransactionStatus
    {
        UtilizadorInvalido = 0,
        UtilizadorInativo = 1,
        CartaoInvalido = 2,
        ClasseInvalida = 3,
        Completo = 4,
        Desconhecido = 5
    }
}
