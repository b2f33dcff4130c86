namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The PlanoContaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum PlanoContaTipos
    {
        Desenvolvido = 0,
        Cliente = 1
    }
}
