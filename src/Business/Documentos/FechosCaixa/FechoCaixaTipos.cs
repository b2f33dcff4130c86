namespace QuabeLor.Business.Documentos.FechosCaixa
{
    /// <summary>
    /// The FechoCaixaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum FechoCaixaTipos
    {
        FechoCaixa = 0,
        ConsultaSaldo = 1,
        AbrirCaixa = 2,
        Levantamento = 3,
        FechoCarregamentoSocial = 4
    }
}
