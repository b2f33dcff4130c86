namespace QuabeLor.Business.Utilizadores.Visitantes
{
    /// <summary>
    /// The PorteiroParamsVisitante values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The tree names none of its members.
    /// </remarks>
    public enum PorteiroParamsVisitante
    {
    }
}
