namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// The PeriodicidadeVector values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// Seleccionar is -1000, the "not set" value the tree uses (EnumList puts -1000 first;
    /// PIEstados and RefeitorioTerminalList declare it so).
    /// </remarks>
    public enum PeriodicidadeVector
    {
        Seleccionar = -1000
    }
}
