namespace QuabeLor.Business.Multibanco.Enums
{
    /// <summary>
    /// The MBResults values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum MBResults
    {
        CaminhoTransferenciasRecepcaoNull = 0,
        CaminhoTransferenciasRecepcaoErradaNull = 1,
        OK = 2,
        ErroRejeicao = 3,
        Erro = 4,
        ErroMovimentos = 5,
        ErroFicheiroClientes = 6,
        ErroClientes = 7,
        ErroApagarFicheiro = 8,
        FicheiroErrosComErros = 9,
        FicheiroRejeicaoComErros = 10,
        MensagemErro = 11,
        CaminhoTransferenciasEnvioNull = 12,
        FicheiroMovimentoComErros = 13
    }
}
