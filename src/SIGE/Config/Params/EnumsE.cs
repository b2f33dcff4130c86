/*
 * Defines the value kinds a configuration parameter can have and the groups that parameters fall
 * into. DataTypes uses explicit numbers set in bands, so its values stay fixed when members move,
 * while ParamGroups takes its values from declaration order.
 */
namespace QuabeLor.SIGE.Config.Params
{
    /// <summary>
    /// Numbers fall in bands: 1 to 10 for plain values such as text, numbers, time, password and
    /// IP; 1001 to 1059 for obj members; 2002 to 2006 and 3001 to 3016 mostly for Enum members;
    /// then PictureBox at 4001 and EnumUniflowKeyTipos at 5001.
    /// </summary>
    public enum DataTypes {
        
        String = 1,
        
        Int = 2,
        
        Double = 3,
        
        Decimal = 4,
        
        Long = 5,
        
        Bool = 6,
        
        TimeHM = 7,
        
        Password = 8,
        
        IP = 10,
        
        objPlano = 1001,
        
        /// <summary>
        /// From objOperador 1003 to objModoPagamento 1059, each obj member is one above the member
        /// before it, in declaration order.
        /// </summary>
        objOperador = 1003,
        
        objPeriodo = 1004,
        
        objProduto = 1005,
        
        objProdutoRefeicao = 1006,
        
        objPerfilFerias = 1007,
        
        objUtilizadorEscalao = 1008,
        
        objCliente = 1009,
        
        objRefeitorio = 1010,
        
        objParagem = 1011,
        
        objAcessoPonto = 1012,
        
        objProdutoBus = 1013,
        
        objTipoPreparacaoDocumenoSerie = 1014,
        
        objUtilizadorGrupo = 1015,
        
        objPOSPagina = 1016,
        
        objTipoServicoSMS = 1017,
        
        objBaudrate = 1018,
        
        objPeriodicicadeAvenca = 1019,
        
        objPerfilFinaceiro = 1020,
        
        objTipoFactura = 1021,
        
        objTipoNotaCredito = 1022,
        
        objTipoNotaDebito = 1023,
        
        objTipoRecibo = 1024,
        
        objTipoTicket = 1025,
        
        objTipoVendaDinheiro = 1026,
        
        objTipoCarregamentoExtorno = 1027,
        
        objTipoNotaEntrada = 1028,
        
        objTipoEntregaNumerario = 1029,
        
        objTipoOperacoesDiversas = 1030,
        
        objTipoReciboExtorno = 1031,
        
        objTipoTicketExtorno = 1032,
        
        objTipoVendaDinheiroExtorno = 1033,
        
        objTipoVale = 1034,
        
        objTipoValeExtorno = 1035,
        
        objTipoEntregaNumerarioExtorno = 1036,
        
        objTipoCarregamento = 1037,
        
        objProdutoGrupo = 1038,
        
        objTipoNotaEncomenda = 1039,
        
        objTipoNotaEncomendaExtorno = 1040,
        
        objEntidade = 1041,
        
        objPlanoCaixa = 1042,
        
        objAcessoRegra = 1043,
        
        objLanguages = 1044,
        
        objSaidaStock = 1045,
        
        objAcessoLocal = 1046,
        
        objEscalao = 1047,
        
        objTipoReciboadiantamento = 1048,
        
        objMultiCartaoTipos = 1049,
        
        objCentroCusto = 1050,
        
        objTurma = 1051,
        
        objPosto = 1052,
        
        ObjTabelaPreco = 1053,

        objProdutoProlongamento = 1054,

        objUtilizadorOutro = 1055,

        objPlanosVenda = 1056,

        objCarregamentoProdutoFaturaSimplificada = 1057,

        objClasse = 1058,

        objModoPagamento = 1059,

        /// <summary>
        /// The 2000 band holds five members, 2002 to 2006, and the 3000 band holds sixteen, 3001 to
        /// 3016.
        /// </summary>
        EnumCartaoPedidos = 2002,
        
        EnumContasTipos = 2003,
        
        EnumFuncinamentoCodigoBarras = 2004,
        
        EnumTipoDocumentos = 2005,
        
        EnumTipoDocumentosFechoCaixa = 2006,
        
        EnumPOSTipo = 3001,
        
        EnumRefeitorioModos = 3002,
        
        EnumGridUtilizadorTipos = 3003,
        
        EnumReferenciaMBTipos = 3004,
        
        EnumPreVendaTipos = 3005,
        
        EnumFuncionamentoSistema = 3006,
        
        EnumPorteiroParams = 3007,
        
        EnumTipoPrecoCustoParams = 3008,
        
        EnumTr2000Sige = 3009,
        
        EnumLoginAcesso = 3010,
        
        EnumTipoPlataformaPagamentos = 3011,
        
        EnumTipoRefeicoes = 3012,

        EnumAPIPagamentoTipos = 3013,
        
        /// <summary>
        /// This obj member is numbered 3014, in the 3000 band, not in the 1000 band with the other
        /// obj members.
        /// </summary>
        objTipoDocumentoInternoEstorno = 3014,
        
        EnumAutenticacaoADCampoParaPesquisarNoSige = 3015,
        
        EnumPINRegraAtribuicao = 3016,
        
        PictureBox = 4001,

        EnumUniflowKeyTipos = 5001,
    }
    
    /// <summary>
    /// There are no explicit values, so each group's number is its position, from Geral 0 through
    /// ChamadaAcompanhantes 17; inserting or reordering members shifts every later number.
    /// </summary>
    public enum ParamGroups {
        
        Geral,
        
        Contabilidade,
        
        Gestor,
        
        /// <summary>
        /// Names such as Facturação and Refeitório use accented letters, which C# accepts in
        /// identifiers, and ToString returns them with the accents.
        /// </summary>
        Facturação,
        
        Refeitório,
        
        POS,
        
        Porteiro,
        
        /// <summary>
        /// Servidor_SIGE keeps its underscore in the name that ToString returns.
        /// </summary>
        Servidor_SIGE,
        
        Acessos,
        
        Documentos,
        
        Multibanco,
        
        Integrações,
        
        Web,
        
        Bus,
        
        Sistema,
        
        GestaoEspacos,
        
        Atendimento,
        
        ChamadaAcompanhantes,
    }
}
