namespace QuabeLor.Business.ControloAcessos.Results
{
    /// <summary>
    /// The SemaforoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum SemaforoTipos
    {
        SemAlteracao = 0,
        DesligaVermelho = 1,
        LigaVermelho = 2
    }
}
