namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// The RefeicaoOrigem values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use. Venda is Message: Message is the origin of a booking made from a document line
    /// (the default of Refeicao.AddMarcacao/AddCancel/AddConsumo, refused where there is no line),
    /// whose history row then keeps the line; the sale (IntegrarVenda) books as Venda, and the
    /// cancellations (GestorRefeicoes.Anula, WSCancelarRefeicao) read that line back.
    /// Sonho and SIGA are Self: the partner platform (IntegracaoSIGA) books, cancels and consumes
    /// as Sonho through Refeicao.AddMarcacaoSemDocumento, which takes only Self, and the manager
    /// and the till refuse to cancel a meal booked as SIGA.
    /// </remarks>
    public enum RefeicaoOrigem
    {
        VendaCantina = 0,
        Normal = 1,
        GuiaRemessa = 2,
        Venda = Message,
        Message = 4,
        Self = 5,
        Sonho = Self,
        SIGA = Self
    }
}
