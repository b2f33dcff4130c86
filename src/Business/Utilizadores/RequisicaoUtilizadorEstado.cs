namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// The RequisicaoUtilizadorEstado values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum RequisicaoUtilizadorEstado
    {
        Pronto = 0,
        Pedido = 1,
        Entregue = 2
    }
}
