namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The AplicacaoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int.
    /// Seleccionar to NONE follow EnumT's switch order.
    /// Empty is the not-set type too: Aplicacao starts with it where AppConnection starts with
    /// Seleccionar.
    /// Seleccionar is -1000, the "not set" value the tree uses (EnumList puts -1000 first;
    /// PIEstados and RefeitorioTerminalList declare it so).
    /// Gestor is UtilizadorConsole (1), Facturacao is Facturador and Autocarro is AA: EnumT labels
    /// UtilizadorConsole, Facturador and AA with the Gestor, Facturacao and Autocarros texts, and
    /// Sige3AppBase.FirstGestor takes the manager as application type 1.
    /// WebApi is 35, the number the web-service application gives as its Aplicacao (the copy in
    /// WebServices/Sige3WebServiceApp.cs): InfoApp looks the application of a type up in the
    /// database for the second group of CheckClean's types, WebApi among them.
    /// The other names follow from 20 in the order of first use.
    /// </remarks>
    public enum AplicacaoTipos
    {
        Seleccionar = -1000,
        Geral = 0,
        UtilizadorConsole = 1,
        Porteiro = 2,
        Refeitorio = 3,
        POS = 4,
        Facturador = 5,
        Portal = 6,
        AA = 7,
        DataServer = 8,
        OndeEstas = 9,
        GestaoEspacos = 10,
        Web = 11,
        Ocorrencias = 12,
        GestaoAssiduidade = 13,
        ChamadaAcompanhada = 14,
        Papercut = 15,
        Atendimento = 16,
        Monitorizacao = 17,
        CLA = 18,
        NONE = 19,
        Empty = Seleccionar,
        gestao_comercial = 20,
        pos = POS,
        terminal_auto_atendimento = 21,
        reservas_biblioteca = 22,
        MaquinaPontoVendaWeb = 23,
        Assiduidade = 24,
        POSwinforms = 25,
        SEM_TIPO = 26,
        Desconhecido = 27,
        Demo = 28,
        Produtos_Get_de954352sSUy73519g1Kx1533716KAHzzx199 = 29,
        Produtos_Get_FFdF9dQ3h522603a1Cx1536231Ssoqzzx200 = 30,
        Sige3_UpdateService = 31,
        Ranking = 32,
        FacturacaoEscolas = 33,
        SASE_WebInsert = 34,
        Medicina_Validacao2 = 39,
        TabletAluno = 36,
        DownloadBeta = 37,
        Pristina = 38,
        WebApi = 35,
        Produtos_RADc3aABT565pd8Xw2Yx15337169Ux15337100zzx011 = 40,
        PostoEsco_Ute = 41,
        FrameSystem = 42,
        Autocarro = AA,
        Nenhuma = 44,
        Facturacao = Facturador,
        Gestor = UtilizadorConsole,
        MonitorEntradas = 47,
        MapaCargas = 48,
        Admin = 49,
        none = NONE,
        Base_Configuracoes = 50
    }
}
