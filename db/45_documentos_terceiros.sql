-- Clients and suppliers (Terceiros): list and scalar procedures, from their names, arguments
-- and callers. TerceiroTipos: Cliente 0, Fornecedor 1.
DELIMITER $$
-- GetMaxCodigoCliente (Terceiro.GetNewCodigo, read as long; NULL = none yet, then 1): the highest
-- live client code that is a number.
CREATE PROCEDURE `propGetMaxCodigoCliente`()
BEGIN
  DECLARE r BIGINT;
  SELECT MAX(CAST(`Codigo` AS UNSIGNED)) INTO r FROM `tblTerceiro`
   WHERE `deleted` <> 1 AND `Tipo` = 0 AND `Codigo` REGEXP '^[0-9]+$';
  SELECT r;
END$$
-- GetMaxCodigoByPrefix (Terceiro.GetCodigo / TerceiroFornecedor.GetCodigo for a new account's code,
-- read as long; NULL = none yet): the highest number that follows the prefix in a live account code.
CREATE PROCEDURE `propGetMaxCodigoByPrefix`(p_prefix LONGTEXT)
BEGIN
  DECLARE r BIGINT;
  SELECT MAX(CAST(SUBSTRING(`Codigo`, CHAR_LENGTH(p_prefix) + 1) AS UNSIGNED)) INTO r FROM `tblPlano`
   WHERE `deleted` <> 1 AND LEFT(`Codigo`, CHAR_LENGTH(p_prefix)) = p_prefix
     AND SUBSTRING(`Codigo`, CHAR_LENGTH(p_prefix) + 1) REGEXP '^[0-9]+$';
  SELECT r;
END$$
DELIMITER ;
DELIMITER $$
-- TerceiroList.GetCestoComprasNaoFaturado: the live clients with basket products not yet invoiced.
CREATE PROCEDURE `tblTerceiro_clist_SelectCestoComprasNaoFaturado`()
BEGIN
  SELECT t.* FROM `r_tblTerceiro` t WHERE t.`deleted` <> 1
     AND EXISTS (SELECT 1 FROM `tblCestoCompraProdutosTerceiro` c WHERE c.`refTerceiro` = t.`ID` AND c.`deleted` <> 1 AND IFNULL(c.`Facturado`, 0) = 0)
   ORDER BY t.`Nome`, t.`ID`;
END$$
-- TerceiroList (the direct-debit run): the live clients with direct debit active.
CREATE PROCEDURE `tblTerceiro_clist_SelectDebitoDirectoActivos`()
BEGIN
  SELECT * FROM `r_tblTerceiro` WHERE `deleted` <> 1 AND `DebitoDirectoActivo` = 1 ORDER BY `Nome`, `ID`;
END$$
-- TerceiroList: every live client and supplier by name.
CREATE PROCEDURE `tblTerceiro_clist_SelectRowAllByNome`()
BEGIN
  SELECT * FROM `r_tblTerceiro` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- TerceiroList.SelectByDDPedidoID (the direct-debit return): the live client of the debit mandate
-- (tblDebitosDirectosUtilizadores.ADC) with that ID.
CREATE PROCEDURE `tblTerceiro_clist_SelectRowByDDPedidoID`(p_ID LONGTEXT)
BEGIN
  SELECT t.* FROM `r_tblTerceiro` t WHERE t.`deleted` <> 1
     AND t.`ID` IN (SELECT `refterceiro` FROM `tblDebitosDirectosUtilizadores` WHERE `ADC` = p_ID AND `deleted` <> 1)
   ORDER BY t.`ID`;
END$$
-- TerceiroList (a product's suppliers): the live third parties of the live documents with a line of the product.
CREATE PROCEDURE `tblTerceiro_clist_SelectRowByProduto`(p_ID BIGINT)
BEGIN
  SELECT t.* FROM `r_tblTerceiro` t WHERE t.`deleted` <> 1
     AND t.`ID` IN (SELECT d.`refTerceiro` FROM `tblDocumento` d JOIN `tblDocumentoLinha` l ON l.`refDocumento` = d.`ID` AND l.`refProduto` = p_ID AND l.`deleted` <> 1
                     WHERE d.`deleted` <> 1)
   ORDER BY t.`Nome`, t.`ID`;
END$$
-- TerceiroList: the live third parties of that kind (TerceiroTipos) with posted documents still owing.
CREATE PROCEDURE `tblTerceiro_clist_SelectRowByTipoDocsAbertos`(p_tipo INT)
BEGIN
  SELECT t.* FROM `r_tblTerceiro` t WHERE t.`deleted` <> 1 AND t.`Tipo` = p_tipo
     AND EXISTS (SELECT 1 FROM `tblDocumento` d WHERE d.`refTerceiro` = t.`ID` AND d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`Status` = 6
                  AND d.`TipoDocumentoTipo` <> 6 AND `aux_DocPorPagar`(d.`ID`) > 0)
   ORDER BY t.`Nome`, t.`ID`;
END$$
-- Terceiro_TemMovimentos (Terceiro.CanDelete, read as bool): the client's account has live ledger
-- entries, or the client live documents.
CREATE PROCEDURE `propTerceiro_TemMovimentos`(p_ID BIGINT)
BEGIN
  DECLARE r TINYINT(1);
  SET r = EXISTS (SELECT 1 FROM `tblDocumento` WHERE `refTerceiro` = p_ID AND `deleted` <> 1)
       OR EXISTS (SELECT 1 FROM `tblPlanoCC` c JOIN `tblTerceiro` t ON t.`refPlano` = c.`refPlano` WHERE t.`ID` = p_ID AND c.`deleted` <> 1);
  SELECT r;
END$$
-- Documento_CountByClient (read as int): the client's live documents.
CREATE PROCEDURE `propDocumento_CountByClient`(p_ClienteID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblDocumento` WHERE `refTerceiro` = p_ClienteID AND `deleted` <> 1;
  SELECT r;
END$$
-- Terceiro_SaldoReferencias (TerceiroList/TerceiroFornecedorList, read as int): what the live clients with an MB
-- reference still owe on their live posted documents, in whole euros.
CREATE PROCEDURE `propTerceiro_SaldoReferencias`()
BEGIN
  DECLARE r INT;
  SELECT CAST(ROUND(SUM(`aux_DocPorPagar`(d.`ID`))) AS SIGNED) INTO r FROM `tblDocumento` d JOIN `tblTerceiro` t ON t.`ID` = d.`refTerceiro`
   WHERE t.`deleted` <> 1 AND IFNULL(t.`ReferenciaMB`, '') <> '' AND d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`Status` = 6
     AND d.`TipoDocumentoTipo` <> 6 AND `aux_DocPorPagar`(d.`ID`) > 0;
  SELECT r;
END$$
DELIMITER ;
