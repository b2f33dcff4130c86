namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// The RefeicaoMarcacaoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use. Inscricao is Marcacao and Anulacao is Cancelar: Refeicao writes a booking's
    /// history row as Marcacao and a cancellation's as Cancelar, RefeicaoHistorico.IsMarcacao and
    /// IsAnulacao read them as Inscricao and Anulacao, and EnumT labels Marcacao and Anulacao.
    /// </remarks>
    public enum RefeicaoMarcacaoTipos
    {
        Marcacao = 0,
        Consumo = 1,
        Anulacao = 2,
        AnulacaoConsumo = 3,
        Cancelar = Anulacao,
        Inscricao = Marcacao
    }
}
