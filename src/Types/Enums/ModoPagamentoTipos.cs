namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The ModoPagamentoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for most of these members, so they follow the
    /// order of first use. DebitoDiretoMensal = 5 and DebitoDiretoTrimestral = 6: the direct-debit
    /// runs (DDProcessamento) select the monthly and the quarterly customers by the payment types 5
    /// and 6, and ModoPagamentoList.GetAllPOS keeps types 5, 6, 7 and 9 off the till; no other member
    /// takes 7 or 9. The payment modes
    /// an operator picks are the ones EnumList.GetModoPagamento labels; the code names three of
    /// them otherwise: TPA (ModoPagamento.getDefaultTPA) is CartaoCredito, which is labelled TPA;
    /// Outros (getDefaultOutros) is Outro; MultiBanco (MoneySession's card payments) is MB,
    /// labelled Multibanco.
    /// </remarks>
    public enum ModoPagamentoTipos
    {
        Ticket = 0,
        Cheque = 1,
        Diferido = 2,
        Numerario = 3,
        TPA = CartaoCredito,
        MBWAY = 8,
        Outros = Outro,
        MB = 11,
        SENHA = 12,
        SemPagamento = 13,
        Debito = 14,
        MultiBanco = MB,
        Dinheiro = 16,
        Outro = 17,
        DebitoDiretoMensal = 5,
        DebitoDiretoTrimestral = 6,
        TransferenciaBancaria = 20,
        CartaoCredito = 21,
        Voucher = 22,
        MBWay = MBWAY,
        Cashlogy = 23
    }
}
