namespace QuabeLor.Business.Cartoes.Pedidos
{
    /// <summary>
    /// The CartaoPedidoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The tree names none of its members.
    /// </remarks>
    public enum CartaoPedidoTipos
    {
    }
}
