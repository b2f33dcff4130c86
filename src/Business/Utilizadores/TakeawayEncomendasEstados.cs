namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// The TakeawayEncomendasEstados values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum TakeawayEncomendasEstados
    {
        Encomendado = 0,
        Pronto = 1,
        Entregue = 2
    }
}
