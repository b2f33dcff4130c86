namespace QuabeLor.Business.Contabilidade.Processamento.Config
{
    /// <summary>
    /// The ContasDinamicasPor values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum ContasDinamicasPor
    {
        Posto = 0,
        Estabelecimento = 1,
        ClassesUtilizador = 2
    }
}
