-- Payments and banking: list procedures of the Multibanco jobs, from their names, arguments
-- and callers (Business/Multibanco). Each returns the rows of the class's reader view r_<Class>.
DELIMITER $$
-- MBReferencia.ActualizaProcessamento: the pending (not yet exported) queue entry of a reference,
-- matched by the reference's text.
-- (tblMBReferenciaProcessamento_clist_SelectRowByNaoProcessadosReferencia, shortened)
CREATE PROCEDURE `tblMBReferenciaProcessamento_clist_SelectRowByNaoProces_cb8613e3`(p_referencia LONGTEXT)
BEGIN
  SELECT p.* FROM `r_tblMBReferenciaProcessamento` p
    JOIN `tblMBReferencia` r ON r.`ID` = p.`refMBReferencia`
   WHERE p.`deleted` <> 1 AND IFNULL(p.`refMBProcessamento`, 0) = 0 AND r.`Referencia` = p_referencia
   ORDER BY p.`ID`;
END$$
-- MBReferenciaProcessamento.VerificaNaoProcessar: the queue entries of a reference given as text,
-- the latest first.
CREATE PROCEDURE `tblMBReferenciaProcessamento_clist_SelectRowByMBReferencia`(p_referencia LONGTEXT)
BEGIN
  SELECT p.* FROM `r_tblMBReferenciaProcessamento` p
    JOIN `tblMBReferencia` r ON r.`ID` = p.`refMBReferencia`
   WHERE p.`deleted` <> 1 AND r.`Referencia` = p_referencia
   ORDER BY p.`ID` DESC;
END$$
-- AgendaProcessamentoMB.ClientesMB: the queue entries not yet written to a customer file.
CREATE PROCEDURE `tblMBReferenciaProcessamento_clist_SelectRowByNaoProcessados`()
BEGIN
  SELECT * FROM `r_tblMBReferenciaProcessamento`
   WHERE `deleted` <> 1 AND IFNULL(`refMBProcessamento`, 0) = 0 ORDER BY `ID`;
END$$
-- MBReferenciaProcessamentoList.SelectByReferencia: the queue entries of a reference row.
CREATE PROCEDURE `tblMBReferenciaProcessamento_clist_SelectRowByReferencia`(p_refMBReferencia BIGINT)
BEGIN
  SELECT * FROM `r_tblMBReferenciaProcessamento`
   WHERE `deleted` <> 1 AND `refMBReferencia` = p_refMBReferencia ORDER BY `ID`;
END$$
-- MBProcessamento.GetMovimentos: the header of the last movement file received up to the date
-- (file date, then file serial).
CREATE PROCEDURE `tblMBMovimentoHeader_clist_SelectLastReceived`(p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblMBMovimentoHeader`
   WHERE `deleted` <> 1 AND `FicheiroData` <= p_data
   ORDER BY `FicheiroData` DESC, `FicheiroSequencia` DESC, `ID` DESC LIMIT 1;
END$$
-- MBClienteHeader.SetDatasProcessamento: the header of the last customer file sent up to the date
-- (file date, then file serial).
CREATE PROCEDURE `tblMBClienteHeader_clist_SelectLastSend`(p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblMBClienteHeader`
   WHERE `deleted` <> 1 AND `FicheiroData` <= p_data
   ORDER BY `FicheiroData` DESC, `FicheiroSequencia` DESC, `ID` DESC LIMIT 1;
END$$
-- MBProcessamento.GetErros: the header of the last error file (AEPE) received up to the date
-- (file date, then file serial).
CREATE PROCEDURE `tblMBErroHeader_clist_SelectLastReceived`(p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblMBErroHeader`
   WHERE `deleted` <> 1 AND `FicheiroData` <= p_data
   ORDER BY `FicheiroData` DESC, `FicheiroSequencia` DESC, `ID` DESC LIMIT 1;
END$$
-- MBProcessamento.GetRegeicaos: the header of the last rejection file (AEPR) received up to the date
-- (file date, then file serial).
CREATE PROCEDURE `tblMBRejeicaoHeader_clist_SelectLastReceived`(p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblMBRejeicaoHeader`
   WHERE `deleted` <> 1 AND `FicheiroData` <= p_data
   ORDER BY `FicheiroData` DESC, `FicheiroSequencia` DESC, `ID` DESC LIMIT 1;
END$$
-- MBReferencia.Documentos (MBReferenciaDocumentoList.SelectbyReferencia): the live links of a
-- reference row (its ID) to the documents it pays.
CREATE PROCEDURE `tblMBReferenciaDocumento_clist_SelectRowByReferencia`(p_refMBReferencia BIGINT)
BEGIN
  SELECT * FROM `r_tblMBReferenciaDocumento`
   WHERE `deleted` <> 1 AND `refMBReferencia` = p_refMBReferencia ORDER BY `ID`;
END$$
-- MBReferenciaList.SelectByTerceiros: the live references that belong to a third party (client or
-- supplier) rather than to a user.
CREATE PROCEDURE `tblMBReferencia_clist_SelectRowByTerceiros`()
BEGIN
  SELECT * FROM `r_tblMBReferencia`
   WHERE `deleted` <> 1 AND IFNULL(`refTerceiro`, 0) <> 0 ORDER BY `ID`;
END$$
-- ReferenciaUtilizador.InsertOrUpdate, ReferenciaUtilizadorList.GetByReferencia (MBServiceClient,
-- the payment platform): the live user references with that reference number.
CREATE PROCEDURE `tblReferenciaUtilizador_clist_SelectRowByReferencia`(p_referencia LONGTEXT)
BEGIN
  SELECT * FROM `r_tblReferenciaUtilizador`
   WHERE `deleted` <> 1 AND `Referencia` = p_referencia ORDER BY `ID`;
END$$
DELIMITER ;
