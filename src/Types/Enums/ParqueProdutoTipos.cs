namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The ParqueProdutoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum ParqueProdutoTipos
    {
        Normal = 0,
        PosPago = 1,
        PrePago = 2,
        Pos = 3,
        AcessoDias = 4,
        Pre = 5,
        Post = 6,
        POSPAGO = PosPago
    }
}
