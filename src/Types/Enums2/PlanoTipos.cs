namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The PlanoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum PlanoTipos
    {
        CC = 0,
        Caixa = 1,
        Vendas = 2,
        ContasClientes = 3,
        OutrosClientes = 4,
        Compras = 5,
        Tercearios = 6,
        Cliente = 7
    }
}
