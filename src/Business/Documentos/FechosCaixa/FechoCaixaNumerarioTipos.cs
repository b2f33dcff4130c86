namespace QuabeLor.Business.Documentos.FechosCaixa
{
    /// <summary>
    /// The FechoCaixaNumerarioTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The tree names none of its members.
    /// </remarks>
    public enum FechoCaixaNumerarioTipos
    {
    }
}
