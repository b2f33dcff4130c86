namespace QuabeLor.Business.Produtos.Retencoes
{
    /// <summary>
    /// The TipoDeRetencao values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The tree names none of its members.
    /// </remarks>
    public enum TipoDeRetencao
    {
    }
}
