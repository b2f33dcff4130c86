namespace QuabeLor.Business.SMS
{
    /// <summary>
    /// The NotificacaoTipo values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int.
    /// SMS = 1 and Email = 2: tblSMS stores the channels as bit flags, (SMS = 1) | (Email = 2) |
    /// (Platform = 4).
    /// </remarks>
    public enum NotificacaoTipo
    {
        SMS = 1,
        Email = 2
    }
}
