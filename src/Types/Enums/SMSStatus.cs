namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The SMSStatus values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum SMSStatus
    {
        Enviada = 0,
        Aprovada = 1,
        ComErro = 2,
        Criada = 3
    }
}
