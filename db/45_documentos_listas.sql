-- Document lists (DocumentoList and the exports), from their names, arguments and callers. Live =
-- deleted <> 1. DocumentoStatus: Anulado 2, Integrado 6 (posted). A document is reversed ("Extornado")
-- when a live, not annulled, posted document points at it (refDocumentoExtorno), as
-- propDocumento_IsExtornado reads it. What a document still owes is its total less the live receipt
-- allocations against it (tblDocumentoRecibo), as Documento.GetPorPagar counts the receipts.
-- TiposDocumento numbers named below: Requisição 16, Recibo 6, Ticket 5.
DELIMITER $$
CREATE FUNCTION `aux_DocExtornado`(p_ID BIGINT) RETURNS TINYINT(1) READS SQL DATA
BEGIN
  RETURN EXISTS (SELECT 1 FROM `tblDocumento` e WHERE e.`refDocumentoExtorno` = p_ID AND e.`deleted` <> 1 AND e.`Anulado` = 0 AND e.`Status` = 6);
END$$
CREATE FUNCTION `aux_DocPorPagar`(p_ID BIGINT) RETURNS DECIMAL(19,6) READS SQL DATA
BEGIN
  RETURN (SELECT d.`Total` - IFNULL(`fnDocumentoValorPago`(d.`ID`), 0) FROM `tblDocumento` d WHERE d.`ID` = p_ID);
