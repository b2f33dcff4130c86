-- Products: stock, prices, composites, the after-school extension. List and scalar procedures,
-- from their names, arguments and callers.
DELIMITER $$
-- GetMaxHoraUtilizador (GerirProlongamento.HasIrmaosEmAulas: when a sibling's classes end; read as a
-- string "HH:mm", NULL = none that day): the latest end of the live timetable lines of the user's
-- classes, or of the user's own lines, on the date's weekday (DiasSemana: Domingo 0 … Sabado 6).
CREATE PROCEDURE `propGetMaxHoraUtilizador`(p_Data DATETIME(3), p_UserID BIGINT)
BEGIN
  DECLARE r VARCHAR(5);
  SELECT TIME_FORMAT(MAX(TIME(h.`Fim`)), '%H:%i') INTO r FROM `tblHorario` h
   WHERE h.`deleted` <> 1 AND h.`DiaDaSemana` = DAYOFWEEK(p_Data) - 1
     AND (h.`refUtilizador` = p_UserID OR h.`refTurma` IN (SELECT `refTurma` FROM `tblTurmaUtilizador` WHERE `refUtilizador` = p_UserID AND `deleted` <> 1));
  SELECT r;
END$$
DELIMITER ;
DELIMITER $$
-- Produto_StockDay (Produto.GetStockForcedDia, read as double, NULL = none): the product's stock in
-- every warehouse up to now, as propProduto_Stock counts it.
CREATE PROCEDURE `propProduto_StockDay`(p_ID BIGINT)
BEGIN
  DECLARE r DOUBLE;
  SELECT SUM(CASE WHEN `Tipo` IN (2, 4) THEN -`Quant` ELSE `Quant` END) INTO r FROM `tblProdutoIO`
   WHERE `refProduto` = p_ID AND `deleted` <> 1 AND `Data` <= NOW(3);
  SELECT r;
END$$
-- Produto_TemMovimentos (Produto.CanDelete, read as bool): the product has live stock movements or
-- live document lines.
CREATE PROCEDURE `propProduto_TemMovimentos`(p_ID BIGINT)
BEGIN
  DECLARE r TINYINT(1);
  SET r = EXISTS (SELECT 1 FROM `tblProdutoIO` WHERE `refProduto` = p_ID AND `deleted` <> 1)
       OR EXISTS (SELECT 1 FROM `tblDocumentoLinha` WHERE `refProduto` = p_ID AND `deleted` <> 1);
  SELECT r;
END$$
-- ExisteVendasProdutos (Produto.ExisteVendas, read as bool): a live document line sold a product with
-- that code or that description.
CREATE PROCEDURE `propExisteVendasProdutos`(p_codigo LONGTEXT, p_descricao LONGTEXT)
BEGIN
  DECLARE r TINYINT(1);
  SET r = EXISTS (SELECT 1 FROM `tblDocumentoLinha` l JOIN `tblProduto` p ON p.`ID` = l.`refProduto`
                   WHERE l.`deleted` <> 1 AND (p.`Codigo` = p_codigo OR p.`Descricao` = p_descricao));
  SELECT r;
