namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The ParqueProdutoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use. Pos, Post and POSPAGO are other spellings of PosPago, and
    /// Pre of PrePago: the access rules test a parking rule's product type under either name.
    /// </remarks>
    public enum ParqueProdutoTipos
    {
        Normal = 0,
        PosPago = 1,
        PrePago = 2,
        Pos = PosPago,
        AcessoDias = 4,
        Pre = PrePago,
        Post = PosPago,
        POSPAGO = PosPago
    }
}
