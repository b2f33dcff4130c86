namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// The MultaMaximoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The tree names none of its members.
    /// </remarks>
    public enum MultaMaximoTipos
    {
    }
}
