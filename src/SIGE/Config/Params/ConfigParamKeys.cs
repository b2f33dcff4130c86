/*
 * Supplies the fixed text keys used to identify configuration parameters. Each key is a read-only,
 * expression-bodied string property of one instance class, so callers need a ConfigParamKeys
 * instance to read them. No property is static. The class has no fields, no constructor of its own
 * and no state, so every instance returns the same strings on every read. For most properties the
 * returned literal is exactly the property's own name, with the same spelling and case. The
 * exceptions are called out where they occur. Only the literal is the key; the property name is
 * just the C# handle callers use to reach it.
 */
namespace QuabeLor.SIGE.Config.Params
{
    /// <summary>
    /// Classe de chaves de parametros de configuração
    /// </summary>
    public class ConfigParamKeys
    {

        /// <summary>
        /// The returned key is "MIOSA", which does not match the property name. Code that searches
        /// stored parameters for the text "QuabeLorAdmin" will not find this entry, because only
        /// the literal is returned.
        /// </summary>
        public string QuabeLorAdmin => "MIOSA";

        /// <summary>
        /// From here on, most properties return their own name. For example, MBPassword yields
        /// "MBPassword". Renaming a property with a refactoring tool leaves its literal unchanged,
        /// so the key only changes when the string itself is edited.
        /// </summary>
        public string MBPassword => "MBPassword";

        /// <summary>
        /// Like the property above it, this one returns a literal unrelated to its name:
        /// QuabeLorPin yields "MIOPIN". A rename or a text search on the property name does not
        /// reach this key.
        /// </summary>
        public string QuabeLorPin => "MIOPIN";

        public string PlanoSenhas => "PlanoSenhas";

        /// <summary>
        /// This key and WalletApiKey below share the same prefix but are separate properties with
        /// separate literals. Changing one does not affect the other.
        /// </summary>
        public string WalletBaseUrl => "WalletBaseUrl";

        /// <summary>
        /// The next three properties share one prefix and differ only in their suffix. Each literal
        /// repeats its property name exactly, including the lowercase "b" in the third one.
        /// </summary>
        public string IFThenEntidade => "IFThenEntidade";

        public string IFThenSubEntidade => "IFThenSubEntidade";

        public string IFThenChavebackoffice => "IFThenChavebackoffice";

        public string WalletApiKey => "WalletApiKey";

        public string UsaParque => "UsaParque";

        public string ImprimeAcesso => "ImprimeAcesso";

        public string ImprimeVisitante => "ImprimeVisitante";

        public string AcompanhantesComChamada => "AcompanhantesComChamada";

        public string HeaderMBReferencias => "HeaderMBReferencias";

        public string ChamadaPorVoz => "ChamadaPorVoz";

        public string EntidadeMBReferencias => "EntidadeMBReferencias";

        public string ModoFuncionamentoSistema => "ModoFuncionamentoSistema";

        /// <summary>
        /// The literal copies the property name exactly as spelled. Editing the spelling in only
        /// one of the two places would make the C# name and the key text diverge.
        /// </summary>
        public string SisteaUsaRequerAutorizacao => "SisteaUsaRequerAutorizacao";

        public string SistemaEmFormacao => "SistemaEmFormacao";

        /// <summary>
        /// The three remoting properties starting here are independent keys. Nothing in this class
        /// links or orders them.
        /// </summary>
        public string UsaRemoting => "UsaRemoting";

        public string RemotingConnection => "RemotingConnection";

        public string RemotingPorto => "RemotingPorto";

        public string PortoBioAccess => "PortoBioAccess";

        public string PortoBioRefeitorio => "PortoBioRefeitorio";

        public string ImprimirFicha => "ImprimirFicha";

        public string POSMostraSaldoDisplay => "POSMostraSaldoDisplay";

        public string PerfilFinanceiroDefaultIntegracao => "PerfilFinanceiroDefaultIntegracao";

        public string RegraAcessosDefault => "RegraAcessosDefault";

        public string ManualActivaPlaca => "ManualActivaPlaca";

        /// <summary>
        /// The log-related keys that follow each return their own name. Being grouped here gives
        /// them no shared prefix handling, because every key is a separate literal.
        /// </summary>
        public string LogSQL => "LogSQL";

        public string LogVendingMaquina => "LogVendingMaquina";
        
        public string LogToDBVending => "LogToDBVending";

        public string SMSServer => "SMSServer";

        public string MensagemDisplayDefault => "MensagemDisplayDefault";

        /// <summary>
        /// The web-service keys from here differ only by suffix. Each one returns a distinct
        /// literal, so reading one never yields another's key.
        /// </summary>
        public string WebServiceLogin => "WebServiceLogin";

        public string WebServicePassword => "WebServicePassword";

        public string WebServicePasswordInovar => "WebServicePasswordInovar";

        public string WebServicePasswordEdubox => "WebServicePasswordEdubox";

        public string WebServicePasswordCodevision => "WebServicePasswordCodevision";

        public string IdiomaSistema => "IdiomaSistema";

        public string ActivaEscolhaPosto => "ActivaEscolhaPosto";

        public string LoginCartaoAutomatico => "LoginCartaoAutomatico";

        /// <summary>
        /// These two properties form a start and end pair by name only. The class returns them as
        /// unrelated strings and does not check any ordering between them.
        /// </summary>
        public string InicioHorarioAlmoco => "InicioHorarioAlmoco";

        public string FimHorarioAlmoco => "FimHorarioAlmoco";

        public string AutoLogin => "AutoLogin";

        public string POSHideEmenta => "POSHideEmenta";



        /// <summary>
        /// The three properties starting here keep the all-uppercase prefix in their literals, so
        /// the key text matches the property name character for character.
        /// </summary>
        public string KIOSKVDHoraInicio => "KIOSKVDHoraInicio";


        public string KIOSKVDHoraFim => "KIOSKVDHoraFim";

        public string KIOSKVD => "KIOSKVD";

        public string VendaAlunosParaFaturacao => "VendaAlunosParaFaturacao";

        public string TicketLarguraReduzida => "TicketLarguraReduzida";

        public string ContaMaxBio => "ContaMaxBio";

        public string BioUsaFPI => "BioUsaFPI";

        /// <summary>
        /// Both the property name and the literal begin with a lowercase letter. Any lookup that
        /// compares keys by exact text has to use this casing.
        /// </summary>
        public string mxChaveSeguranca => "mxChaveSeguranca";

        public string ContaCheckTransferencias => "ContaCheckTransferencias";

        /// <summary>
        /// The next three properties share the "Pooling" prefix in both the name and the literal,
        /// spelled exactly as shown.
        /// </summary>
        public string PoolingMxReader => "PoolingMxReader";

        public string PoolingBio => "PoolingBio";

        public string PoolingLog => "PoolingLog";

        /// <summary>
        /// This key name and the other path keys later in the file are plain strings here. The
        /// class does no path handling of its own.
        /// </summary>
        public string CaminhoLogs => "CaminhoLogs";

        public string CertificacaoNumero => "CertificacaoNumero";

        public string TerminaisSincronos => "TerminaisSincronos";

        public string BiometriaUsaProcesso => "BiometriaUsaProcesso";

        public string BiometriaUsaVariosCartoes => "BiometriaUsaVariosCartoes";

        public string MultiEstabelecimentoUnico => "MultiEstabelecimentoUnico";

        public string ActivaLogVending => "ActivaLogVending";

        public string UsaTuning => "UsaTuning";

        public string LDAPUsa => "LDAPUsa";

        public string ConsumoSenhasCustom => "ConsumoSenhasCustom";

        public string TempoDuplaPassagem => "TempoDuplaPassagem";

        public string EscondeEscolhaEntidade => "EscondeEscolhaEntidade";

        public string ForcaEscolhaEntidadePOS => "ForcaEscolhaEntidadePOS";

        public string UsaCentroCustoPOS => "UsaCentroCustoPOS";

        public string EscondePaginaRefeicoesNoCentroCusto => "EscondePaginaRefeicoesNoCentroCusto";

        public string RefeitorioPostosControloAcessos => "RefeitorioPostosControloAcessos";

        public string ConsumoSemMarcacaoParaFacturacao => "ConsumoSemMarcacaoParaFacturacao";

        public string ProcessoUnicoEstablecimento => "ProcessoUnicoEstablecimento";

        public string BioNaoActualizaUtilizadores => "BioNaoActualizaUtilizadores";

        public string RestauranteMaxMesas => "RestauranteMaxMesas";

        public string UsaSistemaLuzes => "UsaSistemaLuzes";

        public string LuzesTolerancia => "LuzesTolerancia";

        public string MostraBotaoSerial => "MostraBotaoSerial";

        public string FiltroEntidadesUtilizador => "FiltroEntidadesUtilizador";

        public string LogSchedule => "LogSchedule";

