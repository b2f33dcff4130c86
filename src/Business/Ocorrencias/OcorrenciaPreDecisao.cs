namespace QuabeLor.Business.Ocorrencias
{
    /// <summary>
    /// The OcorrenciaPreDecisao values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum OcorrenciaPreDecisao
    {
        Juntar = 0,
        Informar_diretor = 1,
        Instruir = 2
    }
}
