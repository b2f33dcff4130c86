-- Till: closes, openings, counts, Z reports and the monthly close. List and scalar procedures,
-- from their names, arguments and callers. FechoCaixaTipos: FechoCaixa 0, ConsultaSaldo 1,
-- AbrirCaixa 2, Levantamento 3, FechoCarregamentoSocial 4.
DELIMITER $$
-- FechoCaixaNumerarioList.GetByFechoCaixa (FechoCaixa.Numerario, TotalContado, Diferenca): the live
-- coins and notes counted in the close.
CREATE PROCEDURE `tblFechoCaixaNumerario_clist_SelectByFecho`(p_fechoID BIGINT)
BEGIN
  SELECT * FROM `r_tblFechoCaixaNumerario` WHERE `refFechoCaixa` = p_fechoID AND `deleted` <> 1 ORDER BY `Moeda` DESC, `ID`;
END$$
-- FechoCaixaList.SelectLastByPlano (FechoCaixa.IsTheLast, Delete): the plan's latest live close of
-- any kind.
CREATE PROCEDURE `tblFechoCaixa_clist_SelectLastByPlano`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblFechoCaixa` WHERE `refPlano` = p_ID AND `deleted` <> 1 ORDER BY `Data` DESC, `ID` DESC LIMIT 1;
END$$
-- FechoCaixaList.GetByPlanoFechos: the plan's live till closes (Tipo 0), the latest first.
CREATE PROCEDURE `tblFechoCaixa_clist_SelectByrefPlanoFechos`(p_refPlano BIGINT)
BEGIN
  SELECT * FROM `r_tblFechoCaixa` WHERE `refPlano` = p_refPlano AND `Tipo` = 0 AND `deleted` <> 1 ORDER BY `Data` DESC, `ID` DESC;
END$$
-- FechoCaixaList.GetByDatasPosto(Tipo) (WSFechoCaixa): the workstation's live closes dated from inicio
-- to fim, in date order.
CREATE PROCEDURE `tblFechoCaixa_clist_SelectByDatasPosto`(p_inicio DATETIME(3), p_fim DATETIME(3), p_idposto BIGINT)
BEGIN
  SELECT * FROM `r_tblFechoCaixa` WHERE `refPosto` = p_idposto AND `deleted` <> 1 AND `Data` >= p_inicio AND `Data` <= p_fim
   ORDER BY `Data`, `ID`;
END$$
-- FechoCaixaList.SelectAllOrderByDataDesc: every live close, the latest first.
CREATE PROCEDURE `tblFechoCaixa_clist_SelectRowAllOrderByDataDesc`()
BEGIN
  SELECT * FROM `r_tblFechoCaixa` WHERE `deleted` <> 1 ORDER BY `Data` DESC, `ID` DESC;
END$$
-- FechoCaixaList.GetAbertura: the opening (Tipo 2) that followed a close: the plan's first live
-- opening dated from the close on.
CREATE PROCEDURE `tblFechoCaixa_clist_GetAbertura`(p_refFechoCaixa BIGINT)
BEGIN
  SELECT a.* FROM `r_tblFechoCaixa` a JOIN `tblFechoCaixa` f ON f.`ID` = p_refFechoCaixa
   WHERE a.`refPlano` = f.`refPlano` AND a.`Tipo` = 2 AND a.`deleted` <> 1 AND a.`Data` >= f.`Data`
   ORDER BY a.`Data`, a.`ID` LIMIT 1;
END$$
-- FechoCaixa_LastDataByPosto (FechoCaixa.GetLastDateByPosto, read as DateTime; NULL = none): the
-- date of the workstation's latest live close of any kind.
CREATE PROCEDURE `propFechoCaixa_LastDataByPosto`(p_ID BIGINT)
BEGIN
  DECLARE r DATETIME(3);
  SELECT MAX(`Data`) INTO r FROM `tblFechoCaixa` WHERE `refPosto` = p_ID AND `deleted` <> 1;
  SELECT r;
END$$
-- FechoCaixa_LastDataByPostoTipo (FechoCaixa.GetLastDateByPostoTipo: the social-charge close's
-- start): the date of the workstation's latest live close of that kind.
CREATE PROCEDURE `propFechoCaixa_LastDataByPostoTipo`(p_ID BIGINT, p_Tipo INT)
BEGIN
  DECLARE r DATETIME(3);
  SELECT MAX(`Data`) INTO r FROM `tblFechoCaixa` WHERE `refPosto` = p_ID AND `Tipo` = p_Tipo AND `deleted` <> 1;
  SELECT r;
END$$
-- GetNextNumeroFechoCaixaByPostoTipo (FechoCaixa.GetNextNumero(posto, tipo), read as long; NULL = none
-- yet, then 1): the workstation's highest live number of closes of that kind + 1.
CREATE PROCEDURE `propGetNextNumeroFechoCaixaByPostoTipo`(p_postoID BIGINT, p_fechoTipo INT)
BEGIN
  DECLARE r BIGINT;
  SELECT MAX(`Numero`) + 1 INTO r FROM `tblFechoCaixa` WHERE `refPosto` = p_postoID AND `Tipo` = p_fechoTipo AND `deleted` <> 1;
  SELECT r;
END$$
-- FechoCaixaDetalheList.SelectByFechoCaixa: the product lines of the live documents in the close.
CREATE PROCEDURE `tblFechoCaixaDetalhe_clist_SelectByFechoCaixa`(p_FechoCaixaID BIGINT)
BEGIN
  CALL `tblFechoCaixaDetalhe_clist_SelectByPosto`(p_FechoCaixaID, 0);
END$$
-- DocumentoList.SelectByFechoCaixaData(fc, data) / (data): the live documents of the close (0: of no
-- close yet) dated up to the date.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByFechoCaixaData`(p_ID BIGINT, p_Data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE IFNULL(`refFechoCaixa`, 0) = p_ID AND `deleted` <> 1 AND `Data` <= p_Data
   ORDER BY `Data`, `ID`;
END$$
-- DocumentoList.SelectSemFechoCaixaData: the live posted documents that moved the till plan (a live
-- ledger entry on it) and are in no close yet, dated up to the date; UsaFaturas (the receipts are not
-- printed apart) keeps the invoice-receipts, else they give way to their receipts.
CREATE PROCEDURE `tblDocumento_clist_SelectRowBySemFechoCaixaData`(p_ID BIGINT, p_Data DATETIME(3), p_UsaFaturas TINYINT(1))
BEGIN
  SELECT * FROM `r_tblDocumento` d WHERE d.`deleted` <> 1 AND IFNULL(d.`refFechoCaixa`, 0) = 0 AND d.`Data` <= p_Data
     AND (p_UsaFaturas = 1 OR d.`IsFacturaRecibo` = 0)
     AND EXISTS (SELECT 1 FROM `tblPlanoCC` c WHERE c.`refDocumento` = d.`ID` AND c.`refPlano` = p_ID AND c.`deleted` <> 1)
   ORDER BY d.`Data`, d.`ID`;
END$$
-- DocumentoList.GetBySemFechoCaixaPostoDataTipo (FechoCaixa's social-charge close): the workstation's
-- live documents of the type issued since the date (the last such close) and in no close yet.
CREATE PROCEDURE `tblDocumento_clist_SelectRowBySemFechoCaixaPostoDataTipo`(p_refPosto BIGINT, p_Data DATETIME(3), p_Tipo INT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `refPosto` = p_refPosto AND `TipoDocumentoTipo` = p_Tipo AND IFNULL(`refFechoCaixa`, 0) = 0
     AND `deleted` <> 1 AND `Anulado` = 0 AND `Data` > p_Data
   ORDER BY `Data`, `ID`;
END$$
-- ListagemZList.SelectByPostoData: the workstation's live Z reports dated from datai to dataf.
CREATE PROCEDURE `tblListagemZ_clist_SelectRowByPostoData`(p_ID BIGINT, p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT * FROM `r_tblListagemZ` WHERE `refPosto` = p_ID AND `deleted` <> 1 AND `Data` >= p_datai AND `Data` <= p_dataf ORDER BY `Num`, `ID`;
END$$
-- FechoMesContaList.SelectByFecho: the accounts' live totals of a monthly close.
CREATE PROCEDURE `tblFechoMesConta_clist_SelectByFecho`(p_refFecho BIGINT)
BEGIN
  SELECT * FROM `r_tblFechoMesConta` WHERE `refFechoMes` = p_refFecho AND `deleted` <> 1 ORDER BY `refPlano`, `ID`;
END$$
DELIMITER ;
