namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The PlanoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use. Caixa is CC: Plano.AcrescentaPlanoCaixa makes a workstation's cash desk account
    /// as Caixa, and the posting's open-desk check (IntegracaoUtils.CanIntegrarComCaixa) refuses a
    /// closed cash desk account of type CC.
    /// </remarks>
    public enum PlanoTipos
    {
        CC = 0,
        Caixa = CC,
        Vendas = 2,
        ContasClientes = 3,
        OutrosClientes = 4,
        Compras = 5,
        Tercearios = 6,
        Cliente = 7
    }
}
