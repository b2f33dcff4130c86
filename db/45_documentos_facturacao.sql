-- Billing (the billing run, recurring fees, late fees, processing records): list and scalar
-- procedures, from their names, arguments and callers.
DELIMITER $$
-- UtilizadorAvencaList.SelectByUtilizador (Utilizador.Avencas: the billing run, Processar): the user's
-- live recurring fees of the school year, the earliest first.
CREATE PROCEDURE `tblUtilizadorAvenca_clist_SelectRowByUtilizador`(p_ID BIGINT, p_AnoLectivoID BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAvenca` WHERE `refUtilizador` = p_ID AND IFNULL(`refAnoLectivo`, 0) = p_AnoLectivoID AND `deleted` <> 1
   ORDER BY `Inicio`, `ID`;
END$$
-- ProcessamentoDocumentoList.SelectByProcessamentoUtilizador (ProcessamentoUtilizador.Documentos: the
-- billing run's documents of one user): the live processing documents of that user's processing.
CREATE PROCEDURE `tblProcessamentoDocumento_clist_SelectRowProcessamentoUtilizador`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblProcessamentoDocumento` WHERE `refProcessamentoUtilizador` = p_ID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- ProcessamentoDocumentoList.SelectByProcessamento: the live documents of a billing run, through its
-- live user processings.
CREATE PROCEDURE `tblProcessamentoDocumento_clist_SelectRowProcessamento`(p_ID BIGINT)
BEGIN
  SELECT d.* FROM `r_tblProcessamentoDocumento` d JOIN `tblProcessamentoUtilizador` u ON u.`ID` = d.`refProcessamentoUtilizador`
   WHERE u.`refProcessamento` = p_ID AND u.`deleted` <> 1 AND d.`deleted` <> 1 ORDER BY d.`ID`;
END$$
-- ProcessamentoDocumentoList.SelectByDocumento: the live processing rows of a document.
CREATE PROCEDURE `tblProcessamentoDocumento_clist_SelectRowDocumento`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblProcessamentoDocumento` WHERE `refDocumento` = p_ID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- ProcessamentoDocumentoList.SelectByTerceiro: the live processing rows billed to a client.
CREATE PROCEDURE `tblProcessamentoDocumento_clist_SelectRowTerceiro`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblProcessamentoDocumento` WHERE `refTerceiro` = p_ID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- ProcessamentoDocumentoList.GetByFactura: the live processing row whose document became that invoice.
CREATE PROCEDURE `tblProcessamentoDocumento_clist_SelectRowByFactura`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblProcessamentoDocumento` WHERE `refDocumentoFactura` = p_ID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- ProcessamentoDocumento_NumeroFacturados (Processamento.ExistsDocFacturado, read as int): how many of
-- the billing run's live documents were already invoiced (refDocumentoFactura set).
CREATE PROCEDURE `propProcessamentoDocumento_NumeroFacturados`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblProcessamentoDocumento` d JOIN `tblProcessamentoUtilizador` u ON u.`ID` = d.`refProcessamentoUtilizador`
   WHERE u.`refProcessamento` = p_ID AND u.`deleted` <> 1 AND d.`deleted` <> 1 AND IFNULL(d.`refDocumentoFactura`, 0) <> 0;
  SELECT r;
END$$
-- MultaFaturacaoList.SelectByDias (MultaFaturacao.ProcessarMulta / NecessarioProcessarMulta: late fees
-- on a receipt): the live late-fee rules whose range of overdue days holds that many days.
CREATE PROCEDURE `tblMultaFaturacao_clist_SelectRowByDias`(p_dias INT)
BEGIN
  SELECT * FROM `r_tblMultaFaturacao` WHERE `deleted` <> 1 AND `DiaIni` <= p_dias AND `DiaFim` >= p_dias ORDER BY `DiaIni`, `ID`;
END$$
DELIMITER ;
