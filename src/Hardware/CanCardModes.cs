namespace QuabeLor.Hardware
{
    /// <summary>
    /// The CanCardModes values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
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
        AccessControl = 9,
        Assidiuidade = 10,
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
        Acesso = 27,
        TempoPresenca = 28,
        Entrada = 29,
        Entrada_e_Saida = 30
    }
}