END$$
-- DocumentoList.SelectByPeriodoPosto: as above, issued at the workstation.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByPeriodoPosto`(p_Inicio DATETIME(3), p_Fim DATETIME(3), p_Posto BIGINT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `refPosto` = p_Posto AND DATE(`Data`) >= DATE(p_Inicio) AND DATE(`Data`) <= DATE(p_Fim) ORDER BY `Data`, `ID`;
END$$
-- DocumentoList.SelectByPeriodoTipo: as above, of that document type (TipoDocumentoTipo).
CREATE PROCEDURE `tblDocumento_clist_SelectRowByPeriodoTipo`(p_Inicio DATETIME(3), p_Fim DATETIME(3), p_Tipo INT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `TipoDocumentoTipo` = p_Tipo AND DATE(`Data`) >= DATE(p_Inicio) AND DATE(`Data`) <= DATE(p_Fim) ORDER BY `Data`, `ID`;
END$$
-- DocumentoList.SelectSubsidiadasByPeriodo / SelectLivrosByPeriodo: the live documents of the period
-- charged to an account of that kind (ContaTipos; tblUtilizadorConta.Tipo).
CREATE PROCEDURE `tblDocumento_clist_SelectRowByPeriodoTipoConta`(p_Inicio DATETIME(3), p_Fim DATETIME(3), p_tipoconta INT)
BEGIN
  SELECT d.* FROM `r_tblDocumento` d JOIN `tblUtilizadorConta` c ON c.`ID` = d.`refUtilizadorConta` AND c.`Tipo` = p_tipoconta
   WHERE d.`deleted` <> 1 AND DATE(d.`Data`) >= DATE(p_Inicio) AND DATE(d.`Data`) <= DATE(p_Fim) ORDER BY d.`Data`, d.`ID`;
END$$
-- DocumentoList.SelectRowByPesquisa (document search): the live documents dated from DataI to DataF,
-- of the client (0 = any client).
CREATE PROCEDURE `tblDocumento_clist_SelectRowByPesquisa`(p_DataI DATETIME(3), p_DataF DATETIME(3), p_terceiroid BIGINT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND (p_terceiroid = 0 OR `refTerceiro` = p_terceiroid)
     AND DATE(`Data`) >= DATE(p_DataI) AND DATE(`Data`) <= DATE(p_DataF) ORDER BY `Data` DESC, `ID` DESC;
END$$
-- DocumentoList.SelectByStatusDates (SelectIntegradosByDate): the live documents in that state dated
-- from inicio to Fim.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByStatusDates`(p_Status INT, p_inicio DATETIME(3), p_Fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `Status` = p_Status AND `Data` >= p_inicio AND `Data` <= p_Fim ORDER BY `Data`, `ID`;
END$$
-- DocumentoList.GetByTipoInicioFim: the live documents of the type dated from Inicio to Fim.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByTipoInicioFim`(p_Tipo INT, p_Inicio DATETIME(3), p_Fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `TipoDocumentoTipo` = p_Tipo AND `Data` >= p_Inicio AND `Data` <= p_Fim ORDER BY `Data`, `ID`;
END$$
-- DocumentoList.SelectBySerie (PlataformaCarregamento.EnviaTodosDocumentos): the series' live
-- documents in number order.
CREATE PROCEDURE `tblDocumento_clist_SelectRowBySerie`(p_Serie BIGINT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `refTipoDocumentoSerie` = p_Serie ORDER BY `Num`, `ID`;
END$$
-- DocumentoList.SelectBySerieDatas: the series' live documents dated from DataI to DataF (whole days).
CREATE PROCEDURE `tblDocumento_clist_SelectRowBySerieDatas`(p_Serie BIGINT, p_DataI DATETIME(3), p_DataF DATETIME(3))
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `refTipoDocumentoSerie` = p_Serie
     AND DATE(`Data`) >= DATE(p_DataI) AND DATE(`Data`) <= DATE(p_DataF) ORDER BY `Num`, `ID`;
END$$
-- DocumentoList.SelectBySerieNumero (Documento.GetBySerieNumero): the series' live document with that
-- number.
CREATE PROCEDURE `tblDocumento_clist_SelectRowBySerieNumero`(p_Serie BIGINT, p_Numero INT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `refTipoDocumentoSerie` = p_Serie AND `Num` = p_Numero ORDER BY `ID`;
END$$
-- DocumentoList.SelectByTipoNumero: the live documents of the type with that number.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByTipoNumero`(p_Tipo INT, p_numero INT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `TipoDocumentoTipo` = p_Tipo AND `Num` = p_numero ORDER BY `Data` DESC, `ID` DESC;
END$$
-- DocumentoList.SelectByTipoPosto: the workstation's live documents of the type, the latest first.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByTipoPosto`(p_Tipo INT, p_Posto BIGINT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `TipoDocumentoTipo` = p_Tipo AND `refPosto` = p_Posto ORDER BY `Data` DESC, `ID` DESC;
END$$
-- DocumentoList.SelectByTipoNaoExtornado (SelectValesNaoExtornados): the live, not annulled documents
-- of the type that nothing reverses.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByTipoNaoExtornado`(p_Tipo INT)
BEGIN
  SELECT * FROM `r_tblDocumento` d WHERE d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`TipoDocumentoTipo` = p_Tipo AND NOT `aux_DocExtornado`(d.`ID`)
   ORDER BY d.`Data` DESC, d.`ID` DESC;
END$$
-- DocumentoList.SelectVDByPostoNaoExtornadas(dia): the workstation's live, not annulled, not reversed
-- documents of the type issued that day; facturaRecibo 0 leaves out the invoice-receipts (their
-- receipts are listed instead). The latest first.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByTipoPostoNaoEstornadosDia`(p_Tipo INT, p_Posto BIGINT, p_dia DATETIME(3), p_facturaRecibo TINYINT(1))
BEGIN
  SELECT * FROM `r_tblDocumento` d WHERE d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`TipoDocumentoTipo` = p_Tipo AND d.`refPosto` = p_Posto
     AND DATE(d.`Data`) = DATE(p_dia) AND (p_facturaRecibo = 1 OR d.`IsFacturaRecibo` = 0) AND NOT `aux_DocExtornado`(d.`ID`)
   ORDER BY d.`Data` DESC, d.`ID` DESC;
END$$
-- DocumentoList.SelectVDByPostoNaoExtornadas(dias): as above, issued in the last dias days.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByTipoPostoNaoEstornadosDias`(p_Tipo INT, p_Posto BIGINT, p_dias INT, p_facturaRecibo TINYINT(1))
BEGIN
  SELECT * FROM `r_tblDocumento` d WHERE d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`TipoDocumentoTipo` = p_Tipo AND d.`refPosto` = p_Posto
     AND d.`Data` >= CURDATE() - INTERVAL p_dias DAY AND (p_facturaRecibo = 1 OR d.`IsFacturaRecibo` = 0) AND NOT `aux_DocExtornado`(d.`ID`)
   ORDER BY d.`Data` DESC, d.`ID` DESC;
END$$
-- DocumentoList.SelectByUtilizadorNaoExtornadosConta(dia): the user's live, not annulled, not reversed
-- documents of that day charged to an account of that kind; recibos (receipts printed apart) keeps the
-- receipts (Recibo 6), else they are left out. The latest first.
-- (tblDocumento_clist_SelectRowByUtilizadorNaoExtornadosTipoContaDia, shortened)
CREATE PROCEDURE `tblDocumento_clist_SelectRowByUtilizadorNaoExtornadosTi_01c8ff80`(p_UtilizadorID BIGINT, p_tipoconta INT, p_dia DATETIME(3), p_recibos TINYINT(1))
BEGIN
  SELECT d.* FROM `r_tblDocumento` d JOIN `tblUtilizadorConta` c ON c.`ID` = d.`refUtilizadorConta` AND c.`Tipo` = p_tipoconta
   WHERE d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`refUtilizador` = p_UtilizadorID AND DATE(d.`Data`) = DATE(p_dia)
     AND (p_recibos = 1 OR d.`TipoDocumentoTipo` <> 6) AND NOT `aux_DocExtornado`(d.`ID`)
   ORDER BY d.`Data` DESC, d.`ID` DESC;
END$$
-- As above, in the last dias days (tblDocumento_clist_SelectRowByUtilizadorNaoExtornadosTipoContaDias, shortened).
CREATE PROCEDURE `tblDocumento_clist_SelectRowByUtilizadorNaoExtornadosTi_9e836524`(p_UtilizadorID BIGINT, p_tipoconta INT, p_dias INT, p_recibos TINYINT(1))
BEGIN
  SELECT d.* FROM `r_tblDocumento` d JOIN `tblUtilizadorConta` c ON c.`ID` = d.`refUtilizadorConta` AND c.`Tipo` = p_tipoconta
   WHERE d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`refUtilizador` = p_UtilizadorID AND d.`Data` >= CURDATE() - INTERVAL p_dias DAY
     AND (p_recibos = 1 OR d.`TipoDocumentoTipo` <> 6) AND NOT `aux_DocExtornado`(d.`ID`)
   ORDER BY d.`Data` DESC, d.`ID` DESC;
END$$
-- As the Dia one, issued at the workstation (tblDocumento_clist_SelectRowByUtilizadorNaoExtornadosTipoContaPostoDia, shortened).
CREATE PROCEDURE `tblDocumento_clist_SelectRowByUtilizadorNaoExtornadosTi_ebaa61b0`(p_UtilizadorID BIGINT, p_tipoconta INT, p_posto BIGINT, p_dia DATETIME(3), p_recibo TINYINT(1))
BEGIN
  SELECT d.* FROM `r_tblDocumento` d JOIN `tblUtilizadorConta` c ON c.`ID` = d.`refUtilizadorConta` AND c.`Tipo` = p_tipoconta
   WHERE d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`refUtilizador` = p_UtilizadorID AND d.`refPosto` = p_posto AND DATE(d.`Data`) = DATE(p_dia)
     AND (p_recibo = 1 OR d.`TipoDocumentoTipo` <> 6) AND NOT `aux_DocExtornado`(d.`ID`)
   ORDER BY d.`Data` DESC, d.`ID` DESC;
END$$
-- As the Dias one, issued at the workstation (tblDocumento_clist_SelectRowByUtilizadorNaoExtornadosTipoContaPostoDias, shortened).
CREATE PROCEDURE `tblDocumento_clist_SelectRowByUtilizadorNaoExtornadosTi_f7e88a0a`(p_UtilizadorID BIGINT, p_tipoconta INT, p_posto BIGINT, p_dias INT, p_recibo TINYINT(1))
BEGIN
  SELECT d.* FROM `r_tblDocumento` d JOIN `tblUtilizadorConta` c ON c.`ID` = d.`refUtilizadorConta` AND c.`Tipo` = p_tipoconta
   WHERE d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`refUtilizador` = p_UtilizadorID AND d.`refPosto` = p_posto AND d.`Data` >= CURDATE() - INTERVAL p_dias DAY
     AND (p_recibo = 1 OR d.`TipoDocumentoTipo` <> 6) AND NOT `aux_DocExtornado`(d.`ID`)
   ORDER BY d.`Data` DESC, d.`ID` DESC;
END$$
-- DocumentoList.SelectByUtilizadorOrderSerie: the user's live documents by series and number.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByUtilizadorOrderSerie`(p_UtilizadorID BIGINT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `refUtilizador` = p_UtilizadorID ORDER BY `refTipoDocumentoSerie`, `Num`, `ID`;
END$$
-- DocumentoList.GetLastDocumentoDia (Utilizador's last document of the day): the user's latest live
-- document of that day.
CREATE PROCEDURE `tblDocumento_clist_GetLastRowDocumentoDia`(p_UtilizadorID BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `refUtilizador` = p_UtilizadorID AND DATE(`Data`) = DATE(p_data)
   ORDER BY `Data` DESC, `ID` DESC LIMIT 1;
END$$
-- DocumentoList.SelectByTerceiro: the client's live documents, the latest first.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByTerceiroOrderDataDesc`(p_TerceiroID BIGINT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `refTerceiro` = p_TerceiroID ORDER BY `Data` DESC, `ID` DESC;
END$$
-- DocumentoList.SelectByTerceiroOrderSerie: the client's live documents by series and number.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByTerceiroOrderSerie`(p_TerceiroID BIGINT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `refTerceiro` = p_TerceiroID ORDER BY `refTipoDocumentoSerie`, `Num`, `ID`;
END$$
-- DocumentoList.SelectByTerceiroStatus (SelectAbertosByTerceiro, SelectByTerceiroToRecibo): the client's
-- live documents in that state, the latest first.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByTerceiroStatusOrderDataDesc`(p_TerceiroID BIGINT, p_Status INT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `refTerceiro` = p_TerceiroID AND `Status` = p_Status ORDER BY `Data` DESC, `ID` DESC;
END$$
-- DocumentoList.GetByTerceiroValorTipo: the client's live documents of the type with that total, the
-- latest first.
CREATE PROCEDURE `tblDocumento_clist_GetByTerceiroValorTipo`(p_TerceiroID BIGINT, p_valor DECIMAL(19,6), p_tipo INT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `refTerceiro` = p_TerceiroID AND `Total` = p_valor AND `TipoDocumentoTipo` = p_tipo
   ORDER BY `Data` DESC, `ID` DESC;
END$$
-- DocumentoList.GetByUtilizadorContaValorTipo: the live documents charged to the account, of the type
-- with that total, the latest first.
CREATE PROCEDURE `tblDocumento_clist_GetByUtilizadorContaValorTipo`(p_UtilizadorConta BIGINT, p_valor DECIMAL(19,6), p_tipo INT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `refUtilizadorConta` = p_UtilizadorConta AND `Total` = p_valor AND `TipoDocumentoTipo` = p_tipo
   ORDER BY `Data` DESC, `ID` DESC;
END$$
-- DocumentoList.SelectDocumentosAbertos: the live posted, not annulled documents still owing, issued in
-- the last dias days, the latest first.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByDocumentosAbertosOrderDataDesc`(p_dias INT)
BEGIN
  SELECT * FROM `r_tblDocumento` d WHERE d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`Status` = 6 AND d.`Data` >= CURDATE() - INTERVAL p_dias DAY
     AND `aux_DocPorPagar`(d.`ID`) > 0
   ORDER BY d.`Data` DESC, d.`ID` DESC;
END$$
-- DocumentoList.SelectDocumentosAbertosRowByTerceiro: as above, of the client.
CREATE PROCEDURE `tblDocumento_clist_SelectDocumentosAbertosRowByTerceiro`(p_dias INT, p_terceiroid BIGINT)
BEGIN
  SELECT * FROM `r_tblDocumento` d WHERE d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`Status` = 6 AND d.`refTerceiro` = p_terceiroid
     AND d.`Data` >= CURDATE() - INTERVAL p_dias DAY AND `aux_DocPorPagar`(d.`ID`) > 0
   ORDER BY d.`Data` DESC, d.`ID` DESC;
END$$
-- DocumentoList.SelectByPostoTop: the workstation's latest live documents, NumeroLinhas of them.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByPostoTop`(p_ID BIGINT, p_NumeroLinhas INT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `refPosto` = p_ID ORDER BY `Data` DESC, `ID` DESC LIMIT p_NumeroLinhas;
END$$
-- Documento.GetUltimodoDia / GetPrimeirodoDia: the workstation's live documents of the day, qtd of
-- them, the latest first when descendente.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByPostoDia`(p_ID BIGINT, p_dia DATETIME(3), p_qtd INT, p_descendente TINYINT(1))
BEGIN
  IF p_descendente = 1 THEN
    SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `refPosto` = p_ID AND DATE(`Data`) = DATE(p_dia) ORDER BY `Data` DESC, `ID` DESC LIMIT p_qtd;
  ELSE
    SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `refPosto` = p_ID AND DATE(`Data`) = DATE(p_dia) ORDER BY `Data`, `ID` LIMIT p_qtd;
  END IF;
END$$
-- DocumentoList.GetEstornosByDocumento (Documento.Estornos): the live documents that reverse it.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByrefDocumentoEstorno`(p_refDocumentoEstorno BIGINT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `refDocumentoExtorno` = p_refDocumentoEstorno ORDER BY `Data`, `ID`;
END$$
-- DocumentoList.SelectByNavisionID: the live documents whose ledger entries went in that Navision export.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByNavisionExport`(p_ID BIGINT)
BEGIN
  SELECT d.* FROM `r_tblDocumento` d WHERE d.`deleted` <> 1
     AND EXISTS (SELECT 1 FROM `tblPlanoCC` c WHERE c.`refDocumento` = d.`ID` AND c.`refNavisionExport` = p_ID AND c.`deleted` <> 1)
   ORDER BY d.`Data`, d.`ID`;
END$$
-- DocumentoList.SelectBySigeExportID: the live documents of a SIGE export.
CREATE PROCEDURE `tblDocumento_clist_SelectRowBySigeExport`(p_SigeExport BIGINT)
BEGIN
  SELECT d.* FROM `r_tblDocumento` d JOIN `tblSigeExportDocumento` x ON x.`refDocumento` = d.`ID` AND x.`refSigeExport` = p_SigeExport AND x.`deleted` <> 1
   WHERE d.`deleted` <> 1 ORDER BY d.`Data`, d.`ID`;
END$$
-- DocumentoList.SelectNewToSigeExport: the live posted documents dated up to the date that no live
-- SIGE export holds yet.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByNewSigeExport`(p_Data DATETIME(3))
BEGIN
  SELECT d.* FROM `r_tblDocumento` d WHERE d.`deleted` <> 1 AND d.`Status` = 6 AND d.`Data` <= p_Data
     AND NOT EXISTS (SELECT 1 FROM `tblSigeExportDocumento` x WHERE x.`refDocumento` = d.`ID` AND x.`deleted` <> 1)
   ORDER BY d.`Data`, d.`ID`;
END$$
-- DocumentoList.SelectByRetornoDebitoDirecto: the live documents a direct-debit request paid, the
-- requests answered by that return (tblDebitosDirectosMovimentoPedido.refDDMovimentoRetorno).
CREATE PROCEDURE `tblDocumento_clist_SelectRowByRetornoDebitoDirecto`(p_ID BIGINT)
BEGIN
  SELECT d.* FROM `r_tblDocumento` d WHERE d.`deleted` <> 1 AND d.`ID` IN
    (SELECT pd.`refdocumento` FROM `tblDebitosDirectosMovimentoPedidoDocumentos` pd
       JOIN `tblDebitosDirectosMovimentoPedido` p ON p.`ID` = pd.`refDDMovimentoPedido` AND p.`deleted` <> 1 AND p.`refDDMovimentoRetorno` = p_ID
      WHERE pd.`deleted` <> 1)
   ORDER BY d.`Data`, d.`ID`;
END$$
-- DocumentoList.SelectForSAFT (the SAF-T file of an entity): the live posted or annulled documents of
-- the entity's series dated from inicio to Fim, by series and number.
CREATE PROCEDURE `tblDocumento_clist_SelectForSAFT`(p_inicio DATETIME(3), p_Fim DATETIME(3), p_entidade BIGINT)
BEGIN
  SELECT d.* FROM `r_tblDocumento` d JOIN `tblTipoDocumentoSerie` s ON s.`ID` = d.`refTipoDocumentoSerie` AND s.`refEntidade` = p_entidade
   WHERE d.`deleted` <> 1 AND d.`Status` IN (2, 6) AND DATE(d.`Data`) >= DATE(p_inicio) AND DATE(d.`Data`) <= DATE(p_Fim)
   ORDER BY d.`refTipoDocumentoSerie`, d.`Num`, d.`ID`;
END$$
-- DocumentoList.SelectForSAFTAO: as above, of every entity.
CREATE PROCEDURE `tblDocumento_clist_SelectForSAFTAO`(p_inicio DATETIME(3), p_Fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `Status` IN (2, 6) AND DATE(`Data`) >= DATE(p_inicio) AND DATE(`Data`) <= DATE(p_Fim)
   ORDER BY `refTipoDocumentoSerie`, `Num`, `ID`;
END$$
-- DocumentoList.SelectByNotTransferidos (the accounting export): the live posted documents not yet
-- sent (no live tblDocumentoTransferido row with a confirmed send).
CREATE PROCEDURE `tblDocumento_clist_SelectByNotTransferidos`()
BEGIN
  SELECT d.* FROM `r_tblDocumento` d WHERE d.`deleted` <> 1 AND d.`Status` = 6
     AND NOT EXISTS (SELECT 1 FROM `tblDocumentoTransferido` t WHERE t.`refDocumento` = d.`ID` AND t.`deleted` <> 1 AND t.`UltimaDataEnvioConfirmada` IS NOT NULL)
   ORDER BY d.`Data`, d.`ID`;
END$$
-- As above, the receipts (Recibo 6) with a value.
CREATE PROCEDURE `tblDocumento_clist_SelectByNotTransferidosRecibosComValor`()
BEGIN
  SELECT d.* FROM `r_tblDocumento` d WHERE d.`deleted` <> 1 AND d.`Status` = 6 AND d.`TipoDocumentoTipo` = 6 AND d.`Total` <> 0
     AND NOT EXISTS (SELECT 1 FROM `tblDocumentoTransferido` t WHERE t.`refDocumento` = d.`ID` AND t.`deleted` <> 1 AND t.`UltimaDataEnvioConfirmada` IS NOT NULL)
   ORDER BY d.`Data`, d.`ID`;
END$$
-- The ERP exports (DocumentoList.GetToPrimavera, GetToPrimaveraMais, GetToSendysZalsaLia, the SAP and
-- Zalreno exports, the export without filter): the live posted documents whose send is not confirmed
-- (tblDocumentoPrimavera), in date order; the ticket export takes the tickets (Ticket 5) only.
CREATE PROCEDURE `tblDocumento_clist_SelectToPrimavera`()
BEGIN
  SELECT d.* FROM `r_tblDocumento` d WHERE d.`deleted` <> 1 AND d.`Status` = 6
     AND NOT EXISTS (SELECT 1 FROM `tblDocumentoPrimavera` p WHERE p.`refDocumento` = d.`ID` AND p.`deleted` <> 1 AND p.`UltimaDataEnvioConfirmada` IS NOT NULL)
   ORDER BY d.`Data`, d.`ID`;
END$$
CREATE PROCEDURE `tblDocumento_clist_SelectToPrimaveraMais`()
BEGIN
  CALL `tblDocumento_clist_SelectToPrimavera`();
END$$
CREATE PROCEDURE `tblDocumento_clist_SelectToSendysZalsaLia`()
BEGIN
  CALL `tblDocumento_clist_SelectToPrimavera`();
END$$
CREATE PROCEDURE `tblDocumento_clist_SelectToExportSAP`()
BEGIN
  CALL `tblDocumento_clist_SelectToPrimavera`();
END$$
CREATE PROCEDURE `tblDocumento_clist_SelectToExportZalreno`()
BEGIN
  CALL `tblDocumento_clist_SelectToPrimavera`();
END$$
CREATE PROCEDURE `tblDocumento_clist_SelectToExportWithoutFilter`()
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `Status` = 6 ORDER BY `Data`, `ID`;
END$$
CREATE PROCEDURE `tblDocumento_clist_SelectTicketsToPrimaveraMais`()
BEGIN
  SELECT d.* FROM `r_tblDocumento` d WHERE d.`deleted` <> 1 AND d.`Status` = 6 AND d.`TipoDocumentoTipo` = 5
     AND NOT EXISTS (SELECT 1 FROM `tblDocumentoPrimavera` p WHERE p.`refDocumento` = d.`ID` AND p.`deleted` <> 1 AND p.`UltimaDataEnvioConfirmada` IS NOT NULL)
   ORDER BY d.`Data`, d.`ID`;
END$$
-- DocumentoList.GetByFornecedorTipoData (stock entries): the supplier's live documents whose entry
-- detail (tblEntradaProdutoDocumento) is of that entry document type, dated from dataInicio to dataFim.
CREATE PROCEDURE `tblDocumento_clist_SelectByFornecedorTipoDatas`(p_Fornecedor BIGINT, p_TipoDocumento BIGINT, p_dataInicio DATETIME(3), p_dataFim DATETIME(3))
BEGIN
  SELECT d.* FROM `r_tblDocumento` d JOIN `tblEntradaProdutoDocumento` e ON e.`refDocumento` = d.`ID` AND e.`deleted` <> 1 AND e.`refTipoDocumento` = p_TipoDocumento
   WHERE d.`deleted` <> 1 AND d.`refTerceiro` = p_Fornecedor AND DATE(d.`Data`) >= DATE(p_dataInicio) AND DATE(d.`Data`) <= DATE(p_dataFim)
   ORDER BY d.`Data`, d.`ID`;
END$$
-- DocumentoList.GetByRequisicaoFornecedorDatas: the supplier's live requisitions (Requisição 16) dated
-- from dataInicio to dataFim.
CREATE PROCEDURE `tblDocumento_clist_SelectByRequisicaoFornecedorDatas`(p_Fornecedor BIGINT, p_dataInicio DATETIME(3), p_dataFim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `refTerceiro` = p_Fornecedor AND `TipoDocumentoTipo` = 16
     AND DATE(`Data`) >= DATE(p_dataInicio) AND DATE(`Data`) <= DATE(p_dataFim) ORDER BY `Data`, `ID`;
END$$
-- DocumentoList.SelectRequisicoesPorFechar: the live, not annulled requisitions (Requisição 16) that no
-- closed entry link (tblDocumentoRequisicao.Fechada) settles.
CREATE PROCEDURE `tblDocumento_clist_SelectByRequisicoesPorFechar`()
BEGIN
  SELECT d.* FROM `r_tblDocumento` d WHERE d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`TipoDocumentoTipo` = 16
     AND NOT EXISTS (SELECT 1 FROM `tblDocumentoRequisicao` r WHERE r.`refDocumentoRequisicao` = d.`ID` AND r.`deleted` <> 1 AND r.`Fechada` = 1)
   ORDER BY d.`Data`, d.`ID`;
END$$
-- DocumentoList.GetDocumentosEntradaProduto: the supplier's live documents dated from dataInicio to
-- dataFim with stock movements of the kinds asked for (ProdutoIOTipo: Entradas = Entrada 0, Normal 7
-- and RecepcaoEncomenda 6; RegularizacaoEntrada 3; RegularizacaoSaida 4).
CREATE PROCEDURE `tblDocumento_clist_SelectDocumentosProdutosByFornecedor`(p_Fornecedor BIGINT, p_dataInicio DATETIME(3), p_dataFim DATETIME(3), p_Entradas TINYINT(1), p_RegularizacaoEntrada TINYINT(1), p_RegularizacaoSaida TINYINT(1))
BEGIN
  SELECT d.* FROM `r_tblDocumento` d WHERE d.`deleted` <> 1 AND d.`refTerceiro` = p_Fornecedor
     AND DATE(d.`Data`) >= DATE(p_dataInicio) AND DATE(d.`Data`) <= DATE(p_dataFim)
     AND EXISTS (SELECT 1 FROM `tblProdutoIO` io JOIN `tblDocumentoLinha` l ON l.`ID` = io.`refDocumentoLinha` AND l.`refDocumento` = d.`ID`
                  WHERE io.`deleted` <> 1 AND ((p_Entradas = 1 AND io.`Tipo` IN (0, 6, 7)) OR (p_RegularizacaoEntrada = 1 AND io.`Tipo` = 3)
                        OR (p_RegularizacaoSaida = 1 AND io.`Tipo` = 4)))
   ORDER BY d.`Data`, d.`ID`;
END$$
-- DocumentoList.SelectEmCestoNaoFacturado: the live documents whose basket (tblCestoCompra, the
-- internal document) bought for the user has products not yet invoiced dated before the date.
CREATE PROCEDURE `tblDocumento_clist_SelectEmCestoNaoFacturado`(p_data DATETIME(3), p_utilizadorid BIGINT)
BEGIN
  SELECT d.* FROM `r_tblDocumento` d JOIN `tblCestoCompra` c ON c.`refDocumentoInterno` = d.`ID` AND c.`deleted` <> 1 AND IFNULL(c.`Facturado`, 0) = 0
   WHERE d.`deleted` <> 1 AND c.`refUtilizadorComprou` = p_utilizadorid AND d.`Data` < p_data
   ORDER BY d.`Data`, d.`ID`;
END$$
DELIMITER ;
DELIMITER $$
-- DocumentoLinhaList.SelectByLinhasEstornadas (what a reversal already undid of a document): the live
-- lines of the live, not annulled, posted documents that reverse it.
CREATE PROCEDURE `tblDocumentoLinha_clist_SelectRowByLinhasEstornadas`(p_ID BIGINT)
BEGIN
  SELECT l.* FROM `r_tblDocumentoLinha` l JOIN `tblDocumento` d ON d.`ID` = l.`refDocumento`
   WHERE d.`refDocumentoExtorno` = p_ID AND d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`Status` = 6 AND l.`deleted` <> 1
   ORDER BY l.`refDocumento`, l.`ID`;
END$$
-- DocumentoLinhaList.SelectByUtilizadorEncomenda: the user's live order lines (Encomenda) in live, not
-- annulled documents not yet wholly delivered.
CREATE PROCEDURE `tblDocumentoLinha_clist_SelectRowByUtilizadorEncomenda`(p_ID BIGINT)
BEGIN
  SELECT l.* FROM `r_tblDocumentoLinha` l JOIN `tblDocumento` d ON d.`ID` = l.`refDocumento` AND d.`deleted` <> 1 AND d.`Anulado` = 0
   WHERE l.`deleted` <> 1 AND l.`Encomenda` = 1 AND IFNULL(NULLIF(l.`refUtilizador`, 0), d.`refUtilizador`) = p_ID
     AND IFNULL(l.`EncQuantEntregue`, 0) < l.`Quant`
   ORDER BY l.`EncData`, l.`ID`;
END$$
-- DocumentoLinhaList.SelectAllByProcessamentoDocumento: the live lines of the document of that billing
-- run's processing document (of that user processing).
CREATE PROCEDURE `tblDocumentoLinha_clist_SelectByProcessamentoUtilizador`(p_processamentoUtilizadorID BIGINT, p_processamentoDocumentoID BIGINT)
BEGIN
  SELECT l.* FROM `r_tblDocumentoLinha` l JOIN `tblProcessamentoDocumento` p ON p.`refDocumento` = l.`refDocumento`
   WHERE p.`ID` = p_processamentoDocumentoID AND p.`refProcessamentoUtilizador` = p_processamentoUtilizadorID AND l.`deleted` <> 1
   ORDER BY l.`Ordem`, l.`ID`;
END$$
-- DocumentoLinhaList.SelectRowByProdutoEnterDatas: the product's live lines that entered stock (a live
-- movement of kind Entrada 0, RecepcaoEncomenda 6 or Normal 7) dated from dataInicio to dataFim.
CREATE PROCEDURE `tblDocumentoLinha_clist_SelectRowByProdutoEnterDatas`(p_ID BIGINT, p_dataInicio DATETIME(3), p_dataFim DATETIME(3))
BEGIN
  SELECT l.* FROM `r_tblDocumentoLinha` l WHERE l.`deleted` <> 1 AND l.`refProduto` = p_ID
     AND EXISTS (SELECT 1 FROM `tblProdutoIO` io WHERE io.`refDocumentoLinha` = l.`ID` AND io.`deleted` <> 1 AND io.`Tipo` IN (0, 6, 7)
                  AND io.`Data` >= p_dataInicio AND io.`Data` <= p_dataFim)
   ORDER BY l.`ID`;
END$$
-- DocumentoPagamentoList.GetByDocumentoFatura (Documento.PagamentosByFatura): the live payments of the
-- invoice and of the live receipts that settle it.
CREATE PROCEDURE `tblDocumentoPagamentos_clist_SelectRowByrefDocumentoFatura`(p_id BIGINT)
BEGIN
  SELECT p.* FROM `r_tblDocumentoPagamentos` p WHERE p.`deleted` <> 1
     AND (p.`refDocumento` = p_id OR p.`refDocumento` IN (SELECT r.`refRecibo` FROM `tblDocumentoRecibo` r WHERE r.`refDocumento` = p_id AND r.`deleted` <> 1))
   ORDER BY p.`DataPagamento`, p.`ID`;
END$$
-- DocumentoPorPagarList.SelectByTerceiro: the client's live posted, not annulled documents still
-- owing (receipts aside): the document and what it owes (DocumentoPorPagar.InitFromReader order).
CREATE PROCEDURE `tblDocumentoPorPagar_clist_SelectByTerceiro`(p_TerceiroID BIGINT)
BEGIN
  SELECT d.`ID` AS `DocumentoID`, `aux_DocPorPagar`(d.`ID`) AS `PorPagar` FROM `tblDocumento` d
   WHERE d.`refTerceiro` = p_TerceiroID AND d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`Status` = 6 AND d.`TipoDocumentoTipo` <> 6
     AND `aux_DocPorPagar`(d.`ID`) > 0
   ORDER BY d.`DataVencimento`, d.`ID`;
END$$
-- DocumentoPorPagarList.SelectByTerceiroTotal (Terceiro.GetPorPagar, the MB reference's value): as above,
-- the documents due more than tolerancia days ago.
CREATE PROCEDURE `tblDocumentoPorPagar_clist_SelectByTerceiroTotal`(p_TerceiroID BIGINT, p_tolerancia INT)
BEGIN
  SELECT d.`ID` AS `DocumentoID`, `aux_DocPorPagar`(d.`ID`) AS `PorPagar` FROM `tblDocumento` d
   WHERE d.`refTerceiro` = p_TerceiroID AND d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`Status` = 6 AND d.`TipoDocumentoTipo` <> 6
     AND DATE(d.`DataVencimento`) + INTERVAL p_tolerancia DAY <= CURDATE() AND `aux_DocPorPagar`(d.`ID`) > 0
   ORDER BY d.`DataVencimento`, d.`ID`;
END$$
-- TerceiroValoresDividaList (clients in debt): per live client, what its live posted documents due
-- more than tolerancia days ago still owe, and the days since the oldest of them was due
-- (customTerceiroValoresDivida.InitFromReader order).
CREATE PROCEDURE `customTerceiroValoresDivida_clist_SelectRowByTolerancia`(p_tolerancia INT)
BEGIN
  SELECT t.`ID` AS `TerceiroID`, t.`Codigo`, t.`Nome`, IFNULL(t.`Telefone`, '') AS `Telefone`,
         SUM(`aux_DocPorPagar`(d.`ID`)) AS `Divida`, CAST(MAX(DATEDIFF(CURDATE(), DATE(d.`DataVencimento`))) AS SIGNED) AS `Dias`
    FROM `tblTerceiro` t JOIN `tblDocumento` d ON d.`refTerceiro` = t.`ID`
   WHERE t.`deleted` <> 1 AND d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`Status` = 6 AND d.`TipoDocumentoTipo` <> 6
     AND DATE(d.`DataVencimento`) + INTERVAL p_tolerancia DAY <= CURDATE() AND `aux_DocPorPagar`(d.`ID`) > 0
   GROUP BY t.`ID`, t.`Codigo`, t.`Nome`, t.`Telefone`
   ORDER BY t.`Nome`, t.`ID`;
END$$
-- DocumentoTransferidoList (the accounting export's last run): the live send record sent last.
CREATE PROCEDURE `tblDocumentoTransferido_clist_SelectRowLastData`()
BEGIN
  SELECT * FROM `r_tblDocumentoTransferido` WHERE `deleted` <> 1 ORDER BY `UltimaDataEnvioConfirmada` DESC, `ID` DESC LIMIT 1;
END$$
-- DocumentoEnvioList.GetPorEnviar: the live document sends not yet made, queued from di to df.
CREATE PROCEDURE `tblDocumentoEnvio_clist_SelectRowPorEnviar`(p_di DATETIME(3), p_df DATETIME(3))
BEGIN
  SELECT * FROM `r_tblDocumentoEnvio` WHERE `deleted` <> 1 AND IFNULL(`Enviado`, 0) = 0 AND `DataInsercao` >= p_di AND `DataInsercao` <= p_df
   ORDER BY `DataInsercao`, `ID`;
END$$
-- DocumentoEnvioList.GetPorEnviar(tipo, di, df, posto): as above, of the workstation's documents of the type.
CREATE PROCEDURE `tblDocumentoEnvio_clist_SelectRowPorEnviarTipoData`(p_tipo INT, p_di DATETIME(3), p_df DATETIME(3), p_posto BIGINT)
BEGIN
  SELECT e.* FROM `r_tblDocumentoEnvio` e JOIN `tblDocumento` d ON d.`ID` = e.`refDocumento` AND d.`TipoDocumentoTipo` = p_tipo AND d.`refPosto` = p_posto
   WHERE e.`deleted` <> 1 AND IFNULL(e.`Enviado`, 0) = 0 AND e.`DataInsercao` >= p_di AND e.`DataInsercao` <= p_df
   ORDER BY e.`DataInsercao`, e.`ID`;
END$$
-- DocumentoEnvioList.GetEnviados: the live sends made, the latest first.
CREATE PROCEDURE `tblDocumentoEnvio_clist_SelectRowEnviados`()
BEGIN
  SELECT * FROM `r_tblDocumentoEnvio` WHERE `deleted` <> 1 AND `Enviado` = 1 ORDER BY `DataEnvio` DESC, `ID` DESC;
END$$
-- DocumentoEnvioList.GetEnviados(tipo, di, df, posto): the sends made of the workstation's documents of
-- the type, sent from di to df.
CREATE PROCEDURE `tblDocumentoEnvio_clist_SelectRowEnviadosTipoData`(p_tipo INT, p_di DATETIME(3), p_df DATETIME(3), p_posto BIGINT)
BEGIN
  SELECT e.* FROM `r_tblDocumentoEnvio` e JOIN `tblDocumento` d ON d.`ID` = e.`refDocumento` AND d.`TipoDocumentoTipo` = p_tipo AND d.`refPosto` = p_posto
   WHERE e.`deleted` <> 1 AND e.`Enviado` = 1 AND e.`DataEnvio` >= p_di AND e.`DataEnvio` <= p_df
   ORDER BY e.`DataEnvio` DESC, e.`ID` DESC;
END$$
-- DocumentoMultibancoList.GetByEntidadeReferencia: the live MB references with that entity and reference.
CREATE PROCEDURE `tblDocumentoMultibanco_clist_SelectRowByEntidadeReferencia`(p_entidade LONGTEXT, p_refencia LONGTEXT)
BEGIN
  SELECT * FROM `r_tblDocumentoMultibanco` WHERE `deleted` <> 1 AND `Entidade` = p_entidade AND `Referencia` = p_refencia ORDER BY `DataEmissao` DESC, `ID` DESC;
END$$
-- DocumentoMultibancoList: the live MB references with a payment transaction (filterByTransactionId),
-- else every live one.
CREATE PROCEDURE `tblDocumentoMultibanco_clist_SelectRowByTransactionNotNull`(p_filterByTransactionId TINYINT(1))
BEGIN
  SELECT * FROM `r_tblDocumentoMultibanco` WHERE `deleted` <> 1 AND (p_filterByTransactionId = 0 OR IFNULL(`TransactionId`, '') <> '')
   ORDER BY `DataEmissao`, `ID`;
END$$
-- DocumentoCarregamentoMB.SelectByEntidadeReferenciaValor: the live top-up links of the MB reference
-- with that entity, reference and value (tblDocumentoCarregamentoMB_clist_SelectRowByEntidadeReferenciaValor, shortened).
CREATE PROCEDURE `tblDocumentoCarregamentoMB_clist_SelectRowByEntidadeRef_26409083`(p_entidade LONGTEXT, p_referencia LONGTEXT, p_valor DECIMAL(19,6))
BEGIN
  SELECT c.* FROM `r_tblDocumentoCarregamentoMB` c JOIN `tblDocumentoMultibanco` m ON m.`ID` = c.`refDocumentoMultibanco`
   WHERE c.`deleted` <> 1 AND m.`Entidade` = p_entidade AND m.`Referencia` = p_referencia AND m.`Valor` = p_valor ORDER BY c.`ID`;
END$$
-- DocumentoCarregamentoMB.DocumentoMovimento: the live top-up links of the payment operation.
CREATE PROCEDURE `tblDocumentoCarregamentoMB_clist_SelectRowByOperacao`(p_operationID LONGTEXT)
BEGIN
  SELECT * FROM `r_tblDocumentoCarregamentoMB` WHERE `deleted` <> 1 AND `OperationID` = p_operationID ORDER BY `ID`;
END$$
-- DocumentoAPI.DocumentoMovimento: the live payment-API transaction with that ID.
CREATE PROCEDURE `tblDocumentoAPI_clist_SelectRowByTranscacaoID`(p_trasnid LONGTEXT)
BEGIN
  SELECT * FROM `r_tblDocumentoAPI` WHERE `deleted` <> 1 AND `TransactionID` = p_trasnid ORDER BY `ID` DESC;
END$$
-- DocumentoAPIList.GetSIBS: the live transactions of the SIBS provider (TipoPaymentProvider SIBS_CGD 3)
-- dated (DataSIBS) from inicio to fim.
CREATE PROCEDURE `tblDocumentoAPI_clist_SelectRowByDataProviderSIBS`(p_inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblDocumentoAPI` WHERE `deleted` <> 1 AND `Provider` = 3 AND `DataSIBS` >= p_inicio AND `DataSIBS` <= p_fim ORDER BY `DataSIBS`, `ID`;
END$$
-- DocumentoAPIList: the live transactions dated from datai to dataf.
CREATE PROCEDURE `tblDocumentoAPI_clist_SelectRowByDatas`(p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT * FROM `r_tblDocumentoAPI` WHERE `deleted` <> 1 AND `Data` >= p_datai AND `Data` <= p_dataf ORDER BY `Data`, `ID`;
END$$
-- DocumentoAPIList: the live transactions still pending (Estado "001", as InsertMovimento opens them).
CREATE PROCEDURE `tblDocumentoAPI_clist_SelectRowByEstado`()
BEGIN
  SELECT * FROM `r_tblDocumentoAPI` WHERE `deleted` <> 1 AND `Estado` = '001' ORDER BY `Data`, `ID`;
END$$
-- As above, pending since before today.
CREATE PROCEDURE `tblDocumentoAPI_clist_SelectRowByEstadoDate`()
BEGIN
  SELECT * FROM `r_tblDocumentoAPI` WHERE `deleted` <> 1 AND `Estado` = '001' AND `DataEstado` < CURDATE() ORDER BY `Data`, `ID`;
END$$
-- As above, opened in the last dias days.
CREATE PROCEDURE `tblDocumentoAPI_clist_SelectRowByEstadoDias`(p_dias INT)
BEGIN
  SELECT * FROM `r_tblDocumentoAPI` WHERE `deleted` <> 1 AND `Estado` = '001' AND `Data` >= CURDATE() - INTERVAL p_dias DAY ORDER BY `Data`, `ID`;
END$$
-- As above, with no document posted for them yet.
CREATE PROCEDURE `tblDocumentoAPI_clist_SelectRowByPorProcessar`()
BEGIN
  SELECT * FROM `r_tblDocumentoAPI` WHERE `deleted` <> 1 AND `Estado` = '001' AND IFNULL(`refDocumento`, 0) = 0 ORDER BY `Data`, `ID`;
END$$
DELIMITER ;
