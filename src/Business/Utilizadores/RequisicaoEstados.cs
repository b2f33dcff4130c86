namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// The RequisicaoEstados values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum RequisicaoEstados
    {
        Todos = 0,
        Pedida = 1,
        Pronta = 2,
        Levantada = 3
    }
}
