namespace QuabeLor.Hardware
{
    /// <summary>
    /// The CanCardModes values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// The terminal modes an operator picks are the ones EnumT labels; the code names two of them
    /// otherwise: AccessControl and Acesso are Acessos, Assidiuidade and TempoPresenca are
    /// RelogioPonto (the attendance clock). The partner service (SCola) registers its terminals as
    /// Acesso or TempoPresenca, and the log transfer (BioBase.TransferToUser) takes the
    /// AccessControl and Assidiuidade ones.
    /// </remarks>
    public enum CanCardModes
    {
        Acessos = 0,
        Refeitorio = 1,
        RefeitorioAcessos = 2,
        RelogioPonto = 3,
        RelogioPonto_Sala = 4,
        Acessos_Salas = 5,
        AcessosCiclo = 6,
        RelogioPontoLocalDia = 7,
        Vending = 8,
        AccessControl = Acessos,
        Assidiuidade = RelogioPonto,
        AssiduidadeColheita = 11,
        AssiduidadeEscola = 12,
        RefeitorioIntegrado = 13,
        Secured = 14,
        Unsecured = 15,
        DISABLE = 16,
        Portaria = 17,
        Acesso_Sala = 18,
        Acesso_Sala_RFID = 19,
        Acesso_Total_RFID = 20,
        Refeitorio_RFID = 21,
        Princial_Externo = 22,
        Princial_Interno = 23,
        Sala = 24,
        SalaMovimento = 25,
        Facial = 26,
        Acesso = Acessos,
        TempoPresenca = RelogioPonto,
        Entrada = 29,
        Entrada_e_Saida = 30
    }
}
