namespace QuabeLor.Business.SMS
{
    /// <summary>
    /// The TipoServicoSms values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The tree names none of its members.
    /// </remarks>
    public enum TipoServicoSms
    {
    }
}
