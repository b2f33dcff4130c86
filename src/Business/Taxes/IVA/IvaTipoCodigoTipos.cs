namespace QuabeLor.Business.Taxes.IVA
{
    /// <summary>
    /// The IvaTipoCodigoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// Seleccionar is -1000, the "not set" value the tree uses (EnumList puts -1000 first;
    /// PIEstados and RefeitorioTerminalList declare it so).
    /// </remarks>
    public enum IvaTipoCodigoTipos
    {
        Intermédia = 0,
        Normal = 1,
        Reduzida = 2,
        Isenta = 3,
        Seleccionar = -1000
    }
}
