-- Lists of every live row (<Class>_clist_SelectRowAll1 / SelectAll / SelectAll1, no arguments): the class's live
-- rows in a stable order (its Ordem, else date, else name), from the names and the lists that load them.
DELIMITER $$
-- corAplicacaoKeyExceptList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `corAplicacaoKeyExcept_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corAplicacaoKeyExcept` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- corAplicacaoKeyList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `corAplicacaoKey_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corAplicacaoKey` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- corAplicacaoList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `corAplicacao_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corAplicacao` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- corConfigDebitoDirectoList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `corConfigDebitoDirecto_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corConfigDebitoDirecto` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- corConfigParamList.SelectAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `corConfigParam_clist_SelectAll1`()
BEGIN
  SELECT * FROM `r_corConfigParam` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- corConfigPedidoCartoesList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `corConfigPedidoCartoes_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corConfigPedidoCartoes` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- corConfigPorteiroPostoLocalList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `corConfigPorteiroPostoLocal_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corConfigPorteiroPostoLocal` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- corConfigRefeitorioPostoLocalList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `corConfigRefeitorioPostoLocal_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corConfigRefeitorioPostoLocal` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- corEscolaList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `corEscola_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corEscola` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- corGestorTopList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `corGestorTop_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corGestorTop` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- corLanguageKeyList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `corLanguageKey_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corLanguageKey` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- corLanguageRegionalList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `corLanguageRegional_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corLanguageRegional` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- corLanguageTranslateList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `corLanguageTranslate_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corLanguageTranslate` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- corLanguageList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `corLanguage_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corLanguage` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- corLicencaChaveList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `corLicencaChave_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corLicencaChave` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- corLicencaList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `corLicenca_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corLicenca` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- corOperadorPostoList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `corOperadorPosto_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corOperadorPosto` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- corOperadorList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `corOperador_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corOperador` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- POSPaginaPostoList.SelectAll: every live row, by Ordem.
