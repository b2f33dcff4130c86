namespace QuabeLor.Business.Ocorrencias
{
    /// <summary>
    /// The OcorrenciaDecisaoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum OcorrenciaDecisaoTipos
    {
        Em_instrução = 0,
        Arquivado = 1,
        Processo_disciplinar = 2,
        Repreensão = 3
    }
}
