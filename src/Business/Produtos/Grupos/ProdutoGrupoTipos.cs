namespace QuabeLor.Business.Produtos.Grupos
{
    /// <summary>
    /// The ProdutoGrupoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// Seleccionar is -1000, the "not set" value the tree uses (EnumList puts -1000 first;
    /// PIEstados and RefeitorioTerminalList declare it so).
    /// </remarks>
    public enum ProdutoGrupoTipos
    {
        Seleccionar = -1000,
        Outro = 0,
        Refeições = 1,
        Bus_Ticket = 2,
        Bus_Passe = 3
    }
}
