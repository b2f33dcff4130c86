namespace QuabeLor.Business.Config.RedeSIGE.Refeitorios
{
    /// <summary>
    /// The AgendaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum AgendaTipos
    {
        Multibanco = 0,
        WebCheckIn = 1,
        EmentaOnline = 2,
        SMSVoucher = 3,
        VendaDirecta = 4
    }
}