        public string ProdutoExtornoPaperCut => "ProdutoExtornoPaperCut";

        public string ProdutoMulta => "ProdutoMulta";

        public string ProdutoMarcacao => "ProdutoMarcacao";

        public string PeriodoMarcacao => "PeriodoMarcacao";

        public string RefeitorioMarcacao => "RefeitorioMarcacao";

        public string NmaxRegistoBiometrico => "NmaxRegistoBiometrico";

        public string BioTranfereTodosAcessos => "BioTranfereTodosAcessos";

        public string ContabInventarioPermanente => "ContabInventarioPermanente";

        public string PermitirEscolherFacturaVendaCartao => "PermitirEscolherFacturaVendaCartao";

        public string MultiCartao => "MultiCartao";

        public string OperadorGestorOcorrencias => "OperadorGestorOcorrencias";

        /// <summary>
        /// The literal reproduces the property name exactly as written, so a search for the key
        /// text has to use this spelling.
        /// </summary>
        public string ClenteDigitos => "ClenteDigitos";

        public string BioLimpaAcessosDias => "BioLimpaAcessosDias";

        public string ChaveActivacao => "ChaveActivacao";

        public string ChaveUtilizacao => "ChaveUtilizacao";

        public string ClientePublico => "ClientePublico";



        /// <summary>
        /// The account keys in this block mostly end in "Prefix", but some, such as
        /// ContaRegularizacaoCredito and ContaDocumentosInternos, do not. That suffix is part of
        /// each key's text, not something the class adds.
        /// </summary>
        public string ContaSuplementosPrefix => "ContaSuplementosPrefix";

        public string SerieImpressaoSemIva => "SerieImpressaoSemIva";

        public string SerieParaCaucao => "SerieParaCaucao";

        public string ContaRegularizacaoCredito => "ContaRegularizacaoCredito";

        public string ContaAutoConsumoPrefix => "ContaAutoConsumoPrefix";

        public string ContaDocumentosInternos => "ContaDocumentosInternos";

        public string ContaNormalPrefix => "ContaNormalPrefix";

        public string ContaSubsidiadaPrefix => "ContaSubsidiadaPrefix";

        public string ContaVisitasEstudoPrefix => "ContaVisitasEstudoPrefix";

        public string ContaSIGAPrefix => "ContaSIGAPrefix";

        public string ContaParaFaturacaoPrefix => "ContaParaFaturacaoPrefix";

        public string ContaArtigosApoioPrefix => "ContaArtigosApoioPrefix";

        public string ContaLivrosPrefix => "ContaLivrosPrefix";

        public string ContaSMSPrefix => "ContaSMSPrefix";

        public string ContaClientePrefix => "ContaClientePrefix";

        /// <summary>
        /// This key sits among the Prefix keys but has no "Prefix" suffix, in either the name or
        /// the literal.
        /// </summary>
        public string ContaVendaCaucoes => "ContaVendaCaucoes";

        public string BioTipoCartao => "BioTipoCartao";

        public string PodeApagarPin => "PodeApagarPin";

        public string ProdutoPreinscricaoVD => "ProdutoPreinscricaoVD";

        public string RecebeFPITerminal => "RecebeFPITerminal";

        public string DebugInFile => "DebugInFile";

        public string DocumentosMultiportal => "DocumentosMultiportal";

        public string BiometriaLeitor125 => "BiometriaLeitor125";

        public string RefreshUsersTerminal => "RefreshUsersTerminal";

        /// <summary>
        /// The underscore is kept in each of these three literals. The key text is
        /// "RGPD_HistoricoUtilizadores" and its siblings, not an underscore-free form.
        /// </summary>
        public string RGPD_HistoricoUtilizadores => "RGPD_HistoricoUtilizadores";

        public string RGPD_HistoricoClientes => "RGPD_HistoricoClientes";

        public string RGPD_HistoricoPreInscricoes => "RGPD_HistoricoPreInscricoes";

        public string EscondeAnoLectivo => "EscondeAnoLectivo";

        public string PedeSerialCartao => "PedeSerialCartao";

        public string PortaLegicCartao => "PortaLegicCartao";

        public string PrinterExtraName => "PrinterExtraName";

        public string PlataformaPagamentos => "PlataformaPagamentos";

        public string ImprimeReciboVendaDinheiro => "ImprimeReciboVendaDinheiro";

        /// <summary>
        /// The print keys from here through DocumentsPrintVDExtorno mostly come in pairs, a base
        /// key and one ending in "Extorno". Some have no partner, such as
        /// DocumentsPrintCarregamentoMB, DocumentsPrintFactura, DocumentsPrintDocumentoInterno and
        /// DocumentsPrintGR. Each member of a pair is its own independent literal.
        /// </summary>
        public string DocumentsPrintCarregamento => "DocumentsPrintCarregamento";

        public string DocumentsPrintCarregamentoExtorno => "DocumentsPrintCarregamentoExtorno";

        public string DocumentsPrintCarregamentoMB => "DocumentsPrintCarregamentoMB";

        public string DocumentsPrintNumerario => "DocumentsPrintNumerario";

        public string DocumentsPrintNumerarioExtorno => "DocumentsPrintNumerarioExtorno";

        public string DocumentsPrintFactura => "DocumentsPrintFactura";

        public string DocumentsPrintDocumentoInterno => "DocumentsPrintDocumentoInterno";

        public string DocumentsPrintFacturaExtorno => "DocumentsPrintFacturaExtorno";

        public string DocumentsPrintGR => "DocumentsPrintGR";

        /// <summary>
        /// The literal keeps the spelling "Crediro" from the property name, so the key text is
        /// "DocumentsPrintNotaCrediro".
        /// </summary>
        public string DocumentsPrintNotaCrediro => "DocumentsPrintNotaCrediro";

        public string DocumentsPrintNotaDebito => "DocumentsPrintNotaDebito";

        public string DocumentsPrintEncomenda => "DocumentsPrintEncomenda";

        public string DocumentsPrintEncomendaExtorno => "DocumentsPrintEncomendaExtorno";

        public string DocumentsPrintOD => "DocumentsPrintOD";

        public string DocumentsPrintRecibo => "DocumentsPrintRecibo";

        public string DocumentsPrintReciboExtorno => "DocumentsPrintReciboExtorno";

        public string DocumentsPrintTicket => "DocumentsPrintTicket";

        public string DocumentsPrintTicketExtorno => "DocumentsPrintTicketExtorno";

        public string DocumentsPrintVale => "DocumentsPrintVale";

        public string DocumentsPrintValeExtorno => "DocumentsPrintValeExtorno";

        public string DocumentsPrintVD => "DocumentsPrintVD";

        public string DocumentsPrintVDExtorno => "DocumentsPrintVDExtorno";

        /// <summary>
        /// The Documents formatting keys that follow return their own names. Nothing here pairs
        /// them with the print keys above.
        /// </summary>
        public string DocumentsA4TotalsWidth => "DocumentsA4TotalsWidth";

        public string TamanhoCaracteres => "TamanhoCaracteres";

        public string DocumentsDuasMoedas => "DocumentsDuasMoedas";

        public string DocumentsDuasMoedasCambio => "DocumentsDuasMoedasCambio";

        public string DocumentsDuasMoedasFormat => "DocumentsDuasMoedasFormat";

        public string DocumentsMensagemIsento => "DocumentsMensagemIsento";

        public string DocumentsFooter2 => "DocumentsFooter2";

        public string DocumentsPrintExtenso => "DocumentsPrintExtenso";

        public string DocumentsPrintExtensoMoeda => "DocumentsPrintExtensoMoeda";

        public string ImprimeCreditoCliente => "ImprimeCreditoCliente";

        public string ImprimeDividaCliente => "ImprimeDividaCliente";

        public string PronomeTratamento => "PronomeTratamento";

        public string ProdutoImpressao => "ProdutoImpressao";

        public string PontosConvertAuto => "PontosConvertAuto";

        public string PeriodicidadeAvencaActividade => "PeriodicidadeAvencaActividade";

        public string FacturacaoPermiteAlterarLinhas => "FacturacaoPermiteAlterarLinhas";

        public string PlanoTicket => "PlanoTicket";

        public string ServidorMB => "ServidorMB";

        public string CartaoMaxDigitos => "CartaoMaxDigitos";

        public string ProcessoMaxDigitos => "ProcessoMaxDigitos";

        public string DataLimiteActualizacao => "DataLimiteActualizacao";

        public string FacturacaoSerieProcessamentoAutomatico => "FacturacaoSerieProcessamentoAutomatico";

        public string ForcaSelecaoUtilizador => "ForcaSelecaoUtilizador";

        public string MostraDiasDocumentos => "MostraDiasDocumentos";

        public string ProdutoFacturacaoProlongamento => "ProdutoFacturacaoProlongamento";

        public string FacturacaoSeriePreparacao => "FacturacaoSeriePreparacao";

