-- Sales to users: deposits (cauções), support articles (artigos de apoio), parked sales, baskets,
-- requisitions. List and scalar procedures, from their names, arguments and callers.
DELIMITER $$
-- ProdutoCaucaoList.SelectForSale (CaucoesForSale, the deposits a user can buy): the live deposit
-- products whose date range holds today, with a live product.
CREATE PROCEDURE `tblProdutoCaucao_clist_SelectForSale`()
BEGIN
  SELECT c.* FROM `r_tblProdutoCaucao` c JOIN `tblProduto` p ON p.`ID` = c.`refProduto` AND p.`deleted` <> 1
   WHERE c.`deleted` <> 1 AND DATE(c.`DataInicio`) <= CURDATE() AND DATE(c.`DataFim`) >= CURDATE()
   ORDER BY c.`ID`;
END$$
-- CaucaoList.SelectByUser (ProdutoCaucaoList.SelectForSale: deposits the user already holds): the
-- user's live deposits, the latest first.
CREATE PROCEDURE `tblCaucao_clist_SelectByUser`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblCaucao` WHERE `refUtilizador` = p_ID AND `deleted` <> 1 ORDER BY `Data` DESC, `ID` DESC;
END$$
-- ArtigoApoioList.SelectByUtilizador (Utilizador_ArtigosApoio.CanBuy / GetSaldo, ArtigoApoio's
-- overlap check): the user's live support-article allowances of the school year.
CREATE PROCEDURE `tblUtilizadorArtigoApoio_clist_SelectRowByUtilizador`(p_ID BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorArtigoApoio` WHERE `refUtilizador` = p_ID AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo AND `deleted` <> 1
   ORDER BY `Inicio`, `ID`;
