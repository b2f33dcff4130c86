-- Documents: list and scalar procedures, from their names, arguments and callers.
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
-- TipoDocumentoSerieList.SelectByPostoAplicacaoData (SIGE.Params.Serie.GetSerie: the series a
-- workstation and application use for a kind of document at a date): the live, active series linked
-- to them for that kind (a live tblTipoDocumentoSeriePostoAplicacao row, Tipo = TipoConfiguracaoSerie)
-- and valid at the date (started, and not ended when FimActivo), in the order they were linked.
CREATE PROCEDURE `tblTipoDocumentoSerie_clist_SelectByPostoAplicacaoData`(p_refPosto BIGINT, p_refAplicacao BIGINT, p_data DATETIME(3), p_tipo INT)
BEGIN
  SELECT s.* FROM `r_tblTipoDocumentoSerie` s JOIN `tblTipoDocumentoSeriePostoAplicacao` l ON l.`refTipoDocumentoSerie` = s.`ID`
   WHERE l.`refPosto` = p_refPosto AND l.`refAplicacao` = p_refAplicacao AND l.`Tipo` = p_tipo AND l.`deleted` <> 1
     AND s.`deleted` <> 1 AND s.`Activa` = 1 AND DATE(s.`DataInicio`) <= DATE(p_data)
     AND (s.`FimActivo` <> 1 OR DATE(s.`DataFim`) >= DATE(p_data))
   ORDER BY l.`ID`;
END$$
-- PlanoCCList.SelectSemFechoCaixaData (FechoCaixa.Executa): the till plan's live entries not yet in
-- a cash close (refFechoCaixa 0 or NULL: an unset reference is stored NULL), dated up to the close's date.
CREATE PROCEDURE `tblPlanoCC_clist_SelectRowBySemFechoCaixaData`(p_refPlano BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblPlanoCC` WHERE `refPlano` = p_refPlano AND COALESCE(`refFechoCaixa`, 0) = 0 AND `deleted` <> 1 AND `Data` <= p_data
   ORDER BY `Data`, `ID`;
END$$
-- FechoCaixaList.SelectLastByPlanoTipo: the plan's latest live close of that kind (open, close ...).
CREATE PROCEDURE `tblFechoCaixa_clist_SelectLastByPlanoTipo`(p_refPlano BIGINT, p_tipo INT)
BEGIN
  SELECT * FROM `r_tblFechoCaixa` WHERE `refPlano` = p_refPlano AND `Tipo` = p_tipo AND `deleted` <> 1
   ORDER BY `Data` DESC, `ID` DESC LIMIT 1;
END$$
-- GetNextNumeroFechoCaixa (FechoCaixa.GetNextNumero, read as long; NULL = none yet, then 1): the
-- plan's highest live close number + 1.
CREATE PROCEDURE `propGetNextNumeroFechoCaixa`(p_planoid BIGINT)
BEGIN
  DECLARE r BIGINT;
  SELECT MAX(`Numero`) + 1 INTO r FROM `tblFechoCaixa` WHERE `refPlano` = p_planoid AND `deleted` <> 1;
  SELECT r;
END$$
DELIMITER ;
DELIMITER $$
-- Documento_Desintegra (IntegrarVenda.Desintegrar and the other posting handlers' Desintegracao, so
-- Documento.Anular / UpdateAndIntegrate / Desintegrar): removes the document's postings, its live
-- ledger entries (tblPlanoCC.refDocumento), as Delete does (deleted = 1); answers the rows removed.
CREATE PROCEDURE `propDocumento_Desintegra`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  UPDATE `tblPlanoCC` SET `deleted` = 1, `UPD` = NOW(3) WHERE `refDocumento` = p_ID AND `deleted` <> 1;
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- Documento_DesintegraStock (IntegrarVenda.Desintegrar, VendaDinheiroCliente / DocumentoInternoEstorno
-- .Desintegracao): removes the stock movements of the document's lines (tblProdutoIO.refDocumentoLinha);
-- answers the rows removed.
CREATE PROCEDURE `propDocumento_DesintegraStock`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  UPDATE `tblProdutoIO` io JOIN `tblDocumentoLinha` l ON l.`ID` = io.`refDocumentoLinha`
     SET io.`deleted` = 1, io.`UPD` = NOW(3)
   WHERE l.`refDocumento` = p_ID AND io.`deleted` <> 1;
  SET r = ROW_COUNT();
  SELECT r;
END$$
DELIMITER ;
DELIMITER $$
-- DocumentoList.SelectToNewListZ (ListagemZ.Create, the Z report): the workstation's live documents
-- issued up to the date that no Z report holds yet (refListagemZ 0 or NULL), posted or annulled
-- (Status Integrado 6, Anulado 2), in the order they were issued.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByNewListZ`(p_postoID BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `refPosto` = p_postoID AND IFNULL(`refListagemZ`, 0) = 0 AND `deleted` <> 1
     AND `Status` IN (2, 6) AND `Data` <= p_data
   ORDER BY `Data`, `ID`;
END$$
DELIMITER ;
DELIMITER $$
-- DocumentoList.SelectByTerceiroPeriod (Terceiro.GetTotalIRS, IRSTotal.GetByTerceiro): the client's
-- live documents dated from Inicio to Fim (whole days), in date order.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByPeriodoTerceiro`(p_Inicio DATETIME(3), p_Fim DATETIME(3), p_Terceiro BIGINT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `refTerceiro` = p_Terceiro AND `deleted` <> 1
     AND DATE(`Data`) >= DATE(p_Inicio) AND DATE(`Data`) <= DATE(p_Fim)
   ORDER BY `Data`, `ID`;
END$$
-- DocumentoList.SelectByUtilizadorPeriod (Utilizador.GetTotalIRS, IRSTotal.GetByUtilizador): the
-- user's live documents dated from Inicio to Fim (whole days), in date order.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByPeriodoUtilizador`(p_Inicio DATETIME(3), p_Fim DATETIME(3), p_utilizador BIGINT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `refUtilizador` = p_utilizador AND `deleted` <> 1
     AND DATE(`Data`) >= DATE(p_Inicio) AND DATE(`Data`) <= DATE(p_Fim)
   ORDER BY `Data`, `ID`;
END$$
DELIMITER ;
