namespace QuabeLor.Business.Biometria.enums
{
    /// <summary>
    /// The SincronizacaoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum SincronizacaoTipos
    {
        CartaoID = 0,
        Processo = 1,
        Default = 2
    }
}
