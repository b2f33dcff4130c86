namespace QuabeLor.Business.Relatorios.Enums
{
    /// <summary>
    /// The CabecalhoReportTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The tree names none of its members.
    /// </remarks>
    public enum CabecalhoReportTipos
    {
    }
}
