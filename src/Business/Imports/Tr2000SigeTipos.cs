namespace QuabeLor.Business.Imports
{
    /// <summary>
    /// The Tr2000SigeTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum Tr2000SigeTipos
    {
        UtilizadorID = 0,
        Processo = 1,
        Especial = 2,
        ExternalID = 3
    }
}
