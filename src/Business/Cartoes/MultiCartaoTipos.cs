namespace QuabeLor.Business.Cartoes
{
    /// <summary>
    /// The MultiCartaoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum MultiCartaoTipos
    {
        CartoesAssociados = 0,
        Normal = 1,
        DuplaTecnologia = 2,
        None = 3
    }
}
