namespace QuabeLor.Business.Cartoes
{
    /// <summary>
    /// The card states as the card summaries (CartaoInfo) read the stored Estado column.
    /// </summary>
    public static class CartaoBase
    {
        /// <summary>
        /// Same values as QuabeLor.Types.Enums2.CartaoEstados; Inativo is the out-of-use state.
        /// </summary>
        public enum CartaoEstados
        {
            Activo = QuabeLor.Types.Enums2.CartaoEstados.Activo,
            Bloqueado = QuabeLor.Types.Enums2.CartaoEstados.Bloqueado,
            Pedido = QuabeLor.Types.Enums2.CartaoEstados.Pedido,
            Eliminado = QuabeLor.Types.Enums2.CartaoEstados.Eliminado,
            Normal = QuabeLor.Types.Enums2.CartaoEstados.Normal,
            ForaDeUso = QuabeLor.Types.Enums2.CartaoEstados.ForaDeUso,
            Inativo = ForaDeUso
        }
    }
}
