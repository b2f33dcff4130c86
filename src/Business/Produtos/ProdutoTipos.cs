namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// The ProdutoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The types a product can have are the ones EnumT labels (Produto to AAAF),
    /// numbered in EnumT's switch order; EnumList.ProdutoTipos leaves out 7 (Bilhete). The other
    /// names are those types as the code names them where it reads a product's type:
    /// - the meal (Refeicao): the bookable meal is one type however it is named: Refeicao_List
    ///   finds bookings as Marcacao, the sale books meals for RefeicaoClassica (IntegrarVenda), the
    ///   reversals cancel them for Refeicao and Refeicoes (DocumentoInternoEstorno,
    ///   FacturaClienteExtorno), PosSession rebuilds Refeicoes lines from their booking, and
    ///   DocumentoLinhaMarcacao checks the booked days of RefeicaoExtra;
    /// - the after-school extensions (Prolongamento, ProlongamentoAvulso): Refeicao_List reads them
    ///   as Prolongamento3/Prolongamento4, the sale checks MarcacaoExterna/PasseMensalRefeicoes as
    ///   extensions, the reversals delete the extensions of Acessos/RegraAcessos and of
    ///   Prolongamento/RefeicaoPreco lines; DocumentoLinhaMarcacao checks Bar and RefeicaoInterna
    ///   with the meal as booking lines;
    /// - Normal is Produto (stock moves for both), Servicos is Servico, Material is MateriaPrima;
    /// - bus: PasseMensalBus and Passe are PasseAutocarro, BilheteBus and Bus are BilheteAutocarro
    ///   (the sale adds passes and tickets for them); the IRS total counts ServicoTransporte
    ///   (Transportes), ServicoBilhetagem (BilheteAutocarro) and ServicoManual (PasseAutocarro) as
    ///   transport;
    /// - parking: ParquePagamentoPre, ParquePRE and Parque (Utilizador.ParquePrePago's rules) are
    ///   ParquePrePago; ParquePagamentoPos and ParquePOS are ParquePosPago.
    /// The names no place ties to one of these types follow from 14 in the order of first use.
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
        PasseMensalBus = PasseAutocarro,
        RefeicaoExtra = Refeicao,
        Bar = Prolongamento,
        RefeicaoInterna = ProlongamentoAvulso,
        RefeicaoPreco = ProlongamentoAvulso,
        Refeicoes = Refeicao,
        Acessos = Prolongamento,
        RegraAcessos = ProlongamentoAvulso,
        Normal = Produto,
        RefeicaoClassica = Refeicao,
        MarcacaoExterna = Prolongamento,
        PasseMensalRefeicoes = ProlongamentoAvulso,
        BilheteBus = BilheteAutocarro,
        MarcacaoInterna = 14,
        ParquePagamentoPre = ParquePrePago,
        ParquePagamentoPos = ParquePosPago,
        NaoDefinido = 15,
        Servicos = Servico,
        Material = MateriaPrima,
        Protocolo = 16,
        Prolongamento3 = Prolongamento,
        Prolongamento4 = ProlongamentoAvulso,
        Marcacao = Refeicao,
        ServicoManual = PasseAutocarro,
        ServicoBilhetagem = BilheteAutocarro,
        ServicoTransporte = Transportes,
        Parque = ParquePrePago,
        Mensalidade = 17,
        Inscrição = 18,
        OutrosProdutos = 19,
        Consumivel = 20,
        ParquePOS = ParquePosPago,
        ParquePRE = ParquePrePago,
        Bonus = 21,
        Menu = 22,
        Comida = 23,
        SemIdentificacao = 24,
        TakeAway = 25,
        Bus = BilheteAutocarro,
        Passe = PasseAutocarro,
        Carregamento = 26
    }
}
