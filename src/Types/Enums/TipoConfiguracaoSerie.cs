namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The TipoConfiguracaoSerie values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use. The series an operator can set up are the ones EnumList.GetTipoConigSerie labels;
    /// where the code looks a series up under another name, that name is the labelled one:
    /// the refund (RetornarSaldo: Devolucoes) is RetornoDeSaldo, the transfer between accounts
    /// (Documento.TransferenciaDesc: TransferenciaInternaContas) is TransferenciasCaixas, the
    /// billing run's invoices and credit notes (Processar_docs: Fact_FinEstado, NCre_FinEstado) are
    /// ProcessamentoAutomatico and ProcessamentoAutomaticoNotaCredito, the preparation
    /// (InsertAndIntegratePre: Preparacao) is PreparacaoDeFaturacao, the top-up and Equitrac
    /// simplified invoices (VendaSimplificada) are FacturaSimplificada, a pre-order
    /// (PosEncomendasOrderSession: Encomendas) is NotaEncomenda, a deposit sale
    /// (CaucoesForSale: VendaCaucoesDevolverCaucoes) is SerieParaDevolucaoCaucao, VendaADinheiro is
    /// VendaDinheiro, EntregaNumerario is EntregaEmNumerario, ReciboAdiantamento is
    /// ReciboDeAdiantamento; and the reversals (DocExtorno, DocExtornoBase) of a receipt
    /// (RegistoPagamento), voucher (ValeAntecipado), top-up (RetomaCarregamento), invoice
    /// (FaturaEletronica), ticket (TicketRefeição), cash delivery (EntradaNumerário) and internal
    /// document (DocumentoInterno, DocumentosInternos) are EstornoRecibo, EstornoVale,
    /// EstornoCarregamento, EstornoFactura, EstornoTicket, EstornoEntregaEmNumerario and
    /// DocumentoInternoSocialEstorno.
    /// </remarks>
    public enum TipoConfiguracaoSerie
    {
        Recibo = 0,
        Preparacao = PreparacaoDeFaturacao,
        PrestacaoContaEmPTDebito = 2,
        Dotacao = 3,
        PrestacaoContaEmPTCredito = 4,
        InternaTest = 5,
        VendaADinheiro = VendaDinheiro,
        NotaCredito = 7,
        CarregamentoSocial = 8,
        TransferenciaInternaContas = TransferenciasCaixas,
        RECIBO = Recibo,
        Carregamento = 10,
        Vale = 11,
        FacturaSimplificadaTalao = 12,
        FacturaSimplificada = 13,
        FacturaRecibo = 14,
        Factura = 15,
        DocumentosInternos = DocumentoInternoSocialEstorno,
        Restituicao = 17,
        NotaDebito = 18,
        EntregaNumerario = EntregaEmNumerario,
        RetomaCarregamento = EstornoCarregamento,
        ValeAntecipado = EstornoVale,
        NtTicketRefeição = 22,
        TicketRefeição = EstornoTicket,
        FaturaEletronica = EstornoFactura,
        RegistoPagamento = EstornoRecibo,
        ReciboAdiantamento = ReciboDeAdiantamento,
        EntradaNumerário = EstornoEntregaEmNumerario,
        DocumentoInterno = DocumentoInternoSocialEstorno,
        Contabilidade = 29,
        FacturacaoMultas = 30,
        DocVendaUtilizador = 31,
        MoloniRecibo = 32,
        Reembolso = 33,
        OperacoesDiversas = 34,
        VendaSimplificada = FacturaSimplificada,
        Devolucoes = RetornoDeSaldo,
        SerieFotocopias = 37,
        Fact_FinEstado = ProcessamentoAutomatico,
        NCre_FinEstado = ProcessamentoAutomaticoNotaCredito,
        TransferenciasCaixas = 40,
        ConsumoMenu = 41,
        EstornoConsumoMenu = 42,
        EstornoCarregamento = 43,
        EntregaEmNumerario = 44,
        EstornoEntregaEmNumerario = 45,
        EstornoFactura = 46,
        ReciboDeAdiantamento = 47,
        EstornoNotaCredito = 48,
        EstornoNotaDebito = 49,
        NotaEncomenda = 50,
        EstornoNotaEncomenda = 51,
        EntradaStock = 52,
        SaidaStock = 53,
        EstornoRecibo = 54,
        RetornoDeSaldo = 55,
        EstornoDeRetornoDeSaldo = 56,
        CartoesPrivativos = 57,
        EstornoTicket = 58,
        EstornoVale = 59,
        VendaDinheiro = 60,
        EstornoVendaDinheiro = 61,
        AutoConsumo = 62,
        EstornoAutoConsumo = 63,
        ProcessamentoAutomatico = 64,
        ProcessamentoAutomaticoNotaCredito = 65,
        PreparacaoDeNotaCredito = 66,
        PreparacaoDeFaturacao = 67,
        FaturaManual = 68,
        GeracaoPassesGestor = 69,
        DocumentoInternoSocial = 70,
        TalaoDespesa = 71,
        SerieParaDevolucaoCaucao = 72,
        DocumentoInternoSocialEstorno = 73,
        RequisicaoAFornecedor = 74,
        StockInicial = 75,
        DevolucaoAFornecedor = 76,
        RegularizacaoSaida = 77,
        RegularizacaoEntrada = 78,
        VendaCaucoesDevolverCaucoes = SerieParaDevolucaoCaucao,
        FacturarComAgente = 80,
        FacturarComAgente_Cancel = 81,
        Encomendas = NotaEncomenda,
        TipoDocRefeicao = 83,
        TipoDocRefeicaoInterno = 84,
        ComprovativoOperacao = 85,
        POSEntregaDesktop = 86,
        POSVendaDesktop = 87,
        POSEntregaFatura = 88,
        KioskComDescontoDesktop = 89,
        POSEntrada = 90,
        POSSaida = 91,
        POSVendaADebito = 92,
        OutrosLancamentos = 93,
        SubsidioToNormal = 94,
        EncomendaDeCliente = 95,
        DefaultMultas = 96,
        Integração_Cancelar_Refeição = 97,
        Integração_Requisição_Refeição = 98
    }
}