        public string TalaoVendaSerieManual => "TalaoVendaSerieManual";

        public string VendaDinheiroSerieManual => "VendaDinheiroSerieManual";

        public string NotaCreditoSeriePreparacao => "NotaCreditoSeriePreparacao";

        public string ContaCarregamentoTubos => "ContaCarregamentoTubos";

        public string PermitirVendaTransferencia => "PermitirVendaTransferencia";

        public string ProdutoLinhaValor => "ProdutoLinhaValor";

        public string FacturacaoPeriodoRefeicao => "FacturacaoPeriodoRefeicao";

        /// <summary>
        /// This key uses the singular "Document" rather than "Documents", so a search for the
        /// "DocumentsPrint" prefix skips it.
        /// </summary>
        public string DocumentPrintA5 => "DocumentPrintA5";

        public string ActividadeVerificaSeInscrito => "ActividadeVerificaSeInscrito";

        public string GestorAutoLogin => "GestorAutoLogin";

        public string GestorCartaoPedidoTipo => "GestorCartaoPedidoTipo";

        /// <summary>
        /// The key returned is "UtilizadorPerfilFeriasDefault", not the property name. The
        /// neighbouring GestorUser properties return their own names, so this one alone breaks the
        /// pattern within its group.
        /// </summary>
        public string GestorUserPerfilFeriasDefault  => "UtilizadorPerfilFeriasDefault";

        public string NavisionServer => "NavisionServer";

        public string GestorUserEscalaoDefault => "GestorUserEscalaoDefault";

        public string GestorUserGridTipo => "GestorUserGridTipo";

        public string NaoImportaSerial => "NaoImportaSerial";

        public string IntegracaoProdutoCustoZero => "IntegracaoProdutoCustoZero";

        public string IntegracaoTestaAgenda => "IntegracaoTestaAgenda";

        public string PlanoLinhasValor => "PlanoLinhasValor";

        public string PlanoPontosUtilizadores => "PlanoPontosUtilizadores";

        /// <summary>
        /// The literal copies the property name's spelling exactly:
        /// "PlanoAdiatamentosUtilizadores".
        /// </summary>
        public string PlanoAdiatamentosUtilizadores => "PlanoAdiatamentosUtilizadores";

        public string DescontosFinanceiros => "DescontosFinanceiros";

        public string AutoConsumo => "AutoConsumo";

        public string CaixaAutoConsumo => "CaixaAutoConsumo";

        /// <summary>
        /// The cash-related keys that follow are separate literals. Sharing the "Caixa" fragment
        /// gives them no shared lookup in this class.
        /// </summary>
        public string PlanoCaixa => "PlanoCaixa";

        public string AbrirCaixaAutomaticamente  => "AbrirCaixaAutomaticamente";

        public string GrupoImpressaoGratuita => "GrupoImpressaoGratuita";

        public string CobraUtilizacaoDeCartaoSubstituicao => "CobraUtilizacaoDeCartaoSubstituicao";

        public string ProdutoParaCartaoSubstituicao => "ProdutoParaCartaoSubstituicao";

        public string ContaProveitos => "ContaProveitos";

        public string CaixaSubsidio => "CaixaSubsidio";

        public string CaixaVisitaEstudo => "CaixaVisitaEstudo";

        public string CaixaMB => "CaixaMB";

        public string CaixaManuais => "CaixaManuais";

        public string PlanoCartoes => "PlanoCartoes";

        public string ChamadaEmModoVisualizacao => "ChamadaEmModoVisualizacao";

        public string PorteiroSubstituicaoValidadeInactiva => "PorteiroSubstituicaoValidadeInactiva";

        public string PorteiroAvisoInactivo => "PorteiroAvisoInactivo";

        public string PorteiroSubstituicaoValidadeDias => "PorteiroSubstituicaoValidadeDias";

        public string NumeroRegistoHistorico => "NumeroRegistoHistorico";

        public string PodeSairAntesAulas => "PodeSairAntesAulas";

        public string MinimoIntervalo => "MinimoIntervalo";

        public string PodeEntrarDepoisDeAulas => "PodeEntrarDepoisDeAulas";

        public string CorBotoesPos => "CorBotoesPos";

        public string VendaDirectaDocumentoInterno => "VendaDirectaDocumentoInterno";

        public string RefeicoesVendasDinheiro => "RefeicoesVendasDinheiro";

        public string TimeoutAcessosAcompanhados => "TimeoutAcessosAcompanhados";

        public string CorDetalhesAcompanhados => "CorDetalhesAcompanhados";

        public string Usadetalhesfoto => "Usadetalhesfoto";

        public string PorteiroBufferIdentificacao => "PorteiroBufferIdentificacao";

        public string PorteiroLocalManual => "PorteiroLocalManual";

        public string POSAutoLogin => "POSAutoLogin";

        /// <summary>
        /// The X and Y properties are two distinct keys, one per axis. The class returns them
        /// separately and does not combine them.
        /// </summary>
        public string POSBotoesPorPaginaX => "POSBotoesPorPaginaX";

        public string POSBotoesPorPaginaY => "POSBotoesPorPaginaY";

        public string POSBotaoVD => "POSBotaoVD";

        public string TimeoutTPA => "TimeoutTPA";

        public string SenhaImprimeArmazem => "SenhaImprimeArmazem";

        /// <summary>
        /// BarCodeStart and BarCodeEnd are a pair by name only. Each returns its own literal.
        /// </summary>
        public string BarCodeStart => "BarCodeStart";

        public string BarCodeEnd => "BarCodeEnd";

        public string FuncionamentoCodigoBarras => "FuncionamentoCodigoBarras";


        public string CodigoDeBarrasEntregaTotal => "CodigoDeBarrasEntregaTotal";

        public string POSBotaoBackColor => "POSBotaoBackColor";

        public string AlterarPrecoProduto => "AlterarPrecoProduto";

        public string PedirAlteracaoNIF => "PedirAlteracaoNIF";

        public string PermiteCorrecaoParcialVenda => "PermiteCorrecaoParcialVenda";

        public string DescontaStockComsumo => "DescontaStockComsumo";

        public string RegistaAssiduidade => "RegistaAssiduidade";

        public string RegistaAssiduidadePonto => "RegistaAssiduidadePonto";

        public string POSEscondeEntidades => "POSEscondeEntidades";

        /// <summary>
        /// This block uses two prefixes, "FechoDeCaixa" and "FechoCaixa". A search by one prefix
        /// finds only part of the closing-related keys. FechoCaixa_Safebag and the two "Fechocaixa"
        /// keys with a lowercase "c" appear further down.
        /// </summary>
        public string FechoDeCaixaInformacaoVendas => "FechoDeCaixaInformacaoVendas";

        public string FechoDeCaixaInformacaoProduto => "FechoDeCaixaInformacaoProduto";

        public string FechoDeCaixaInformacaoConsumos => "FechoDeCaixaInformacaoConsumos";

        public string FechoDeCaixaInformacaoIVA => "FechoDeCaixaInformacaoIVA";

        public string FechoDeCaixaInformacaoVendaCartao => "FechoDeCaixaInformacaoVendaCartao";

        public string FechoDeCaixaInformacaoTipoDocumento => "FechoDeCaixaInformacaoTipoDocumento";

        public string FechoCaixaResumoModoPagamento => "FechoCaixaResumoModoPagamento";

        public string FechoCaixaTotalTipoDocumento => "FechoCaixaTotalTipoDocumento";

        public string FechoCaixaConta => "FechoCaixaConta";

        public string FechoCaixaIdentifica => "FechoCaixaIdentifica";

        public string FechoCaixaValorBaseLevantamento => "FechoCaixaValorBaseLevantamento";

        public string FechoCaixaFundoCaixa => "FechoCaixaFundoCaixa";

        public string FechoCaixaAutomatico => "FechoCaixaAutomatico";

        public string FechoCaixaDescricaoValores => "FechoCaixaDescricaoValores";

        public string VendeComSaldoNegativo => "VendeComSaldoNegativo";

        public string VerificaSaldoFimCompra => "VerificaSaldoFimCompra";

        public string POSGridTotalsWidth => "POSGridTotalsWidth";

        public string POSTimeOut => "POSTimeOut";

        public string POSDataLocal => "POSDataLocal";

        public string DivideRefeitoriosLimiteMulta => "DivideRefeitoriosLimiteMulta";

        public string RefeicaoMarcarEmFerias => "RefeicaoMarcarEmFerias";

        public string POSExtornarSoDoPosto => "POSExtornarSoDoPosto";

        public string POSExtornarDias => "POSExtornarDias";

        public string POSHideRefeicoes => "POSHideRefeicoes";

        public string POSBusShow => "POSBusShow";

        public string POSParqueShow => "POSParqueShow";

        public string POSModoInicial => "POSModoInicial";

        public string PaginaInicial => "PaginaInicial";

