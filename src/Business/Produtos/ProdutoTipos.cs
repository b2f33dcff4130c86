namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// The ProdutoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum ProdutoTipos
    {
        Produto = 0,
        Servico = 1,
        Refeicao = 2,
        Prolongamento = 3,
        ProlongamentoAvulso = 4,
        BilheteAutocarro = 5,
        PasseAutocarro = 6,
        Bilhete = 7,
        Transportes = 8,
        ParquePrePago = 9,
        ParquePosPago = 10,
        Outros = 11,
        MateriaPrima = 12,
        AAAF = 13,
        PasseMensalBus = 14,
        RefeicaoExtra = 15,
        Bar = 16,
        RefeicaoInterna = 17,
        RefeicaoPreco = 18,
        Refeicoes = 19,
        Acessos = 20,
        RegraAcessos = 21,
        Normal = 22,
        RefeicaoClassica = 23,
        MarcacaoExterna = 24,
        PasseMensalRefeicoes = 25,
        BilheteBus = 26,
        MarcacaoInterna = 27,
        ParquePagamentoPre = 28,
        ParquePagamentoPos = 29,
        NaoDefinido = 30,
        Servicos = 31,
        Material = 32,
        Protocolo = 33,
        Prolongamento3 = 34,
        Prolongamento4 = 35,
        Marcacao = 36,
        ServicoManual = 37,
        ServicoBilhetagem = 38,
        ServicoTransporte = 39,
        Parque = 40,
        Mensalidade = 41,
        Inscrição = 42,
        OutrosProdutos = 43,
        Consumivel = 44,
        ParquePOS = 45,
        ParquePRE = 46,
        Bonus = 47,
        Menu = 48,
        Comida = 49,
        SemIdentificacao = 50,
        TakeAway = 51,
        Bus = 52,
        Passe = 53,
        Carregamento = 54
    }
}
