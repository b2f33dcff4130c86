namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The CartaoEstados values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use. Activo, Normal and NORMAL are one state, the card in use: Cartao.Atribuir and
    /// WSUtilizador.UpdateCartao give a card Activo, the user's cards (Utilizador.Cartoes, the
    /// card summaries) are looked for as Normal, and CartaoList takes the free cards as NORMAL.
    /// </remarks>
    public enum CartaoEstados
    {
        Activo = 0,
        Bloqueado = 1,
        Pedido = 2,
        Eliminado = 3,
        NORMAL = Activo,
        Normal = Activo,
        ForaDeUso = 5
    }
}
