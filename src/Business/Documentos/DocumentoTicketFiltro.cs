namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// The DocumentoTicketFiltro values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum DocumentoTicketFiltro
    {
        Liquidados = 0,
        Por_Liquidar = 1,
        Todos = 2
    }
}
