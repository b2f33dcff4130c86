namespace QuabeLor.Emails
{
    /// <summary>
    /// The EmailTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum EmailTipos
    {
        MensagemFactura = 0,
        MensagemDivida = 1,
        MensagemPIN = 2,
        MensagemRefeicaoMulta = 3,
        RelatorioAssiduidadeIndividual = 4,
        EntidadeReferencia = 5
    }
}
