-- P5 documents: list and scalar procedures, from their names, arguments and callers.
DELIMITER $$
-- DocumentoNumeroList.NewNum (Documento.HashAndNumber): reserves the series' next number, one row a
-- number (the document keeps its DocumentoNumeroID): num = the series' highest + 1, with the last
-- number's LastDate and LastHash (the previous document's hash; none yet: 1800-01-01 and '').
-- The caller then stores the new document's hash and date in the returned row.
CREATE PROCEDURE `tblDocumentoNumero_clist_New`(p_serie BIGINT)
BEGIN
  DECLARE v_num INT DEFAULT 0;
  DECLARE v_date DATETIME(3) DEFAULT '1800-01-01';
  DECLARE v_hash LONGTEXT DEFAULT '';
  SELECT `num`, `LastDate`, `LastHash` INTO v_num, v_date, v_hash FROM `tblDocumentoNumero`
   WHERE `refTipoDocumentoSerie` = p_serie AND `deleted` <> 1 ORDER BY `num` DESC LIMIT 1 FOR UPDATE;
  INSERT INTO `tblDocumentoNumero` (`deleted`, `LastDate`, `LastHash`, `num`, `PC`, `refTipoDocumentoSerie`, `USR`, `UPD`)
   VALUES (0, v_date, COALESCE(v_hash, ''), v_num + 1, 0, p_serie, 0, NOW(3));
  SELECT * FROM `r_tblDocumentoNumero` WHERE `ID` = LAST_INSERT_ID();
END$$
-- MesFechado (PlanoCC.CanUpdate, read as bool): the month of the date has been closed (a live
-- tblFechoMes row for its year and month), so no ledger entry may be dated in it.
CREATE PROCEDURE `propMesFechado`(p_data DATETIME(3))
BEGIN
  DECLARE r TINYINT(1);
  SET r = EXISTS (SELECT 1 FROM `tblFechoMes` WHERE `deleted` <> 1 AND `Ano` = YEAR(p_data) AND `Mes` = MONTH(p_data));
  SELECT r;
END$$
-- Documento_IsExtornado (Documento.IsExtornado, read as bool): a live, not annulled, posted
-- (Status Integrado = 6) document reverses this one (points at it through refDocumentoExtorno); the
-- reversal being posted is checked against its origin before it is marked posted itself.
CREATE PROCEDURE `propDocumento_IsExtornado`(p_DocumentoID BIGINT)
BEGIN
  DECLARE r TINYINT(1);
  SET r = EXISTS (SELECT 1 FROM `tblDocumento` WHERE `refDocumentoExtorno` = p_DocumentoID AND `deleted` <> 1 AND `Anulado` = 0 AND `Status` = 6);
  SELECT r;
END$$
-- DocumentoLinhaList.SelectByDocumentoExtornado (Documento.LinhasExtornadas, CanExtornar): the live
-- lines of the live, not annulled, posted documents that reverse this one: what is already reversed.
CREATE PROCEDURE `tblDocumentoLinha_clist_SelectRowByDocumentoExtornado`(p_ID BIGINT)
BEGIN
  SELECT l.* FROM `r_tblDocumentoLinha` l JOIN `tblDocumento` d ON d.`ID` = l.`refDocumento`
   WHERE d.`refDocumentoExtorno` = p_ID AND d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`Status` = 6 AND l.`deleted` <> 1
   ORDER BY l.`refDocumento`, l.`ID`;
END$$
-- Produto_Stock (Produto.GetStock/GetStockByArmazem, IsEsgotado; read as double, NULL = none): the
-- product's stock in the warehouse (0: all warehouses) at the date: its live movements up to then,
-- quantities in by entry, return, inward regularisation, order receipt and purchase (Entrada 0,
-- Devolucao 1, RegularizacaoEntrada 3, RecepcaoEncomenda 6, Normal 7), out by sale and outward
-- regularisation (Saida 2, RegularizacaoSaida 4); a stock correction (5) carries its own sign.
CREATE PROCEDURE `propProduto_Stock`(p_ID BIGINT, p_ArmazemID BIGINT, p_data DATETIME(3))
BEGIN
  DECLARE r DOUBLE;
  SELECT SUM(CASE WHEN `Tipo` IN (2, 4) THEN -`Quant` ELSE `Quant` END) INTO r FROM `tblProdutoIO`
   WHERE `refProduto` = p_ID AND `deleted` <> 1 AND `Data` <= p_data
     AND (p_ArmazemID = 0 OR `refArmazem` = p_ArmazemID);
  SELECT r;
END$$
DELIMITER ;