        public string RestricaoConsumoVending => "RestricaoConsumoVending";

        public string RestricaoConsumoCopiers => "RestricaoConsumoCopiers";

        public string TipoServicoSms => "TipoServicoSms";

        public string TipoPrecoCusto => "TipoPrecoCusto";

        public string SuplementoTipoPrecoCusto => "SuplementoTipoPrecoCusto";

        public string PortaModem => "PortaModem";

        public string BaudrateModem => "BaudrateModem";

        public string IntervaloSms => "IntervaloSms";

        public string PinSIM => "PinSIM";

        /// <summary>
        /// The key returned is "LimitarMarcacoes", whose verb form differs from the property name
        /// LimiteMarcacoes. Looking the parameter up by the property's name text would miss it.
        /// </summary>
        public string LimiteMarcacoes => "LimitarMarcacoes";

        public string POSModoRefeitorio => "POSModoRefeitorio";

        public string POSMultioperacoes => "POSMultioperacoes";

        public string POSPrintTicket => "POSPrintTicket";

        public string PrinterDefaultName => "PrinterDefaultName";

        public string POSShowSaldo => "POSShowSaldo";

        public string POSHideEscalao => "POSHideEscalao";

        public string POSTextRolling => "POSTextRolling";

        public string POSVendaControloAcesso => "POSVendaControloAcesso";

        public string ProlongActive => "ProlongActive";

        public string ProlongProduto => "ProlongProduto";

        public string ProlongTolerancia => "ProlongTolerancia";

        public string POSCanPrint => "POSCanPrint";

        public string RefeicoesComponentes => "RefeicoesComponentes";

        /// <summary>
        /// The start-up X and Y properties are separate keys, like the button-page X and Y pair
        /// above.
        /// </summary>
        public string POSStartUPPositionX => "POSStartUPPositionX";

        public string POSStartUPPositionY => "POSStartUPPositionY";

        public string POSRefeicoesChoosePeriodo => "POSRefeicoesChoosePeriodo";
        
        public string POSRefeicoesChooseRefeitorio => "POSRefeicoesChooseRefeitorio";

        public string POSCarregamentoDigitos  => "POSCarregamentoDigitos";

        public string PerguntaImpressao => "PerguntaImpressao";

        public string POSCarregamentoFont => "POSCarregamentoFont";

        public string POSFormWidth => "POSFormWidth";

        public string POSFormHeight => "POSFormHeight";

        public string TiposContasInvalidas => "TiposContasInvalidas";

        public string TiposDocumentosBloqueados => "TiposDocumentosBloqueados";

        public string DocInternoPorTipoConta => "DocInternoPorTipoConta";

        public string DocInternoVendasADinheiro => "DocInternoVendasADinheiro";

        public string PorteiroParamsVisitante => "PorteiroParamsVisitante";

        /// <summary>
        /// This "GE" key and the unprefixed ReImpressaoQuisqueDocumentos further down return
        /// different literals. They are distinct keys, not aliases of one another.
        /// </summary>
        public string GEReImpressaoQuisqueDocumentos => "GEReImpressaoQuisqueDocumentos";

        public string GECanPrint => "GECanPrint";

        public string GEPerguntaImpressao => "GEPerguntaImpressao";

        /// <summary>
        /// The "GE" start and end hour keys are separate from HorarioInicio and HorarioFim further
        /// down, which return unprefixed literals.
        /// </summary>
        public string GEHorarioInicio => "GEHorarioInicio";

        public string GEHorarioFim => "GEHorarioFim";

        public string MensalidadeUnicaPorUtilizador => "MensalidadeUnicaPorUtilizador";

        public string Facturas_com_NIB => "Facturas_com_NIB";

        public string ProcessoHeader => "ProcessoHeader";

        /// <summary>
        /// GEVendeComSaldoNegativo and the earlier VendeComSaldoNegativo are two different keys,
        /// told apart only by the "GE" prefix in their literals.
        /// </summary>
        public string GEVendeComSaldoNegativo => "GEVendeComSaldoNegativo";

        public string GEBotaoBackColor => "GEBotaoBackColor";



        public string POSVendaRefeicoesExclusivo => "POSVendaRefeicoesExclusivo";

        public string POSVendaParqueExclusivo => "POSVendaParqueExclusivo";

        public string RefeicoesDocumentoInterno => "RefeicoesDocumentoInterno";

        public string Total0DocumentoInterno => "Total0DocumentoInterno";

        public string PrecoPorClasseUtilizador => "PrecoPorClasseUtilizador";

        public string POSVendaPassesExclusivo => "POSVendaPassesExclusivo";

        public string POSImprimeVendaRefeicoesExclusivo => "POSImprimeVendaRefeicoesExclusivo";

        /// <summary>
        /// The "SenhaMostra" properties that follow each return their own name. Each one is an
        /// independent key.
        /// </summary>
        public string SenhaMostraEscalao => "SenhaMostraEscalao";

        public string SenhaMostraClasse => "SenhaMostraClasse";

        public string SenhaMostraPrato => "SenhaMostraPrato";

        public string SenhaMostraPeriodo => "SenhaMostraPeriodo";

        public string SenhaMostraTurno => "SenhaMostraTurno";

        public string SenhaMostraRefeitorio => "SenhaMostraRefeitorio";

        public string SenhaImprimeCodigoBarras => "SenhaImprimeCodigoBarras";

        public string DesativaVendasPorCartao => "DesativaVendasPorCartao";

        public string SenhaImprime => "SenhaImprime";

        public string QuiosqueComPIN => "QuiosqueComPIN";

        public string PlanoCaixaTPAKiosk => "PlanoCaixaTPAKiosk";

        public string PermiteValorNegativoProduto => "PermiteValorNegativoProduto";

        public string PermiteAnularEncomendasKiosk => "PermiteAnularEncomendasKiosk";

        public string PermiteEntregarEncomendasKiosk => "PermiteEntregarEncomendasKiosk";

        public string PermiteTransferirReembolso => "PermiteTransferirReembolso";

        public string ImprimePreVenda => "ImprimePreVenda";

        public string FacturacaoDocumentoAnoTurma => "FacturacaoDocumentoAnoTurma";

        public string EmitirAvencaParaOUtilizador => "EmitirAvencaParaOUtilizador";

        public string UmDocumentoPorDependente => "UmDocumentoPorDependente";

        public string AvencaNegativaDesconto => "AvencaNegativaDesconto";

        public string AvencaNegativa => "AvencaNegativa";

        public string UsaDeferimentos => "UsaDeferimentos";

        /// <summary>
        /// Without the "GE" prefix this literal differs from GEReImpressaoQuisqueDocumentos, so the
        /// two properties return different keys.
        /// </summary>
        public string ReImpressaoQuisqueDocumentos => "ReImpressaoQuisqueDocumentos";

        public string SenhaMostraValidadeProduto => "SenhaMostraValidadeProduto";

        public string SenhaValidadeDias => "SenhaValidadeDias";

        public string SenhaEntregaForaValidade => "SenhaEntregaForaValidade";

        public string POSTamanhoFonte => "POSTamanhoFonte";

        public string TPALogFolder => "TPALogFolder";

        public string TPAHoraAbertura => "TPAHoraAbertura";

        public string TPAHoraFecho => "TPAHoraFecho";

        public string POSTamanhoFonteRefeicoes => "POSTamanhoFonteRefeicoes";

        public string TempoMinimoAcessoTurno => "TempoMinimoAcessoTurno";

        public string RegistoManualCallback => "RegistoManualCallback";

        public string RefeicaoPrincipal => "RefeicaoPrincipal";

        public string RefeitorioModo => "RefeitorioModo";

        public string RefeitorioVerificaAcesso => "RefeitorioVerificaAcesso";

        public string RefeitorioApresentaBaloesAniversario => "RefeitorioApresentaBaloesAniversario";

        public string RefeitorioPodeOferecer => "RefeitorioPodeOferecer";

        public string RefeitorioPrintTicket => "RefeitorioPrintTicket";

        public string RefeitorioTextoRolante => "RefeitorioTextoRolante";

        public string RefeitorioRefeitorio => "RefeitorioRefeitorio";

        public string RefeitorioAvisoInactivo => "RefeitorioAvisoInactivo";

        public string RefeitorioCartaoSemMarcacao => "RefeitorioCartaoSemMarcacao";

        public string EscalaoOferta => "EscalaoOferta";

        /// <summary>
        /// The literal keeps the property's spelling "Permanecia" exactly.
        /// </summary>
        public string TempoMinimoDePermanecia => "TempoMinimoDePermanecia";

        public string LocalParaContarPermanencia => "LocalParaContarPermanencia";

        public string EscalaoPenalizacao => "EscalaoPenalizacao";

        public string ProdutoSemMarcacao => "ProdutoSemMarcacao";

        public string SaidaAutoActive => "SaidaAutoActive";

