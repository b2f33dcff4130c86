namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// The RefeicaoOrigem values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum RefeicaoOrigem
    {
        VendaCantina = 0,
        Normal = 1,
        GuiaRemessa = 2,
        Venda = 3,
        Message = 4,
        Self = 5,
        Sonho = 6,
        SIGA = 7
    }
}
