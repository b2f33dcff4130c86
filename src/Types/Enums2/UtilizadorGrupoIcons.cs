namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The UtilizadorGrupoIcons values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int.
    /// Blue1 = 0: UtilizadorGrupo's constructor sets the icon to (UtilizadorGrupoIcons)0.
    /// </remarks>
    public enum UtilizadorGrupoIcons
    {
        Blue1 = 0
    }
}
