namespace QuabeLor.Business.Contabilidade.Processamento.Config
{
    /// <summary>
    /// The NaoQuadradosTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum NaoQuadradosTipos
    {
        Ignora = 0,
        ContasFixas = 1,
        Manual = 2
    }
}
