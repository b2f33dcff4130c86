namespace QuabeLor.Business.Config.Posconfigs
{
    /// <summary>
    /// The POSMODOTrabalhoTypes values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum POSMODOTrabalhoTypes
    {
        Simples = 0
    }
}
