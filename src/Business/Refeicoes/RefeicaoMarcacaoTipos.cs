namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// The RefeicaoMarcacaoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum RefeicaoMarcacaoTipos
    {
        Marcacao = 0,
        Consumo = 1,
        Anulacao = 2,
        AnulacaoConsumo = 3,
        Cancelar = 4,
        Inscricao = 5
    }
}