END$$
-- ArtigoApoioList.SelectByProduto: the live allowances of the product in the school year.
CREATE PROCEDURE `tblUtilizadorArtigoApoio_clist_SelectRowByProduto`(p_ID BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorArtigoApoio` WHERE `refProduto` = p_ID AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo AND `deleted` <> 1
   ORDER BY `refUtilizador`, `ID`;
END$$
-- ArtigoApoioIOList.SelectByUtilizadorProduto: the user's live support-article movements of the
-- product (InsertIn positive, InsertOut negative), in date order.
CREATE PROCEDURE `tblUtilizadorArtigoApoioIO_clist_SelectRowByUtilizadorProduto`(p_UtID BIGINT, p_ProdID BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorArtigoApoioIO` WHERE `refUtilizador` = p_UtID AND `refProduto` = p_ProdID AND `deleted` <> 1
   ORDER BY `Data`, `ID`;
END$$
-- ArtigoApoioIOList.SelectByUtilizadorProdutoInPeriod: as above, dated from Inicio to Fim
-- (tblUtilizadorArtigoApoioIO_clist_SelectRowByUtilizadorProdutoInPeriod, shortened).
CREATE PROCEDURE `tblUtilizadorArtigoApoioIO_clist_SelectRowByUtilizadorP_7251b221`(p_UtID BIGINT, p_ProdID BIGINT, p_Inicio DATETIME(3), p_Fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUtilizadorArtigoApoioIO` WHERE `refUtilizador` = p_UtID AND `refProduto` = p_ProdID AND `deleted` <> 1
     AND `Data` >= p_Inicio AND `Data` <= p_Fim
   ORDER BY `Data`, `ID`;
END$$
-- UtilizadorArtigoApoioIO_GetSaldoByUtilizadorProdutoInPeriod (ArtigoApoioIOList.GetTotal, the
-- quantity consumed; read as double, NULL = no movement): the net quantity of the user's live
-- movements of the product dated from Inicio to Fim.
CREATE PROCEDURE `propUtilizadorArtigoApoioIO_GetSaldoByUtilizadorProdutoInPeriod`(p_UtID BIGINT, p_ProdID BIGINT, p_Inicio DATETIME(3), p_Fim DATETIME(3))
BEGIN
  DECLARE r DOUBLE;
  SELECT SUM(`Quant`) INTO r FROM `tblUtilizadorArtigoApoioIO`
   WHERE `refUtilizador` = p_UtID AND `refProduto` = p_ProdID AND `deleted` <> 1 AND `Data` >= p_Inicio AND `Data` <= p_Fim;
  SELECT r;
END$$
-- GetSaldoArtigoApoio (ArtigoApoio.GetSaldo, read as double, NULL = no movement; CanBuy): the net
-- quantity of the user's live support-article movements in the allowance's current window, of its
-- product, or of any product of its family when it names one. The window starts as
-- ArtigoApoio.GetInicioByPeriodicidade says (Periodicidades: Total 0 = the allowance's start,
-- Diária 1 and Manha_Tarde 6 = today, Semanal 2 = the last Sunday, Mensal 3 = the month, Anual 4 =
-- the year, Ano_Lectivo 5 = the school year's start), never before the allowance's start, up to now.
CREATE PROCEDURE `propGetSaldoArtigoApoio`(p_userid BIGINT, p_tipo INT, p_artigoapoioid BIGINT, p_produtoid BIGINT, p_anolectivo BIGINT, p_refFamilia BIGINT)
BEGIN
  DECLARE r DOUBLE;
  DECLARE v_ini DATETIME(3);
  DECLARE v_inicio DATETIME(3);
  SELECT `Inicio` INTO v_ini FROM `tblUtilizadorArtigoApoio` WHERE `ID` = p_artigoapoioid;
  SET v_inicio = CASE p_tipo
    WHEN 0 THEN v_ini
    WHEN 2 THEN CURDATE() - INTERVAL (DAYOFWEEK(CURDATE()) - 1) DAY
    WHEN 3 THEN CURDATE() - INTERVAL (DAYOFMONTH(CURDATE()) - 1) DAY
    WHEN 4 THEN MAKEDATE(YEAR(CURDATE()), 1)
    WHEN 5 THEN (SELECT `Inicio` FROM `tblAnoLectivo` WHERE `ID` = p_anolectivo)
    ELSE CURDATE() END;
  IF v_ini IS NOT NULL AND (v_inicio IS NULL OR v_inicio < v_ini) THEN SET v_inicio = v_ini; END IF;
  SELECT SUM(io.`Quant`) INTO r FROM `tblUtilizadorArtigoApoioIO` io
   WHERE io.`refUtilizador` = p_userid AND io.`deleted` <> 1 AND io.`Data` >= IFNULL(v_inicio, '1800-01-01') AND io.`Data` <= NOW(3)
     AND (io.`refProduto` = p_produtoid
          OR (p_refFamilia <> 0 AND io.`refProduto` IN (SELECT `ID` FROM `tblProduto` WHERE `refFamilia` = p_refFamilia)));
  SELECT r;
END$$
-- EntregaDetalhe_Saldo (EntregaIncrementalDetalhe.QuantidadeDisponivel / Intregar, incremental
-- delivery; read as int, NULL = no such detail): what is still to deliver of an ordered detail, its
-- quantity plus the live rows that point at it (deliveries and cancellations, stored negative).
CREATE PROCEDURE `propEntregaDetalhe_Saldo`(p_EntregaID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT d.`Quantidade` + IFNULL((SELECT SUM(c.`Quantidade`) FROM `tblEntregaIncrementalDetalhe` c
                                   WHERE c.`refEntregadetalhe` = d.`ID` AND c.`deleted` <> 1), 0) INTO r
    FROM `tblEntregaIncrementalDetalhe` d WHERE d.`ID` = p_EntregaID AND d.`deleted` <> 1;
  SELECT r;
END$$
-- EntregaIncrementalDetalheList.GetByParentID / EntregaIncremental.GetProdutosComSaldo: the delivery's
-- live ordered details (Tipo Encomenda 3) that still have something to deliver.
CREATE PROCEDURE `tblEntregaIncrementalDetalhe_clist_SelectByrefEntregaPaiComSaldo`(p_ID BIGINT)
BEGIN
  SELECT d.* FROM `r_tblEntregaIncrementalDetalhe` d
   WHERE d.`refEntregaPai` = p_ID AND d.`Tipo` = 3 AND d.`deleted` <> 1
     AND d.`Quantidade` + IFNULL((SELECT SUM(c.`Quantidade`) FROM `tblEntregaIncrementalDetalhe` c
                                   WHERE c.`refEntregadetalhe` = d.`ID` AND c.`deleted` <> 1), 0) > 0
   ORDER BY d.`ID`;
END$$
DELIMITER ;
DELIMITER $$
-- CRequisicaoList.GetByDocumento (the products a requisition document asks for, CRequisicao: refProduto,
-- Quant): the document's live product lines, quantity summed by product.
CREATE PROCEDURE `Requisicao_clist_SelectByDocumento`(p_DocumentoID BIGINT)
BEGIN
  SELECT l.`refProduto`, CAST(SUM(l.`Quant`) AS DOUBLE) AS `Quant` FROM `tblDocumentoLinha` l
   WHERE l.`refDocumento` = p_DocumentoID AND l.`deleted` <> 1 AND IFNULL(l.`refProduto`, 0) <> 0
   GROUP BY l.`refProduto` ORDER BY MIN(l.`ID`);
END$$
-- RequisicaoList.GetByUtilizadorEstado: the live requisitions the user has a live request for in that
-- state (refRequisicaoUtilizadorEstado: Pedida 1, Pronta 2, Levantada 3).
CREATE PROCEDURE `tblRequisicao_clist_SelectByUtilizadorEstado`(p_UtilizadorID BIGINT, p_Estado BIGINT)
BEGIN
  SELECT r.* FROM `r_tblRequisicao` r WHERE r.`deleted` <> 1
     AND EXISTS (SELECT 1 FROM `tblRequisicaoUtilizador` u WHERE u.`refRequisicao` = r.`ID` AND u.`refUtilizador` = p_UtilizadorID
                  AND u.`deleted` <> 1 AND u.`refRequisicaoUtilizadorEstado` = p_Estado)
   ORDER BY r.`Nome`, r.`ID`;
END$$
-- RequisicaoList.GetByUtilizadorComValidade: the live, active requisitions whose validity holds today.
CREATE PROCEDURE `tblRequisicao_clist_SelectComValidade`()
BEGIN
  SELECT * FROM `r_tblRequisicao` WHERE `deleted` <> 1 AND `Activa` = 1 AND DATE(`ValidadeInicio`) <= CURDATE() AND DATE(`ValidadeFim`) >= CURDATE()
   ORDER BY `Nome`, `ID`;
END$$
-- RequisicaoList.GetByUtilizador (what the user may request): as above, less those the user has a live
-- request for not yet collected (Pedida 1, Pronta 2).
CREATE PROCEDURE `tblRequisicao_clist_SelectComValidadeByUtilizador`(p_UtilizadorID BIGINT)
BEGIN
  SELECT r.* FROM `r_tblRequisicao` r WHERE r.`deleted` <> 1 AND r.`Activa` = 1 AND DATE(r.`ValidadeInicio`) <= CURDATE() AND DATE(r.`ValidadeFim`) >= CURDATE()
     AND NOT EXISTS (SELECT 1 FROM `tblRequisicaoUtilizador` u WHERE u.`refRequisicao` = r.`ID` AND u.`refUtilizador` = p_UtilizadorID
                      AND u.`deleted` <> 1 AND u.`refRequisicaoUtilizadorEstado` IN (1, 2))
   ORDER BY r.`Nome`, r.`ID`;
END$$
-- UpdateEstadoRequisicao (an entry document closes the requisition it comes from): marks the live links
-- between the requisition (OrigemID) and the entry (DestinoID) closed, stamped with PC and USR; a link
-- is made when none exists. Answers the links closed.
CREATE PROCEDURE `propUpdateEstadoRequisicao`(p_DestinoID BIGINT, p_OrigemID BIGINT, p_PC BIGINT, p_USR BIGINT)
BEGIN
  DECLARE r INT;
  UPDATE `tblDocumentoRequisicao` SET `Fechada` = 1, `PC` = p_PC, `USR` = p_USR, `UPD` = NOW(3)
   WHERE `refDocumentoRequisicao` = p_OrigemID AND `refDocumentoEntrada` = p_DestinoID AND `deleted` <> 1;
  SET r = ROW_COUNT();
  IF r = 0 THEN
    INSERT INTO `tblDocumentoRequisicao` (`deleted`, `Fechada`, `PC`, `refDocumentoEntrada`, `refDocumentoRequisicao`, `USR`, `UPD`)
      VALUES (0, 1, p_PC, p_DestinoID, p_OrigemID, p_USR, NOW(3));
    SET r = 1;
  END IF;
  SELECT r;
END$$
-- CestoCompraProdutosList.GetByDocumento (Documento.ProdutosCesto): the live basket products invoiced in
-- the document.
CREATE PROCEDURE `tblCestoCompraProdutos_clist_SelectByDocumento`(p_documentoID BIGINT)
BEGIN
  SELECT * FROM `r_tblCestoCompraProdutos` WHERE `deleted` <> 1 AND `refFactura` = p_documentoID ORDER BY `Data`, `ID`;
END$$
-- CestoCompraProdutosList.GetByUtilizadorDataProduto: the user's live basket products of the product
-- bought that day.
CREATE PROCEDURE `tblCestoCompraProdutos_clist_SelectByrefUtilizadorDatarefProduto`(p_userID BIGINT, p_data DATETIME(3), p_produtoID BIGINT)
BEGIN
  SELECT * FROM `r_tblCestoCompraProdutos` WHERE `deleted` <> 1 AND `refUtilizador` = p_userID AND `refProduto` = p_produtoID AND DATE(`Data`) = DATE(p_data)
   ORDER BY `Data`, `ID`;
END$$
-- CestoCompraProdutosList.SelectEmCestoNaoFacturado (the billing run, up to the basket date): the user's
-- live basket products not yet invoiced, bought before the date.
CREATE PROCEDURE `tblCestoCompraProdutos_clist_SelectEmCestoNaoFacturado`(p_data DATETIME(3), p_userid BIGINT)
BEGIN
  SELECT * FROM `r_tblCestoCompraProdutos` WHERE `deleted` <> 1 AND `refUtilizador` = p_userid AND IFNULL(`Facturado`, 0) = 0 AND `Data` < p_data
   ORDER BY `Data`, `ID`;
END$$
-- CestoCompraProdutosList.GetNaoFaturadoByUser: the user's live basket products not yet invoiced.
CREATE PROCEDURE `tblCestoCompraProdutos_clist_SelectNaoFacturadoByUser`(p_userid BIGINT)
BEGIN
  SELECT * FROM `r_tblCestoCompraProdutos` WHERE `deleted` <> 1 AND `refUtilizador` = p_userid AND IFNULL(`Facturado`, 0) = 0 ORDER BY `Data`, `ID`;
END$$
-- CestoCompraProdutosTerceiroList.GetNaoFaturadoByTerceiroData: the client's live basket products not
-- yet invoiced, dated before the date.
CREATE PROCEDURE `tblCestoCompraProdutosTerceiro_clist_SelectEmCestoNaoFacturado`(p_data DATETIME(3), p_terceiroid BIGINT)
BEGIN
  SELECT * FROM `r_tblCestoCompraProdutosTerceiro` WHERE `deleted` <> 1 AND `refTerceiro` = p_terceiroid AND IFNULL(`Facturado`, 0) = 0 AND `Data` < p_data
   ORDER BY `Data`, `ID`;
END$$
-- CestoCompraProdutosTerceiroList.GetNaoFaturadoByTerceiro: the client's live basket products not yet
-- invoiced (tblCestoCompraProdutosTerceiro_clist_SelectNaoFacturadoByTerceiro, shortened).
CREATE PROCEDURE `tblCestoCompraProdutosTerceiro_clist_SelectNaoFacturado_4ae2ee0e`(p_terceiroid BIGINT)
BEGIN
  SELECT * FROM `r_tblCestoCompraProdutosTerceiro` WHERE `deleted` <> 1 AND `refTerceiro` = p_terceiroid AND IFNULL(`Facturado`, 0) = 0 ORDER BY `Data`, `ID`;
END$$
-- CestoCompraList: the live baskets the user bought (an authorised purchase), their internal document
-- dated from dataInicio to dataFim.
CREATE PROCEDURE `tblCestoCompra_clist_SelectByrefUtilizadorComprouDatas`(p_refUtilizadorComprou BIGINT, p_dataInicio DATETIME(3), p_dataFim DATETIME(3))
BEGIN
  SELECT c.* FROM `r_tblCestoCompra` c JOIN `tblDocumento` d ON d.`ID` = c.`refDocumentoInterno` AND d.`deleted` <> 1
   WHERE c.`deleted` <> 1 AND c.`refUtilizadorComprou` = p_refUtilizadorComprou AND d.`Data` >= p_dataInicio AND d.`Data` <= p_dataFim
   ORDER BY d.`Data`, c.`ID`;
END$$
DELIMITER ;