        public string SaidaAutoHora => "SaidaAutoHora";

        /// <summary>
        /// The series keys from here on mostly come in base and "Extorno" pairs. The pairing exists
        /// only in the names; nothing in the class links the two values.
        /// </summary>
        public string SerieCaixaTransferencia => "SerieCaixaTransferencia";

        public string SerieCarregamento => "SerieCarregamento";

        public string SerieCarregamentoExtorno  => "SerieCarregamentoExtorno";
        
        public string SerieEntregaNumerario => "SerieEntregaNumerario";

        public string SerieEntregaNumerarioExtorno  => "SerieEntregaNumerarioExtorno";

        public string SerieFactura => "SerieFactura";

        public string SerieFacturaExtorno  => "SerieFacturaExtorno";
        
        public string SerieNotaCredito => "SerieNotaCredito";

        public string SerieNotaCreditoExtorno => "SerieNotaCreditoExtorno";

        public string SerieNotaDebito => "SerieNotaDebito";

        public string SerieNotaDebitoExtorno => "SerieNotaDebitoExtorno";

        public string SerieNotaEncomenda => "SerieNotaEncomenda";

        public string SerieNotaEncomendaExtorno => "SerieNotaEncomendaExtorno";

        public string SerieNotaEntrada => "SerieNotaEntrada";

        public string SerieOD => "SerieOD";

        public string SerieRecibo => "SerieRecibo";

        public string SerieReciboExtorno => "SerieReciboExtorno";

        public string SerieRetornoSaldo => "SerieRetornoSaldo";

        public string SerieRetornoSaldoExtorno => "SerieRetornoSaldoExtorno";

        public string SerieTicket => "SerieTicket";

        public string SerieTicketExtorno => "SerieTicketExtorno";

        public string PITipoSerie => "PITipoSerie";

        public string SerieVale => "SerieVale";

        public string SerieValeExtorno => "SerieValeExtorno";

        public string SerieVD => "SerieVD";

        public string SerieTicketEntrega => "SerieTicketEntrega";

        /// <summary>
        /// The underscore belongs to the key text, so the literal is "FechoCaixa_Safebag", not a
        /// form without it.
        /// </summary>
        public string FechoCaixa_Safebag => "FechoCaixa_Safebag";

        public string FaturaSemDados => "FaturaSemDados";

        public string ContaVales => "ContaVales";

        /// <summary>
        /// This is the "Extorno" partner of SerieVD, which is declared several properties earlier.
        /// The order of properties in the class has no effect on the keys.
        /// </summary>
        public string SerieVDExtorno => "SerieVDExtorno";

        public string ObrigaObsCredito => "ObrigaObsCredito";

        public string AutoConsumoSerie => "AutoConsumoSerie";

        public string SerieCarregamentoMBMIO => "SerieCarregamentoMBMIO";

        public string VendaADinheiroNaContaCorrente => "VendaADinheiroNaContaCorrente";

        public string ServerSIGEAddr => "ServerSIGEAddr";

        public string SMSActive => "SMSActive";

        public string SMSTolerancia => "SMSTolerancia";

        public string SoControlaSaidas => "SoControlaSaidas";

        /// <summary>
        /// The TR-prefixed keys that follow keep their uppercase letters exactly as in the property
        /// names.
        /// </summary>
        public string TR2000PathBDAcessos  => "TR2000PathBDAcessos";

        public string TR2000PathBDUtilizadores => "TR2000PathBDUtilizadores";

        public string TRUsaChaveLoguti => "TRUsaChaveLoguti";

        public string TRUChaveCodUti => "TRUChaveCodUti";

        public string CodEmpresa => "CodEmpresa";

        public string SYSID => "SYSID";

        public string ActivarModosPagamento => "ActivarModosPagamento";

        public string UsaProcessoPlano => "UsaProcessoPlano";
            
        public string ValidaNIF => "ValidaNIF";

        public string AtendimentoChamadaPorVoz => "AtendimentoChamadaPorVoz";

        public string AtendimentoAvisoInactivo => "AtendimentoAvisoInactivo";

        public string AtendimentoTolerancia => "AtendimentoTolerancia";

        public string AtendimentoIgnorarPin => "AtendimentoIgnorarPin";

        public string TicketHeaderText => "TicketHeaderText";

        public string TicketHeaderFontSize => "TicketHeaderFontSize";

        public string TicketBarCode => "TicketBarCode";

        public string TicketFooter1 => "TicketFooter1";

        public string TicketFooter2 => "TicketFooter2";

        public string CarregamentoFooter => "CarregamentoFooter";

        public string TicketFooter3 => "TicketFooter3";

        public string TicketFooter4 => "TicketFooter4";

        public string TicketUseLogo => "TicketUseLogo";

        public string ImprimeDescontoNaDescricao => "ImprimeDescontoNaDescricao";

        public string TextoEntrega => "TextoEntrega";

        public string TicketWidth => "TicketWidth";

        public string TicketLogoWidth => "TicketLogoWidth";

        public string TicketLogoHeight => "TicketLogoHeight";

        public string TicketPrintSaldo=> "TicketPrintSaldo";

        /// <summary>
        /// ToleranciaEntrada and ToleranciaSaida are separate from the parking-specific tolerance
        /// keys further down, which add "Parque" to the literal.
        /// </summary>
        public string ToleranciaEntrada => "ToleranciaEntrada";

        public string ToleranciaSaida => "ToleranciaSaida";

        public string ToleranciaSaidaActive => "ToleranciaSaidaActive";

        public string VisualStudio => "VisualStudio";

        public string AutorizacaoDeCredito => "AutorizacaoDeCredito";

        public string UsaSistemaMultibanco => "UsaSistemaMultibanco";

        /// <summary>
        /// The path keys starting here share the "CaminhoTransferencias" prefix. Each returns its
        /// own full name, not a fragment joined at run time.
        /// </summary>
        public string CaminhoTransferenciasEnvio=> "CaminhoTransferenciasEnvio";

        public string CaminhoTransferenciasRecepcao => "CaminhoTransferenciasRecepcao";

        public string CaminhoTransferenciasRecepcaoErros => "CaminhoTransferenciasRecepcaoErros";

        public string CaminhoTransferenciasRecepcaoRejeicao => "CaminhoTransferenciasRecepcaoRejeicao";

        /// <summary>
        /// MontanteMaximo and MontanteMinimo are independent keys. This class does not compare them
        /// or check their range.
        /// </summary>
        public string MontanteMaximo => "MontanteMaximo";

        public string MontanteMinimo => "MontanteMinimo";

        public string IdentificacaoInstituicaoOrigem => "IdentificacaoInstituicaoOrigem";

        public string Entidade => "Entidade";

        public string SerieReciboMB => "SerieReciboMB";

        public string SerieNotaCreditoMB => "SerieNotaCreditoMB";

        public string CaminhoTransferenciasRecepcaoErrada => "CaminhoTransferenciasRecepcaoErrada";

        public string UsaCheckReferencia => "UsaCheckReferencia";

        public string IFThenReferenciaUsaCodigoCliente => "IFThenReferenciaUsaCodigoCliente";

        public string SerieCarregamentoMB => "SerieCarregamentoMB";

        public string BancoMB => "BancoMB";

        public string IntegracaoEquitrac => "IntegracaoEquitrac";

        /// <summary>
        /// The credential-related properties in this part of the file return only the key text. No
        /// parameter value is held or returned by this class.
        /// </summary>
        public string ProdesisDbPassword  => "ProdesisDbPassword";
        
        public string ProdesisDbUserName=> "ProdesisDbUserName";

        public string SIAGUrl => "SIAGUrl";

        public string SIAGClientKey => "SIAGClientKey";

        public string SIAGSecretKey  => "SIAGSecretKey";
        
        public string IntegracaoSIGAActiva => "IntegracaoSIGAActiva";

        public string SIGANumeroRefeicoesANegativo => "SIGANumeroRefeicoesANegativo";

        public string VendeProdutosPelaContaSIGA => "VendeProdutosPelaContaSIGA";

        public string SIAGUserName => "SIAGUserName";

        public string SIAGPassword => "SIAGPassword";

        public string CodigoAgrupamento => "CodigoAgrupamento";



        public string ProdesisPassword => "ProdesisPassword";

        public string ProdesisUserName => "ProdesisUserName";

        public string ProdesisServer => "ProdesisServer";

        public string UtilizadorFacturaMensal => "UtilizadorFacturaMensal";

        public string SIGARRAServer => "SIGARRAServer";

        public string GURU_UAServer => "GURU_UAServer";

        public string AutenticacaoUA => "AutenticacaoUA";


        public string ValidadeCartoes => "ValidadeCartoes";

        public string ImportProdesis => "ImportProdesis";

        public string ProdesisPoolingTime => "ProdesisPoolingTime";

