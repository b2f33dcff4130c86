namespace QuabeLor.Business.Multibanco.Enums
{
    /// <summary>
    /// The CodigoProcessamentosMB values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum CodigoProcessamentosMB
    {
        AnulacaoClientes = 0,
        InsercaoClientes = 1
    }
}
