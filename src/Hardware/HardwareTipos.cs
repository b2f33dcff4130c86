namespace QuabeLor.Hardware
{
    /// <summary>
    /// The HardwareTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum HardwareTipos
    {
        placa_gestora_acessos = 0,
        grooveCourierLocker = 1,
        moedeiro_brm_cns_azkom = 2,
        noteiro_cashlogy_cineo = 3,
        noteiro_cashdro = 4,
        tpa_padrao_idp4 = 5,
        tpa_ingenico_i5100 = 6,
        INothing = 7,
        Dispenser = 8,
        INothingCounting = 9,
        Coinput = 10,
        DispenserCounting = 11,
        BillAcceptor = 12,
        BillAcceptorCounting = 13,
        Multipayout = 14,
        Multibox = 15,
        LeitorBiometrico = 16,
        LeitorSerialBiometrico = 17,
        LeitorBiometricoCartao = 18,
        LeitorBIProgramaveis = 19
    }
}