        public string ImportUCPAAccounts => "ImportUCPAAccounts";

        public string ImportUCPAAccountsUrl => "ImportUCPAAccountsUrl";

        public string UCPAAuthenticationServiceUrl => "UCPAAuthenticationServiceUrl";

        public string ImportUCPAAccountsApiKey => "ImportUCPAAccountsApiKey";

        public string ImportSELVIRIAAccounts => "ImportSELVIRIAAccounts";

        public string ImportSELVIRIAAccountsUrl => "ImportSELVIRIAAccountsUrl";

        public string SELVIRIAAuthenticationServiceUrl => "SELVIRIAAuthenticationServiceUrl";

        public string ImportSELVIRIAAccountsApiKey => "ImportSELVIRIAAccountsApiKey";

        public string ProdutoCarregamentoEquitrac => "ProdutoCarregamentoEquitrac";


        public string ProdutoCarregamentoCannon => "ProdutoCarregamentoCannon";

        public string MBGeraReferenciaFactura => "MBGeraReferenciaFactura";

        public string MBGeraReferenciaFacturaSemSaldo => "MBGeraReferenciaFacturaSemSaldo";

        public string MBLiquidarSaldoReferencia => "MBLiquidarSaldoReferencia";

        public string MBReciboAdiantamentoFaturaPaga => "MBReciboAdiantamentoFaturaPaga";

        public string UsaSistemaManual => "UsaSistemaManual";

        public string TRusasql => "TRusasql";

        public string TREportAutomatico => "TREportAutomatico";

        /// <summary>
        /// These reference-related keys each return their own name, with no transformation.
        /// </summary>
        public string ReferenciaMBTipo => "ReferenciaMBTipo";


        public string MultibancoVisivel => "MultibancoVisivel";

        public string FormatarReferenciaTipo => "FormatarReferenciaTipo";

        public string UtilizaDriverPOS => "UtilizaDriverPOS";

        public string TicketImprimeNome => "TicketImprimeNome";
        
        public string PreInscricoesEscoherNumeroDeOrdem => "PreInscricoesEscoherNumeroDeOrdem";

        public string FiltraUtilizadoresPorGestorProcesso => "FiltraUtilizadoresPorGestorProcesso";

        public string CaminhoCopiasFicheirosTransferencia => "CaminhoCopiasFicheirosTransferencia";

        public string AgendaPorPeriodo => "AgendaPorPeriodo";

        public string ConectTr2000 => "ConectTr2000";

        public string ConectForGest => "ConectForGest";

        public string ConectSigeExport => "ConectSigeExport";

        public string CaminhoImportWPE => "CaminhoImportWPE";

        public string TempoSyncWPE => "TempoSyncWPE";

        public string CaminhoExportacaoFicheiro => "CaminhoExportacaoFicheiro";

        public string ConnectionStringRENTAREL => "ConnectionStringRENTAREL";

        public string ConectStringSIGES => "ConectStringSIGES";

        public string SyncNaoAlteraEscalao  => "SyncNaoAlteraEscalao";
        
        public string SyncTurmasBloqueadas => "SyncTurmasBloqueadas";

        public string SyncEscaloesBloqueados => "SyncEscaloesBloqueados";

        public string EPAConnectionString => "EPAConnectionString";

        public string F3MInstituicaoDestino => "F3MInstituicaoDestino";

        public string F3MCaminhoExportacao => "F3MCaminhoExportacao";

        public string F3MCodigoDescritivo => "F3MCodigoDescritivo";

        public string F3MCodigoDiario => "F3MCodigoDiario";

        public string SIGARRATempoDocumentos => "SIGARRATempoDocumentos";

        public string ImportarSerialAsDecimal => "ImportarSerialAsDecimal";

        public string SIGARRASincronizaDocumentos => "SIGARRASincronizaDocumentos";

        public string SIGARRATempoUtilizadores => "SIGARRATempoUtilizadores";

        public string GURU_UATempoUtilizadores => "GURU_UATempoUtilizadores";

        public string UrlSASUAL => "UrlSASUAL";

        public string UsernameSASUAL => "UsernameSASUAL";

        public string PasswordSASUAL => "PasswordSASUAL";

        public string SASUALPARAM => "SASUALPARAM";

        public string ConnectionStringSASUL => "ConnectionStringSASUL";

        public string QuerySASULTotal => "QuerySASULTotal";

        public string QuerySASULParcial => "QuerySASULParcial";

        public string SASUL_APICliente => "SASUL_APICliente";

        public string SASUL_APIPass => "SASUL_APIPass";

        public string SASUL_APITipo => "SASUL_APITipo";

        public string SASUL_APIUrl => "SASUL_APIUrl";

        public string UrlBRATERIA => "UrlBRATERIA";

        public string UsernameBRATERIA => "UsernameBRATERIA";

        public string PasswordBRATERIA => "PasswordBRATERIA";

        public string StDorvotraURLWebservice => "StDorvotraURLWebservice";

        /// <summary>
        /// The keys from here through MBWayMERCHANT_IP mix underscores and uppercase runs. Each
        /// literal copies its property name exactly, including the suffixes "Canal03" and
        /// "Canal05".
        /// </summary>
        public string MBWayTestTimeout => "MBWayTestTimeout";

        public string MBWayTimeoutTransacao => "MBWayTimeoutTransacao";

        public string MBWayNumeroTeste => "MBWayNumeroTeste";
       
        public string MBWayCERTIFICATE_PATH  => "MBWayCERTIFICATE_PATH";
        
        public string MBWayCERTIFICATE_PASS=> "MBWayCERTIFICATE_PASS";
        
        public string MBWayMERCHANT_POSID_Canal03 => "MBWayMERCHANT_POSID_Canal03";

        public string MBWayMERCHANT_POSID_Canal05 => "MBWayMERCHANT_POSID_Canal05";

        public string MBWayASYNC_SERVICE_ENDPOINT => "MBWayASYNC_SERVICE_ENDPOINT";

        public string MBWayMERCHANT_IP => "MBWayMERCHANT_IP";

        /// <summary>
        /// The LDAP import keys are distinct from LDAPLoginServer and the other LDAP keys below,
        /// because each literal carries its full suffix.
        /// </summary>
        public string LDAPImportaUtilizadoresServer => "LDAPImportaUtilizadoresServer";

        public string LDAPImportaUtilizadoresUser => "LDAPImportaUtilizadoresUser";


        public string LDAPImportaUtilizadoresPass => "LDAPImportaUtilizadoresPass";

        public string LDAPLoginServer => "LDAPLoginServer";

        public string LDAPProcesso => "LDAPProcesso";

        public string SAPLogin => "SAPLogin";

        public string SAPPass => "SAPPass";

        public string GURU_UALogin => "GURU_UALogin";

        public string GURU_UAPass => "GURU_UAPass";

        public string CaminhoExportacaoFicheiroVending => "CaminhoExportacaoFicheiroVending";


        public string APIADServer => "APIADServer";

        /// <summary>
        /// The "UltimoEnvio" and "UltimoRecepcao" keys are a pair by name only. They are separate
        /// literals.
        /// </summary>
        public string UltimoEnvioRefeicoesSIGA => "UltimoEnvioRefeicoesSIGA";


        public string UltimoRecepcaoRefeicoesSIGA => "UltimoRecepcaoRefeicoesSIGA";

        public string UrlE360 => "UrlE360";

        public string UserNameE360 => "UserNameE360";

        public string PasswordE360 => "PasswordE360";

        public string PerfilE360 => "PerfilE360";


        public string NaoMarcaRefeicoesFimSemana => "NaoMarcaRefeicoesFimSemana";

        public string IPLConnectionString => "IPLConnectionString";

        public string ZalsaLiaURLWebservice => "ZalsaLiaURLWebservice";

        public string UrlServicoEdubox => "UrlServicoEdubox";


        public string ClientKey => "ClientKey";

        public string ClientSecret => "ClientSecret";

        public string SIGAImportaLanche => "SIGAImportaLanche";

        public string SIGAImportaPequenoAlmoco => "SIGAImportaPequenoAlmoco";

        public string SIGAUnidadesAlmoco => "SIGAUnidadesAlmoco";

        public string APIADTempoUtilizadores => "APIADTempoUtilizadores";

        public string APIADBaseUtilizadores => "APIADBaseUtilizadores";

        /// <summary>
        /// The literal keeps the spelling "Autoriation", so the key text is "APIADAutoriation".
        /// </summary>
        public string APIADAutoriation => "APIADAutoriation";

        public string DrarafenUser => "DrarafenUser";

        public string DrarafenPassword => "DrarafenPassword";

        public string DrarafenAplicacao => "DrarafenAplicacao";

        public string DrarafenEmpresa => "DrarafenEmpresa";

