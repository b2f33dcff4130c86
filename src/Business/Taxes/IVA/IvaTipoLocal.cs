namespace QuabeLor.Business.Taxes.IVA
{
    /// <summary>
    /// The IvaTipoLocal values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum IvaTipoLocal
    {
        RAM = 0,
        RAA = 1
    }
}