END$$
-- ProdutoLastPercoUnitario (Produto's cost at the last price, read as decimal, NULL = none): the unit
-- price of the product's latest live stock entry (Entrada 0, RecepcaoEncomenda 6, Normal 7).
CREATE PROCEDURE `propProdutoLastPercoUnitario`(p_ProdutoID BIGINT)
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT `PrecoUnitario` INTO r FROM `tblProdutoIO` WHERE `refProduto` = p_ProdutoID AND `deleted` <> 1 AND `Tipo` IN (0, 6, 7)
   ORDER BY `Data` DESC, `ID` DESC LIMIT 1;
  SELECT r;
END$$
-- ProdutoLastPercoUnitarioByFornecedor: as above, of the entries in the supplier's documents.
CREATE PROCEDURE `propProdutoLastPercoUnitarioByFornecedor`(p_ProdutoID BIGINT, p_terceiroid BIGINT)
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT io.`PrecoUnitario` INTO r FROM `tblProdutoIO` io
    JOIN `tblDocumentoLinha` l ON l.`ID` = io.`refDocumentoLinha` JOIN `tblDocumento` d ON d.`ID` = l.`refDocumento` AND d.`refTerceiro` = p_terceiroid
   WHERE io.`refProduto` = p_ProdutoID AND io.`deleted` <> 1 AND io.`Tipo` IN (0, 6, 7)
   ORDER BY io.`Data` DESC, io.`ID` DESC LIMIT 1;
  SELECT r;
END$$
-- Produto_GetPrecoMedio (NotaEntrada: the average cost after an entry, read as decimal): the average
-- unit price of the product's live stock entries weighted by quantity (0 when none).
CREATE PROCEDURE `propProduto_GetPrecoMedio`(p_ID BIGINT)
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT IFNULL(SUM(`PrecoUnitario` * `Quant`) / NULLIF(SUM(`Quant`), 0), 0) INTO r FROM `tblProdutoIO`
   WHERE `refProduto` = p_ID AND `deleted` <> 1 AND `Tipo` IN (0, 6, 7);
  SELECT r;
END$$
-- ExisteMovimentosArmazem (Armazem.CanDelete, read as long): the warehouse's live stock movements.
CREATE PROCEDURE `propExisteMovimentosArmazem`(p_id BIGINT)
BEGIN
  DECLARE r BIGINT;
  SELECT COUNT(*) INTO r FROM `tblProdutoIO` WHERE `refArmazem` = p_id AND `deleted` <> 1;
  SELECT r;
END$$
-- IntegraStockDevolucao (a reversal's stock comes back when its origin moved stock; read as long): the
-- live stock movements of the origin document's lines.
CREATE PROCEDURE `propIntegraStockDevolucao`(p_DocumentoID BIGINT)
BEGIN
  DECLARE r BIGINT;
  SELECT COUNT(*) INTO r FROM `tblProdutoIO` io JOIN `tblDocumentoLinha` l ON l.`ID` = io.`refDocumentoLinha`
   WHERE l.`refDocumento` = p_DocumentoID AND io.`deleted` <> 1;
  SELECT r;
END$$
-- ProdutoIOList: the product's live stock movements in the warehouse (0: every warehouse), by date.
CREATE PROCEDURE `tblProdutoIO_clist_SelectByProdutoArmazem`(p_ID BIGINT, p_armazem BIGINT)
BEGIN
  SELECT * FROM `r_tblProdutoIO` WHERE `refProduto` = p_ID AND `deleted` <> 1 AND (p_armazem = 0 OR `refArmazem` = p_armazem) ORDER BY `Data`, `ID`;
END$$
-- ProdutoIOList: the live stock movements of the document's lines.
CREATE PROCEDURE `tblProdutoIO_clist_SelectRowByDocumento`(p_ID BIGINT)
BEGIN
  SELECT io.* FROM `r_tblProdutoIO` io JOIN `tblDocumentoLinha` l ON l.`ID` = io.`refDocumentoLinha` AND l.`refDocumento` = p_ID
   WHERE io.`deleted` <> 1 ORDER BY io.`Data`, io.`ID`;
END$$
-- ProdutoIOList: the live stock movements of a document line.
CREATE PROCEDURE `tblProdutoIO_clist_SelectRowByDocumntoLinha`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblProdutoIO` WHERE `refDocumentoLinha` = p_ID AND `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- ProdutoArmazemList: each live product that controls stock with its stock per warehouse (ProdutoID,
-- Codigo, Descricao, Stock, refArmazem), all warehouses.
CREATE PROCEDURE `tblProdutoArmazem_clist_SelectByALL`()
BEGIN
  SELECT p.`ID` AS `ProdutoID`, p.`Codigo`, p.`Descricao`, CAST(SUM(CASE WHEN io.`Tipo` IN (2, 4) THEN -io.`Quant` ELSE io.`Quant` END) AS DOUBLE) AS `Stock`,
         IFNULL(io.`refArmazem`, 0) AS `refArmazem`
    FROM `tblProduto` p JOIN `tblProdutoIO` io ON io.`refProduto` = p.`ID` AND io.`deleted` <> 1
   WHERE p.`deleted` <> 1 AND p.`ControlaStock` = 1
   GROUP BY p.`ID`, p.`Codigo`, p.`Descricao`, IFNULL(io.`refArmazem`, 0) ORDER BY p.`Descricao`, p.`ID`;
END$$
-- As above, in one warehouse.
CREATE PROCEDURE `tblProdutoArmazem_clist_SelectByArmazem`(p_armazemid BIGINT)
BEGIN
  SELECT p.`ID` AS `ProdutoID`, p.`Codigo`, p.`Descricao`, CAST(SUM(CASE WHEN io.`Tipo` IN (2, 4) THEN -io.`Quant` ELSE io.`Quant` END) AS DOUBLE) AS `Stock`,
         p_armazemid AS `refArmazem`
    FROM `tblProduto` p JOIN `tblProdutoIO` io ON io.`refProduto` = p.`ID` AND io.`deleted` <> 1 AND io.`refArmazem` = p_armazemid
   WHERE p.`deleted` <> 1 AND p.`ControlaStock` = 1
   GROUP BY p.`ID`, p.`Codigo`, p.`Descricao` ORDER BY p.`Descricao`, p.`ID`;
END$$
-- ProdutoStockList.SelectByPOSPagina: the stock (ProdutoID, stock) of the live products on a POS page.
CREATE PROCEDURE `tblProdutoStock_clist_SelectByPOSPagina`(p_POSPaginaID BIGINT)
BEGIN
  SELECT pp.`refProduto` AS `ProdutoID`, CAST(IFNULL((SELECT SUM(CASE WHEN io.`Tipo` IN (2, 4) THEN -io.`Quant` ELSE io.`Quant` END)
           FROM `tblProdutoIO` io WHERE io.`refProduto` = pp.`refProduto` AND io.`deleted` <> 1), 0) AS DOUBLE) AS `Stock`
    FROM `corPOSPaginaProduto` pp WHERE pp.`refPOSPagina` = p_POSPaginaID AND pp.`deleted` <> 1 ORDER BY pp.`Ordem`, pp.`ID`;
END$$
-- ProdutoList.SelectByPOSPagina (POSPagina.Produtos): the live products on a POS page, in its order.
CREATE PROCEDURE `tblProduto_clist_SelectByPOSPagina`(p_POSPaginaID BIGINT)
BEGIN
  SELECT p.* FROM `r_tblProduto` p JOIN `corPOSPaginaProduto` pp ON pp.`refProduto` = p.`ID` AND pp.`refPOSPagina` = p_POSPaginaID AND pp.`deleted` <> 1
   WHERE p.`deleted` <> 1 ORDER BY pp.`Ordem`, pp.`ID`;
END$$
-- PaginaHaveUpdates (POSPagina: reload the page's products; read as bool): a product on the page, or
-- the page's product list, changed after the last read.
CREATE PROCEDURE `propPaginaHaveUpdates`(p_PaginaID BIGINT, p_LastRead DATETIME(3))
BEGIN
  DECLARE r TINYINT(1);
  SET r = EXISTS (SELECT 1 FROM `corPOSPaginaProduto` pp LEFT JOIN `tblProduto` p ON p.`ID` = pp.`refProduto`
                   WHERE pp.`refPOSPagina` = p_PaginaID AND (pp.`UPD` > p_LastRead OR p.`UPD` > p_LastRead))
       OR EXISTS (SELECT 1 FROM `corPOSPagina` WHERE `ID` = p_PaginaID AND `UPD` > p_LastRead);
  SELECT r;
END$$
-- ProdutoList: the live products by base price, cheapest first / dearest first.
CREATE PROCEDURE `tblProduto_clist_SelectByPrecoBaseASC`()
BEGIN
  SELECT * FROM `r_tblProduto` WHERE `deleted` <> 1 ORDER BY `PrecoBase`, `Descricao`, `ID`;
END$$
CREATE PROCEDURE `tblProduto_clist_SelectByPrecoBaseDESC`()
BEGIN
  SELECT * FROM `r_tblProduto` WHERE `deleted` <> 1 ORDER BY `PrecoBase` DESC, `Descricao`, `ID`;
END$$
-- ProdutoList: the live active products by description.
CREATE PROCEDURE `tblProduto_clist_SelectRowActivos`()
BEGIN
  SELECT * FROM `r_tblProduto` WHERE `deleted` <> 1 AND `Activo` = 1 ORDER BY `Descricao`, `ID`;
END$$
-- ProdutoList: every live product by code.
CREATE PROCEDURE `tblProduto_clist_SelectRowAllOrderCodigo`()
BEGIN
  SELECT * FROM `r_tblProduto` WHERE `deleted` <> 1 ORDER BY `Codigo`, `ID`;
END$$
-- ProdutoList: the live products with live stock movements in the warehouse.
CREATE PROCEDURE `tblProduto_clist_SelectRowArmazem`(p_armazemid BIGINT)
BEGIN
  SELECT p.* FROM `r_tblProduto` p WHERE p.`deleted` <> 1
     AND EXISTS (SELECT 1 FROM `tblProdutoIO` io WHERE io.`refProduto` = p.`ID` AND io.`refArmazem` = p_armazemid AND io.`deleted` <> 1)
   ORDER BY p.`Descricao`, p.`ID`;
END$$
-- ProdutoList: the live components of a composite product.
CREATE PROCEDURE `tblProduto_clist_SelectRowByComponentes`(p_ID BIGINT)
BEGIN
  SELECT p.* FROM `r_tblProduto` p JOIN `tblProdutoComposto` c ON c.`refProdutoComponente` = p.`ID` AND c.`refProduto` = p_ID AND c.`deleted` <> 1
   WHERE p.`deleted` <> 1 ORDER BY c.`ID`;
END$$
-- ProdutoList: the live products the supplier supplies (tblProdutoFornecedor).
CREATE PROCEDURE `tblProduto_clist_SelectRowByFornecedor`(p_ID BIGINT)
BEGIN
  SELECT p.* FROM `r_tblProduto` p WHERE p.`deleted` <> 1
     AND EXISTS (SELECT 1 FROM `tblProdutoFornecedor` f WHERE f.`refProduto` = p.`ID` AND f.`refFornecedor` = p_ID AND f.`deleted` <> 1)
   ORDER BY p.`Descricao`, p.`ID`;
END$$
-- ProdutoList: the live products of the family (the product's group), by code.
CREATE PROCEDURE `tblProduto_clist_SelectRowByGrupoOrderCodigo`(p_GrupoID BIGINT)
BEGIN
  SELECT * FROM `r_tblProduto` WHERE `deleted` <> 1 AND `refFamilia` = p_GrupoID ORDER BY `Codigo`, `ID`;
END$$
-- ProdutoList: the live products of the type (ProdutoTipos), by family and code.
CREATE PROCEDURE `tblProduto_clist_SelectRowByGrupoTipo`(p_Tipo INT)
BEGIN
  SELECT * FROM `r_tblProduto` WHERE `deleted` <> 1 AND `Tipo` = p_Tipo ORDER BY `refFamilia`, `Codigo`, `ID`;
END$$
-- ProdutoList: the live products with a price per tier (tblProdutoEscalao).
CREATE PROCEDURE `tblProduto_clist_SelectRowEscalao`()
BEGIN
  SELECT p.* FROM `r_tblProduto` p WHERE p.`deleted` <> 1
     AND EXISTS (SELECT 1 FROM `tblProdutoEscalao` e WHERE e.`refProduto` = p.`ID` AND e.`deleted` <> 1)
   ORDER BY p.`Descricao`, p.`ID`;
END$$
-- ProdutoList.GetWithExternalID / GetWithoutExternalID: the live products with / without an external ID.
CREATE PROCEDURE `tblProduto_clist_SelectWithExternalID`()
BEGIN
  SELECT * FROM `r_tblProduto` WHERE `deleted` <> 1 AND IFNULL(`ExternalID`, '') <> '' ORDER BY `Descricao`, `ID`;
END$$
CREATE PROCEDURE `tblProduto_clist_SelectWithoutExternalID`()
BEGIN
  SELECT * FROM `r_tblProduto` WHERE `deleted` <> 1 AND IFNULL(`ExternalID`, '') = '' ORDER BY `Descricao`, `ID`;
END$$
-- ProdutoList (the stock dashboard): the ten live products sold most (quantity on live lines of live,
-- not annulled, posted documents).
CREATE PROCEDURE `tblProduto_clist_Top10BestSeller`()
BEGIN
  SELECT p.* FROM `r_tblProduto` p JOIN (SELECT l.`refProduto`, SUM(l.`Quant`) AS `q` FROM `tblDocumentoLinha` l
      JOIN `tblDocumento` d ON d.`ID` = l.`refDocumento` AND d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`Status` = 6
     WHERE l.`deleted` <> 1 AND IFNULL(l.`refProduto`, 0) <> 0 GROUP BY l.`refProduto`) s ON s.`refProduto` = p.`ID`
   WHERE p.`deleted` <> 1 ORDER BY s.`q` DESC, p.`ID` LIMIT 10;
END$$
-- ProdutoList: the ten live stock-controlled products with the most / the least stock.
CREATE PROCEDURE `tblProduto_clist_Top10Stock`()
BEGIN
  SELECT p.* FROM `r_tblProduto` p WHERE p.`deleted` <> 1 AND p.`ControlaStock` = 1
   ORDER BY IFNULL((SELECT SUM(CASE WHEN io.`Tipo` IN (2, 4) THEN -io.`Quant` ELSE io.`Quant` END) FROM `tblProdutoIO` io
                     WHERE io.`refProduto` = p.`ID` AND io.`deleted` <> 1), 0) DESC, p.`ID` LIMIT 10;
END$$
CREATE PROCEDURE `tblProduto_clist_Bottom10Stock`()
BEGIN
  SELECT p.* FROM `r_tblProduto` p WHERE p.`deleted` <> 1 AND p.`ControlaStock` = 1
   ORDER BY IFNULL((SELECT SUM(CASE WHEN io.`Tipo` IN (2, 4) THEN -io.`Quant` ELSE io.`Quant` END) FROM `tblProdutoIO` io
                     WHERE io.`refProduto` = p.`ID` AND io.`deleted` <> 1), 0), p.`ID` LIMIT 10;
END$$
-- ProdutoCompostoList: the live composites the product is a component of / the live components of a composite.
CREATE PROCEDURE `tblProdutoComposto_clist_SelectRowByComponente`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblProdutoComposto` WHERE `refProdutoComponente` = p_ID AND `deleted` <> 1 ORDER BY `ID`;
END$$
CREATE PROCEDURE `tblProdutoComposto_clist_SelectRowByComposto`(p_CompostoID BIGINT)
BEGIN
  SELECT * FROM `r_tblProdutoComposto` WHERE `refProduto` = p_CompostoID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- ProdutoEscalaoList: the product's live price for the tier.
CREATE PROCEDURE `tblProdutoEscalao_clist_SelectRowByEscalaoProduto`(p_EscalaoID BIGINT, p_ProdutoID BIGINT)
BEGIN
  SELECT * FROM `r_tblProdutoEscalao` WHERE `refEscalao` = p_EscalaoID AND `refProduto` = p_ProdutoID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- ProdutoPrecoCategoriaList: the product's live category prices: of the price table / of the user
-- class / all of them (the workstation picks among them).
CREATE PROCEDURE `tblProdutoPrecoCategoria_clist_SelectRowByProdutoTabelaPreco`(p_produtoid BIGINT, p_tableaprecoid BIGINT)
BEGIN
  SELECT * FROM `r_tblProdutoPrecoCategoria` WHERE `refProduto` = p_produtoid AND `refTabelaPreco` = p_tableaprecoid AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- (tblProdutoPrecoCategoria_clist_SelectRowByProdutoUtilizadorClasse, shortened)
CREATE PROCEDURE `tblProdutoPrecoCategoria_clist_SelectRowByProdutoUtiliz_f642e88e`(p_produtoid BIGINT, p_classe BIGINT)
BEGIN
  SELECT * FROM `r_tblProdutoPrecoCategoria` WHERE `refProduto` = p_produtoid AND `refUtilizadorClasse` = p_classe AND `deleted` <> 1 ORDER BY `ID`;
END$$
CREATE PROCEDURE `tblProdutoPrecoCategoria_clist_SelectRowByProdutoByPosto`(p_produtoid BIGINT)
BEGIN
  SELECT * FROM `r_tblProdutoPrecoCategoria` WHERE `refProduto` = p_produtoid AND `deleted` <> 1 ORDER BY `refTabelaPreco`, `refUtilizadorClasse`, `ID`;
END$$
-- ProdutoPrecoEstabelecimentoList: the product's live price at the establishment
-- (tblProdutoPrecoEstabelecimento_clist_SelectByProdutoEstabelecimento, shortened).
CREATE PROCEDURE `tblProdutoPrecoEstabelecimento_clist_SelectByProdutoEst_c002cae8`(p_ProdutoID BIGINT, p_Estabelecimento BIGINT)
BEGIN
  SELECT * FROM `r_tblProdutoPrecoEstabelecimento` WHERE `refProduto` = p_ProdutoID AND `refEstabelecimento` = p_Estabelecimento AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- ProdutoAgendaList / ProdutoDescontoList by POS page: the live sale calendars / discounts of the
-- page's products.
CREATE PROCEDURE `tblProdutoAgenda_clist_SelectRowByPagina`(p_POSPaginaID BIGINT)
BEGIN
  SELECT a.* FROM `r_tblProdutoAgenda` a JOIN `corPOSPaginaProduto` pp ON pp.`refProduto` = a.`refProduto` AND pp.`refPOSPagina` = p_POSPaginaID AND pp.`deleted` <> 1
   WHERE a.`deleted` <> 1 ORDER BY pp.`Ordem`, a.`ID`;
END$$
CREATE PROCEDURE `tblProdutoDesconto_clist_SelectRowByPagina`(p_POSPaginaID BIGINT)
BEGIN
  SELECT a.* FROM `r_tblProdutoDesconto` a JOIN `corPOSPaginaProduto` pp ON pp.`refProduto` = a.`refProduto` AND pp.`refPOSPagina` = p_POSPaginaID AND pp.`deleted` <> 1
   WHERE a.`deleted` <> 1 ORDER BY pp.`Ordem`, a.`ID`;
END$$
-- ProdAgendaList: the live product calendar (menus) dated from Inicio to Fim.
CREATE PROCEDURE `tblProdAgenda_clist_SelectRowByPeriodo`(p_Inicio DATETIME(3), p_Fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblProdAgenda` WHERE `deleted` <> 1 AND DATE(`Data`) >= DATE(p_Inicio) AND DATE(`Data`) <= DATE(p_Fim) ORDER BY `Data`, `ID`;
END$$
-- ProdTurnoList: the live shifts running at the hour.
CREATE PROCEDURE `tblProdTurno_clist_SelectRowByHora`(p_Hora DATETIME(3))
BEGIN
  SELECT * FROM `r_tblProdTurno` WHERE `deleted` <> 1 AND TIME(`Inicio`) <= TIME(p_Hora) AND TIME(`Fim`) >= TIME(p_Hora) ORDER BY `Inicio`, `ID`;
END$$
DELIMITER ;