        /// <summary>
        /// These four underscore keys follow the same "_APICliente", "_APIPass", "_APITipo",
        /// "_APIUrl" suffix pattern as an earlier group with a different prefix. Only the prefix
        /// tells the two sets of keys apart.
        /// </summary>
        public string RENTAREL_APICliente => "RENTAREL_APICliente";

        public string RENTAREL_APIPass => "RENTAREL_APIPass";

        public string RENTAREL_APITipo => "RENTAREL_APITipo";

        public string RENTAREL_APIUrl => "RENTAREL_APIUrl";
        
        /// <summary>
        /// The four keys here share an uppercase prefix and an underscore, and each repeats its
        /// property name exactly.
        /// </summary>
        public string RHV_CodInstit => "RHV_CodInstit";

        public string RHV_CaminhoDocumentosExportados => "RHV_CaminhoDocumentosExportados";

        public string RHV_CodEntidadeDesconto => "RHV_CodEntidadeDesconto";

        public string RHV_CodTipoProcessamento => "RHV_CodTipoProcessamento";

        public string SAPLocalAssiduidade => "SAPLocalAssiduidade";

        public string SAPAssiduidade => "SAPAssiduidade";

        public string SAPAssiduidadeTempoUtilizadores => "SAPAssiduidadeTempoUtilizadores";
        
        public string SAPCaminhoExportacaoDocumentos => "SAPCaminhoExportacaoDocumentos";

        public string SAPDocumentoCodigo => "SAPDocumentoCodigo";

        public string SAPDocumentoInterfaceAplicacao => "SAPDocumentoInterfaceAplicacao";

        public string LDAPIsExternalID => "LDAPIsExternalID";

        public string LDAPIsWindowsUserName => "LDAPIsWindowsUserName";

        public string LDAPFicheiro => "LDAPFicheiro";

        /// <summary>
        /// These directory-authentication keys are long literals that match their property names
        /// word for word, including the doubled "Para" in the second one.
        /// </summary>
        public string AutenticacaoADCampoParaPesquisaNaAD => "AutenticacaoADCampoParaPesquisaNaAD";

        public string AutenticacaoADCampoParaParaRetornarDaAD => "AutenticacaoADCampoParaParaRetornarDaAD";

        public string UsaListaDominios => "UsaListaDominios";

        public string AutenticacaoADCampoParaPesquisarNoSige  => "AutenticacaoADCampoParaPesquisarNoSige";
        
        public string SAPDocumentos => "SAPDocumentos";

        public string SAPMovimentosContabilisticos => "SAPMovimentosContabilisticos";

        public string LDAPTempoUtilizadores => "LDAPTempoUtilizadores";

        public string QueryRENTARELParcial => "QueryRENTARELParcial";

        public string QueryRENTARELTotal => "QueryRENTARELTotal";


        public string LocaisExportacao => "LocaisExportacao";

        public string IdentificadorUniFLOW => "IdentificadorUniFLOW";

        /// <summary>
        /// The three blocking keys keep the spelling "Bloquei" from their property names. The last
        /// one also has extra spaces before the arrow, which do not affect the literal.
        /// </summary>
        public string UniflowBloqueiGrupoNormal => "UniflowBloqueiGrupoNormal";

        public string UniflowBloqueiGrupoArtigoApoio => "UniflowBloqueiGrupoArtigoApoio";

        public string UniflowBloqueiGrupoSuplementos  => "UniflowBloqueiGrupoSuplementos";

        public string PrimaveraURL => "PrimaveraURL";

        public string PrimaveraUser => "PrimaveraUser";

        public string PrimaveraPass => "PrimaveraPass";

        public string ConectStringRISI => "ConectStringRISI";

        public string RISIClienteID => "RISIClienteID";

        public string RISIGuiD => "RISIGuiD";

        public string PaperCutSaldoIntegrado => "PaperCutSaldoIntegrado";

        public string CaminhoExportWPE => "CaminhoExportWPE";

        /// <summary>
        /// HorarioInicio and HorarioFim return unprefixed keys, distinct from the "GE" start and
        /// end keys earlier in the class.
        /// </summary>
        public string HorarioInicio => "HorarioInicio";

        public string HorarioFim => "HorarioFim";

        public string FactorPontos => "FactorPontos";

        public string UsaPreInscricao => "UsaPreInscricao";

        public string TempoPreInscricaoRenovacao => "TempoPreInscricaoRenovacao";

        public string RecalculaPrecoMedio => "RecalculaPrecoMedio";
       

        public string ActivaValidacaoPinPOS => "ActivaValidacaoPinPOS";

        public string QuiosqueDaTroco => "QuiosqueDaTroco";

        public string POSTabelaPreco => "POSTabelaPreco";

        public string PrintTicketA4 => "PrintTicketA4";

        public string PrintTicketTalao => "PrintTicketTalao";

        public string IgnoraBloqueioIsentoIva => "IgnoraBloqueioIsentoIva";

        public string PostoTerminaisBiometricos => "PostoTerminaisBiometricos";

        public string ForgestAgendamentoActivo => "ForgestAgendamentoActivo";



        /// <summary>
        /// The web keys from here on mostly start with "Web". WeTakeAwayBebidasMax and
        /// WeTakeAwayPesoMax start with "We" instead, so a search on the "Web" prefix misses them.
        /// </summary>
        public string WebCaminhoReport => "WebCaminhoReport";

        public string WebPermiteAnularRefeicoes => "WebPermiteAnularRefeicoes";

        public string WeTakeAwayBebidasMax => "WeTakeAwayBebidasMax";

        public string WeTakeAwayPesoMax => "WeTakeAwayPesoMax";

        public string WebMenuDocumentos => "WebMenuDocumentos";

        public string LoginAcessoTipo => "LoginAcessoTipo";

        public string WebMenuHorario => "WebMenuHorario";

        public string WebMenuAcessos => "WebMenuAcessos";

        public string WebMenuTakeAway => "WebMenuTakeAway";

        public string WebMenuRefeicoes => "WebMenuRefeicoes";

        public string WebMenuMensagens => "WebMenuMensagens";

        public string WebMenuNotas => "WebMenuNotas";

        public string WebMenuFaltas => "WebMenuFaltas";

        public string WebMenuHorarios => "WebMenuHorarios";

        public string WebMostraEmentas => "WebMostraEmentas";

        public string WebPermiteMudarPrato => "WebPermiteMudarPrato";

        public string WebMenuTurmas => "WebMenuTurmas";

        public string WebBloqueioIP => "WebBloqueioIP";

        public string WebPermiteCarregamentoCredito => "WebPermiteCarregamentoCredito";

        public string WebTipoDocumentoSerie => "WebTipoDocumentoSerie";

        public string WebEncEducAnulaRefeicao => "WebEncEducAnulaRefeicao";

        public string WebAlunoAnulaRefeicao => "WebAlunoAnulaRefeicao";

        public string WebPermiteAlterarEmail => "WebPermiteAlterarEmail";

        public string WebMultiRefeitorios  => "WebMultiRefeitorios";
        
        public string WebForcaEntidadePrincipal => "WebForcaEntidadePrincipal";

        public string UrlSistemaSSO => "UrlSistemaSSO";

        public string WebMenuLoja => "WebMenuLoja";

        /// <summary>
        /// The BUS keys that follow keep the uppercase prefix in both the names and the literals.
        /// </summary>
        public string BUSPermiteDesligarNoLogin => "BUSPermiteDesligarNoLogin";

        public string BUSParagemTesteSaida => "BUSParagemTesteSaida";

        public string BUSGaragemAutocarros => "BUSGaragemAutocarros";


        public string BUSPermiteEntrarForaGaragem => "BUSPermiteEntrarForaGaragem";

        public string BUSVerificaPeriodoVenda => "BUSVerificaPeriodoVenda";

        public string BUSVerificaPrecedencia => "BUSVerificaPrecedencia";

        public string BUSRetiraDesconto100 => "BUSRetiraDesconto100";

        public string ProdutoPasse => "ProdutoPasse";

        public string SeriePasse => "SeriePasse";

        public string UsaOcorrencias => "UsaOcorrencias";

        /// <summary>
        /// The literal keeps the lowercase "serial" exactly as in the property name.
        /// </summary>
        public string NaoSubstituiserial  => "NaoSubstituiserial";
       
        public string UsaAnulacaoEmContaUtilizador => "UsaAnulacaoEmContaUtilizador";

        public string VerificaAcesso => "VerificaAcesso";

        public string UsaImportacaoRISI => "UsaImportacaoRISI";


        public string SaidaAcompanhadaUsaLeitor => "SaidaAcompanhadaUsaLeitor";

        public string ControlaAssiduidade => "ControlaAssiduidade";

        public string PodeAlterarDataFacturacao => "PodeAlterarDataFacturacao";

        public string SalaTolerancia => "SalaTolerancia";

        public string MaxValorDevolucao => "MaxValorDevolucao";

        public string MenuDescreveDoc => "MenuDescreveDoc";

