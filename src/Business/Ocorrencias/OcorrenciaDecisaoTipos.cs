namespace QuabeLor.Business.Ocorrencias
{
    /// <summary>
    /// The OcorrenciaDecisaoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use (EnumT's switch order where it lists them).
    /// </remarks>
    public enum OcorrenciaDecisaoTipos
    {
        Em_instrução = 0,
        Arquivado = 1,
        Processo_disciplinar = 2,
        Repreensão = 3
    }
}
