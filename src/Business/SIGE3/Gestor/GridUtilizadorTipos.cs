namespace QuabeLor.Business.SIGE3.Gestor
{
    /// <summary>
    /// The GridUtilizadorTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The tree names none of its members.
    /// </remarks>
    public enum GridUtilizadorTipos
    {
    }
}
