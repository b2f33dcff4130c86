namespace QuabeLor.Business.Ocorrencias
{
    /// <summary>
    /// The OcorrenciaEstado values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum OcorrenciaEstado
    {
        Novo = 0,
        Em_espera = 1,
        Em_instrucao = 2,
        Fechado = 3
    }
}
