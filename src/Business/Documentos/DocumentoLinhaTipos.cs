namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// The DocumentoLinhaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use. The posting handlers of reversals, entries and orders (FacturaClienteExtorno,
    /// NotaEntrada, NotaEncomenda, VendaDinheiroCliente) name the product line Normal and the text
    /// line Comentario where the sale side names them Produto and Texto: DocExtorno's credit note
    /// carries the sale's Produto lines and a Texto line (AddTexto) to FacturaClienteExtorno, and a
    /// Comentario has no quantity nor VAT group, as a text line; so each pair is one value.
    /// Recibo is Valor: AddRecibo makes a Valor line pointing at the document it pays
    /// (RecRefDocumento), AddValor makes the top-up and refund lines, and the cash posting
    /// (IntegracaoUtils) takes Recibo lines and pays RecRefDocumento from them.
    /// PlanoContas is Contabilidade: AddContabilidade makes a line with its account (refPlano), and
    /// OperacoesDiversas and the credit-note posting take PlanoContas lines by their refPlano.
    /// Entradas is StockInicial: AddEntrada makes the product lines of a stock entry (PosSession's
    /// purchase documents), and the stock entry's posting (NotaEntrada) takes product lines only as
    /// StockInicial. Encomenda is LinhaEncomemnda: AddEncomenda makes the lines of a pre-order and
    /// of its cancellation, which the order postings (NotaEncomenda, NotaEncomendaExtorno) take as
    /// LinhaEncomemnda. Carregamento_Conta is Produto: AddCarregamento makes the top-up issued as a
    /// simplified invoice a sale of the top-up product, which the sale's posting (IntegrarVenda)
    /// takes as a Produto line. Parcelas (VendaDinheiroCliente) is Parcela (Integracao), the
    /// instalment line. AdiantamentoUtilizadores is Adiantamento: AddAdiantamento makes the line of
    /// what a pre-order already paid, which the sale (IntegrarVenda) posts as AdiantamentoUtilizadores
    /// and its reversal (IntegrarVendaDevolucao) as Adiantamento, alike.
    /// </remarks>
    public enum DocumentoLinhaTipos
    {
        Cabecalho = 0,
        Linha = 1,
        Produto = 2,
        Adiantamento = 3,
        Texto = 4,
        RetencaoIRS = 5,
        Normal = Produto,
        Comentario = Texto,
        Refeicao = 8,
        Reducao = 9,
        LessRefeicao = 10,
        FrequenciaBonus = 11,
        ValorBonus = 12,
        Valor = 13,
        Carregamento_Conta = Produto,
        Contabilidade = 15,
        Encomenda = LinhaEncomemnda,
        Entradas = StockInicial,
        CriarAPagar = 18,
        Undefined = 19,
        Desconto = 20,
        ValorLinha = 21,
        CaucaoProdutoDevolucao = 22,
        CaucaoEntrega = 23,
        CaucaoAdicionadoMais = 24,
        CaucaoUtilizado = 25,
        CaucaoZerada = 26,
        Consulta = 27,
        Portes = 28,
        Despesas = 29,
        Medicacoes = 30,
        Pagamento = 31,
        Artigo = 32,
        Dizima = 33,
        FormulaDizima = 34,
        FormulaQuantidade = 35,
        Descricao = 36,
        Parcela = 37,
        PlanoContas = Contabilidade,
        Resultado = 39,
        Recibo = Valor,
        Extorno = 41,
        ReciboRegularizacao = 42,
        AdiantamentoUtilizadores = Adiantamento,
        Conta = 44,
        TesourariaCaixa = 45,
        Acrescimo = 46,
        DescontoFinanceiro = 47,
        OutrosIva = 48,
        LinhaEncomemnda = 49,
        LinhaArtigo = 50,
        LinhaMaterias = 51,
        LinhaLevantamento = 52,
        StockInicial = 53,
        LinhaSenha = 54,
        LinhaCarregamento = 55,
        DocumentoLinha = 56,
        Mensagem = 57,
        Resumo = 58,
        Parcelas = Parcela,
        Oferta = 60
    }
}