        public string CartaoTrocaSessao => "CartaoTrocaSessao";

        public string UsaSistemaPontos => "UsaSistemaPontos";

        public string UsaMBWayProprio => "UsaMBWayProprio";

        public string NotasDescarregar => "NotasDescarregar";

        public string AlunoNaoMarcaRefeicao => "AlunoNaoMarcaRefeicao";

        public string EntidadePorDefeito => "EntidadePorDefeito";


        public string EntidadeRefeicoes => "EntidadeRefeicoes";

        public string EnderecoNotificacaoAcompanhantes => "EnderecoNotificacaoAcompanhantes";

        public string PortoClientes => "PortoClientes";

        public string UrlSIGEWeb => "UrlSIGEWeb";

        public string NumeroAlgarismosPin => "NumeroAlgarismosPin";

        public string ParquePosPago => "ParquePosPago";

        /// <summary>
        /// The parking tolerance keys add "Parque" to their literals, which makes them different
        /// keys from ToleranciaEntrada and ToleranciaSaida.
        /// </summary>
        public string ToleranciaEntradaParque => "ToleranciaEntradaParque";

        public string TempoAcompanhantes => "TempoAcompanhantes";

        public string ToleranciaSaidaParque => "ToleranciaSaidaParque";

        public string ParquePosPagoMensal => "ParquePosPagoMensal";

        public string ParquePosPagoPrecoMaximo => "ParquePosPagoPrecoMaximo";

        public string ToleranciaRegistoProfessor => "ToleranciaRegistoProfessor";

        public string RefeitorioDefault => "RefeitorioDefault";

        public string VDUsaClienteFinal => "VDUsaClienteFinal";

        public string LimiteAutoconsumo => "LimiteAutoconsumo";

        public string PaginaProdutosAdicionais => "PaginaProdutosAdicionais";

        public string KioskModoSimplificado => "KioskModoSimplificado";

        public string ProdutoAcertoSenhas => "ProdutoAcertoSenhas";

        /// <summary>
        /// The key returned is "CarregamentoMinimo". The "TPA" in the property name is not part of
        /// the literal, so a lookup using the property's name text would not match.
        /// </summary>
        public string CarregamentoMinimoTPA => "CarregamentoMinimo";

        /// <summary>
        /// The literal copies the property's spelling "Bonificacaoes". SistemaBonificacaoesValidade
        /// further down uses the same spelling.
        /// </summary>
        public string UsaSistemaBonificacaoes => "UsaSistemaBonificacaoes";

        public string PermiteAssocaiarCartaoRF => "PermiteAssocaiarCartaoRF";

        public string IncrementaVariosDescontos => "IncrementaVariosDescontos";

        public string SenhaMostraUnidade => "SenhaMostraUnidade";

        public string FuncionamentoOffline => "FuncionamentoOffline";

        public string SenhaRefeicaoSemEscolha => "SenhaRefeicaoSemEscolha";

        public string DocumentoInternoPagamento  => "DocumentoInternoPagamento";
        
        public string PedirObservacoes => "PedirObservacoes";

        public string VDUtilizadorPedeDados => "VDUtilizadorPedeDados";

        /// <summary>
        /// These two keys spell "Fechocaixa" with a lowercase "c", unlike the "FechoCaixa" keys
        /// earlier. A case-sensitive comparison treats the two spellings as different.
        /// </summary>
        public string FechocaixaMultiEntidade => "FechocaixaMultiEntidade";

        public string FechocaixaMultiResumo => "FechocaixaMultiResumo";

        public string ValidadeDeCartoesRegistadoNoQuiosque => "ValidadeDeCartoesRegistadoNoQuiosque";

        public string UrlCarregamentoAPI => "UrlCarregamentoAPI";

        public string UrlRedirectAPI => "UrlRedirectAPI";

        public string NDigitosCusto => "NDigitosCusto";


        public string CopiasFechoCaixa => "CopiasFechoCaixa";

        public string SistemaBonificacaoesValidade => "SistemaBonificacaoesValidade";

        public string TipoDeRefeicoes => "TipoDeRefeicoes";


        public string ProlongamentoToleranciaSaida => "ProlongamentoToleranciaSaida";

        public string ProlongamentoHoraInicial => "ProlongamentoHoraInicial";

        public string FacturaPendenteProcessaMulta => "FacturaPendenteProcessaMulta";

        public string FacturaPendentePercentagem => "FacturaPendentePercentagem";

        public string FacturaPendenteProduto => "FacturaPendenteProduto";

        public string FacturaProdutoMulta => "FacturaProdutoMulta";


        public string RegistaMatricula => "RegistaMatricula";

        public string APIPagamentoTipos => "APIPagamentoTipos";

        public string VendaADinheiroPosto => "VendaADinheiroPosto";

        public string MostraDetalhesUtilizador => "MostraDetalhesUtilizador";

        public string ChamaTodosAcompanhadosAutomaticamente => "ChamaTodosAcompanhadosAutomaticamente";

        /// <summary>
        /// The gateway keys from here through SIBSTeste return only their names.
        /// SIBShopperResultUrl has a single "S" before "hopper" in both the name and the literal.
        /// </summary>
        public string SIBSGatewayUserId  => "SIBSGatewayUserId";
        
        public string SIBSGatewayEntityId => "SIBSGatewayEntityId";

        public string SIBSGatewayPassword => "SIBSGatewayPassword";

        public string SIBSGatewayAuthorizationToken => "SIBSGatewayAuthorizationToken";

        public string SIBSDecryptionKey => "SIBSDecryptionKey";

        public string SIBShopperResultUrl => "SIBShopperResultUrl";

        public string SIBSEntidade => "SIBSEntidade";

        public string SIBSTeste => "SIBSTeste";

        /// <summary>
        /// The two "MultiEntidade" and "MultiEstabelecimento" keys here are separate from
        /// MultiEstabelecimentoUnico earlier in the class.
        /// </summary>
        public string MultiEntidadeEmBaseDadosUnica => "MultiEntidadeEmBaseDadosUnica";

        public string MultiEstabelecimentoEmBaseDadosUnica => "MultiEstabelecimentoEmBaseDadosUnica";

        public string CarregamentoSocial => "CarregamentoSocial";

        public string CarregamentoSocialCabecalho => "CarregamentoSocialCabecalho";

        public string CarregamentoFaturaSimplificada => "CarregamentoFaturaSimplificada";

        public string CarregamentoProdutoFaturaSimplificada => "CarregamentoProdutoFaturaSimplificada";

        public string DuracaoPrimeiraChamada => "DuracaoPrimeiraChamada";

        public string DuracaoSegundaChamada => "DuracaoSegundaChamada";

        public string SincronizarDadosClienteDependente => "SincronizarDadosClienteDependente";

        public string FaturaDocumentosEmAberto => "FaturaDocumentosEmAberto";

        /// <summary>
        /// The literal keeps the spelling "Lsitagem" exactly as in the property name.
        /// </summary>
        public string LsitagemVendasApenasPosto => "LsitagemVendasApenasPosto";

        public string DescontoAtividadeMaisBarata => "DescontoAtividadeMaisBarata";

        public string WebMenuCarregamento => "WebMenuCarregamento";

        public string IntervaloMax => "IntervaloMax";

        public string EnvioEmailIntervalo => "EnvioEmailIntervalo";

        /// <summary>
        /// TransferenciasCicloV1 and TransferenciasCicloV2 differ only in their final digit. They
        /// are two independent keys.
        /// </summary>
        public string TransferenciasCicloV1 => "TransferenciasCicloV1";

        public string TransferenciasCicloV2 => "TransferenciasCicloV2";

        /// <summary>
        /// The keys from here through the last property in this block share one uppercase prefix.
        /// Each returns its own full name.
        /// </summary>
        public string REAPIntegracaoAtiva => "REAPIntegracaoAtiva";

        public string REAPTokenURL => "REAPTokenURL";

        public string REAPAPIURL => "REAPAPIURL";

        public string REAPClientID => "REAPClientID";

        public string REAPClientSecret => "REAPClientSecret";

        public string REAPScope => "REAPScope";

        public string REAPSerieCarregamento => "REAPSerieCarregamento";

        public string REAPClasses => "REAPClasses";

        public string REAPDataInicial => "REAPDataInicial";

        public string REAPModoPagamento => "REAPModoPagamento";

        public string REAPPlanoCaixa => "REAPPlanoCaixa";

        public string MailTLS12 => "MailTLS12";

        public string PINRegraAtribuicao => "PINRegraAtribuicao";

        public string SIGAUmRefeitorioPorAgendamento => "SIGAUmRefeitorioPorAgendamento";
               
        /// <summary>
        /// This is the last key in the class. Like most of the others, it returns a literal
        /// identical to its property name.
        /// </summary>
        public string SIGAProjetoID => "SIGAProjetoID";
    }
}
