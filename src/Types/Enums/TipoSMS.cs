namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The TipoSMS values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum TipoSMS
    {
        Desconhecido = 0,
        Custom = 1,
        Entrada = 2,
        Falta = 3,
        Almoco = 4,
        Aviso = 5,
        PHC = 6,
        PortalSms = 7,
        SICL = 8,
        MobileCriativo = 9,
        TeleTaxe = 10,
        MicroApp = 11
    }
}
