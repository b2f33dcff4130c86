namespace QuabeLor.Business.Multibanco.Enums
{
    /// <summary>
    /// The TipoFicheirosMB values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int.
    /// Values read off MB/MB.cs: the Multibanco web service's own TipoFicheirosMB lists MEPS, AEPS,
    /// AEPE, AEPR in this order.
    /// </remarks>
    public enum TipoFicheirosMB
    {
        MEPS = 0,
        AEPS = 1,
        AEPE = 2,
        AEPR = 3
    }
}