CREATE PROCEDURE `corPOSPaginaPosto_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corPOSPaginaPosto` WHERE `deleted` <> 1 ORDER BY `Ordem`, `ID`;
END$$
-- POSPaginaProdutoList.SelectAll: every live row, by Ordem.
CREATE PROCEDURE `corPOSPaginaProduto_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corPOSPaginaProduto` WHERE `deleted` <> 1 ORDER BY `Ordem`, `ID`;
END$$
-- corPOSPaginaList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `corPOSPagina_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corPOSPagina` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- corPostoAplicacaoList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `corPostoAplicacao_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corPostoAplicacao` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- corPostoHardwareList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `corPostoHardware_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corPostoHardware` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- PostoPerifericoList.SelectAll: every live row.
CREATE PROCEDURE `corPostoPeriferico_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corPostoPeriferico` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- corPostoList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `corPosto_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corPosto` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- corPublishedUpdatesList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `corPublishedUpdates_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corPublishedUpdates` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- corRedeCanList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `corRedeCan_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corRedeCan` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- logAcessoBusList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `logAcessoBus_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_logAcessoBus` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- logAcessoList.SelectRowAll1, which no business code calls yet: every live row, by Data.
CREATE PROCEDURE `logAcesso_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_logAcesso` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- logMoedeiroList.SelectRowAll1, which no business code calls yet: every live row, by Data.
CREATE PROCEDURE `logMoedeiro_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_logMoedeiro` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- logNoteiroList.SelectRowAll1, which no business code calls yet: every live row, by Data.
CREATE PROCEDURE `logNoteiro_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_logNoteiro` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- logPOSList.SelectRowAll1, which no business code calls yet: every live row, by Data.
CREATE PROCEDURE `logPOS_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_logPOS` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- logVendingList.SelectRowAll1, which no business code calls yet: every live row, by Data.
CREATE PROCEDURE `logVending_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_logVending` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- tblAcessoRegraUtilizadorGrupoList.SelectRowAll1, which no business code calls yet: every live row, by Ordem.
CREATE PROCEDURE `tblAcessoRegraUtilizadorGrupo_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblAcessoRegraUtilizadorGrupo` WHERE `deleted` <> 1 ORDER BY `Ordem`, `ID`;
END$$
-- tblAcessoRegraUtilizadorList.SelectRowAll1, which no business code calls yet: every live row, by Ordem.
CREATE PROCEDURE `tblAcessoRegraUtilizador_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblAcessoRegraUtilizador` WHERE `deleted` <> 1 ORDER BY `Ordem`, `ID`;
END$$
-- tblAcessoTerminalList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblAcessoTerminal_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblAcessoTerminal` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblAcessoZonaList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblAcessoZona_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblAcessoZona` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblCartaoPedidoLinhaList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblCartaoPedidoLinha_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblCartaoPedidoLinha` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblCartaoPedidoProcessamentoLinhaList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblCartaoPedidoProcessamentoLinha_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblCartaoPedidoProcessamentoLinha` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblCartaoPedidoList.SelectRowAll1, which no business code calls yet: every live row, by Data.
CREATE PROCEDURE `tblCartaoPedido_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblCartaoPedido` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- tblCartaoTipoList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblCartaoTipo_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblCartaoTipo` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblCartaoList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblCartao_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblCartao` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblCodigoPostalList.SelectRowAll1, which no business code calls yet: every live row, by Codigo.
CREATE PROCEDURE `tblCodigoPostal_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblCodigoPostal` WHERE `deleted` <> 1 ORDER BY `Codigo`, `ID`;
END$$
-- tblConcelhoList.SelectRowAll1, which no business code calls yet: every live row, by Descricao.
CREATE PROCEDURE `tblConcelho_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblConcelho` WHERE `deleted` <> 1 ORDER BY `Descricao`, `ID`;
END$$
-- tblCondicaoPagamentoList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblCondicaoPagamento_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblCondicaoPagamento` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblCopierProdutoList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblCopierProduto_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblCopierProduto` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblCopierList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblCopier_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblCopier` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblDistritoList.SelectRowAll1, which no business code calls yet: every live row, by Descricao.
CREATE PROCEDURE `tblDistrito_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblDistrito` WHERE `deleted` <> 1 ORDER BY `Descricao`, `ID`;
END$$
-- tblDocumentoReciboList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblDocumentoRecibo_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblDocumentoRecibo` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblDocumentoList.SelectRowAll1, which no business code calls yet: every live row, by Data.
CREATE PROCEDURE `tblDocumento_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- tblEscaloesList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblEscaloes_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblEscaloes` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblFechoCaixaList.SelectRowAll1, which no business code calls yet: every live row, by Data.
CREATE PROCEDURE `tblFechoCaixa_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblFechoCaixa` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- tblFreguesiaList.SelectRowAll1, which no business code calls yet: every live row, by Descricao.
CREATE PROCEDURE `tblFreguesia_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblFreguesia` WHERE `deleted` <> 1 ORDER BY `Descricao`, `ID`;
END$$
-- tblHabilitacaoAcademicaList.SelectRowAll1, which no business code calls yet: every live row, by Ordem.
CREATE PROCEDURE `tblHabilitacaoAcademica_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblHabilitacaoAcademica` WHERE `deleted` <> 1 ORDER BY `Ordem`, `ID`;
END$$
-- tblImagemList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblImagem_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblImagem` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblIvaList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblIva_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblIva` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblListagemZList.SelectRowAll1, which no business code calls yet: every live row, by Data.
CREATE PROCEDURE `tblListagemZ_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblListagemZ` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- tblMensagemDestinoList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblMensagemDestino_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblMensagemDestino` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblMensagemOrigemList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblMensagemOrigem_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblMensagemOrigem` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblMensagemRegraEnvioDestinatarioList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblMensagemRegraEnvioDestinatario_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblMensagemRegraEnvioDestinatario` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblMensagemRegraEnvioRemetenteList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblMensagemRegraEnvioRemetente_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblMensagemRegraEnvioRemetente` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblMensagemRegraEnvioList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblMensagemRegraEnvio_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblMensagemRegraEnvio` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblMensagemTipoList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblMensagemTipo_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblMensagemTipo` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblMensagenPerguntaRepostasPossivelList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblMensagenPerguntaRepostasPossivel_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblMensagenPerguntaRepostasPossivel` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblMoneySessionEventList.SelectRowAll1, which no business code calls yet: every live row, by Descricao.
CREATE PROCEDURE `tblMoneySessionEvent_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblMoneySessionEvent` WHERE `deleted` <> 1 ORDER BY `Descricao`, `ID`;
END$$
-- tblMoneySessionList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblMoneySession_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblMoneySession` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblMotivoTipoList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblMotivoTipo_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblMotivoTipo` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblMotivoList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblMotivo_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblMotivo` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblNavisionExportContaList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblNavisionExportConta_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblNavisionExportConta` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- PlanoCCList.SelectAll: every live row, by Data.
CREATE PROCEDURE `tblPlanoCC_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblPlanoCC` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- tblPlanoList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblPlano_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblPlano` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblProcessamentoDocumentoList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblProcessamentoDocumento_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblProcessamentoDocumento` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblProcessamentoList.SelectRowAll1, which no business code calls yet: every live row, by Data.
CREATE PROCEDURE `tblProcessamento_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblProcessamento` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- tblProdutoCompostoList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblProdutoComposto_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblProdutoComposto` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblProdutoEscalaoList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblProdutoEscalao_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblProdutoEscalao` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblProdutoFornecedorList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblProdutoFornecedor_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblProdutoFornecedor` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblProdutoGrupoList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblProdutoGrupo_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblProdutoGrupo` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblProdutoGruposList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblProdutoGrupos_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblProdutoGrupos` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblProdutoIOList.SelectRowAll1, which no business code calls yet: every live row, by Data.
CREATE PROCEDURE `tblProdutoIO_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblProdutoIO` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- tblProdutoPlanoProfileList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblProdutoPlanoProfile_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblProdutoPlanoProfile` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- ProdutoList.SelectAll: every live row, by Descricao.
CREATE PROCEDURE `tblProduto_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblProduto` WHERE `deleted` <> 1 ORDER BY `Descricao`, `ID`;
END$$
-- tblProfissaoList.SelectRowAll1, which no business code calls yet: every live row, by Descricao.
CREATE PROCEDURE `tblProfissao_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblProfissao` WHERE `deleted` <> 1 ORDER BY `Descricao`, `ID`;
END$$
-- tblSalaBlocoList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblSalaBloco_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblSalaBloco` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblSituacaoEmpregoList.SelectRowAll1, which no business code calls yet: every live row, by Descricao.
CREATE PROCEDURE `tblSituacaoEmprego_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblSituacaoEmprego` WHERE `deleted` <> 1 ORDER BY `Descricao`, `ID`;
END$$
-- tblTipoDocumentoSerieList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblTipoDocumentoSerie_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblTipoDocumentoSerie` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblTipoDocumentoList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblTipoDocumento_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblTipoDocumento` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblTr2000ExportarLogList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblTr2000ExportarLog_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblTr2000ExportarLog` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblUtilizadorArtigoApoioIOList.SelectRowAll1, which no business code calls yet: every live row, by Data.
CREATE PROCEDURE `tblUtilizadorArtigoApoioIO_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblUtilizadorArtigoApoioIO` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- tblUtilizadorContaList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblUtilizadorConta_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblUtilizadorConta` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblUtilizadorEscalaoRequerimentoList.SelectRowAll1, which no business code calls yet: every live row, by Data.
CREATE PROCEDURE `tblUtilizadorEscalaoRequerimento_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblUtilizadorEscalaoRequerimento` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- tblUtilizadorGrupoList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblUtilizadorGrupo_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblUtilizadorGrupo` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblUtilizadorGruposList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblUtilizadorGrupos_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblUtilizadorGrupos` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblUtilizadorSaidaAutorizadaList.SelectRowAll1, which no business code calls yet: every live row, by Data.
CREATE PROCEDURE `tblUtilizadorSaidaAutorizada_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblUtilizadorSaidaAutorizada` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- tblUtilizadorSuspensaoList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblUtilizadorSuspensao_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblUtilizadorSuspensao` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblUtilizadorVectorList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblUtilizadorVector_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblUtilizadorVector` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblVectorCustoDescList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblVectorCustoDesc_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblVectorCustoDesc` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblVectorCustoList.SelectRowAll1, which no business code calls yet: every live row.
CREATE PROCEDURE `tblVectorCusto_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblVectorCusto` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblVendaPendenteEntregaBUSList.SelectRowAll1, which no business code calls yet: every live row, by Data.
CREATE PROCEDURE `tblVendaPendenteEntregaBUS_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblVendaPendenteEntregaBUS` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- tblVendaPendenteEntregaList.SelectRowAll1, which no business code calls yet: every live row, by Data.
CREATE PROCEDURE `tblVendaPendenteEntrega_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblVendaPendenteEntrega` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- tblVendingProdutoList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblVendingProduto_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblVendingProduto` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- tblVendingList.SelectRowAll1, which no business code calls yet: every live row, by Nome.
CREATE PROCEDURE `tblVending_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblVending` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- WebMenuItemList.SelectAll: every live row, by Nome.
CREATE PROCEDURE `tblWebMenuItem_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblWebMenuItem` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- WebMenuTreeBaseList.SelectAll: every live row.
CREATE PROCEDURE `tblWebMenuTreeBase_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblWebMenuTreeBase` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- WebMenuTreeList.SelectAll: every live row.
CREATE PROCEDURE `tblWebMenuTree_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblWebMenuTree` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- WebMenuList.SelectAll: every live row.
CREATE PROCEDURE `tblWebMenu_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblWebMenu` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
DELIMITER ;
