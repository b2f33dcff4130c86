namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The ModoPagamentoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum ModoPagamentoTipos
    {
        Ticket = 0,
        Cheque = 1,
        Diferido = 2,
        Numerario = 3,
        TPA = 4,
        MBWAY = 8,
        Outros = 10,
        MB = 11,
        SENHA = 12,
        SemPagamento = 13,
        Debito = 14,
        MultiBanco = 15,
        Dinheiro = 16,
        Outro = 17,
        DebitoDiretoMensal = 18,
        DebitoDiretoTrimestral = 19,
        TransferenciaBancaria = 20,
        CartaoCredito = 21,
        Voucher = 22,
        MBWay = MBWAY,
        Cashlogy = 23
    }
}
