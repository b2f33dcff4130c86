-- Stock dashboard (DashboardStocks: DashBoardStockList rows Descricao, Valor, Valor2), from the product
-- movements (tblProdutoIO; quantities out by sale 2 and outward regularisation 4, as propProduto_Stock counts).
-- tblDashboardStock: per live stock-controlled product and warehouse, its stock, the quantity sold and its value.
CREATE VIEW `tblDashboardStock` AS
  SELECT io.`refArmazem`, p.`ID` AS `refProduto`, p.`Descricao`, p.`StockMinimo`,
         SUM(CASE WHEN io.`Tipo` IN (2, 4) THEN -io.`Quant` ELSE io.`Quant` END) AS `Stock`,
         SUM(CASE WHEN io.`Tipo` = 2 THEN io.`Quant` ELSE 0 END) AS `Vendidos`,
         SUM(CASE WHEN io.`Tipo` = 2 THEN io.`Quant` * io.`PrecoUnitario` ELSE 0 END) AS `ValorVendidos`
    FROM `tblProdutoIO` io JOIN `tblProduto` p ON p.`ID` = io.`refProduto`
   WHERE io.`deleted` <> 1 AND p.`deleted` <> 1 AND p.`ControlaStock` = 1
   GROUP BY io.`refArmazem`, p.`ID`, p.`Descricao`, p.`StockMinimo`;
DELIMITER $$
-- DashboardStocks.Stock10MaisStock: the ten products with most stock in the warehouse (stock, minimum stock).
CREATE PROCEDURE `tblDashboardStock_clist_DezMaisStock`(p_armazem BIGINT)
BEGIN
  SELECT `Descricao`, CAST(`Stock` AS DECIMAL(19,6)) AS `Valor`, CAST(`StockMinimo` AS DECIMAL(19,6)) AS `Valor2`
    FROM `tblDashboardStock` WHERE `refArmazem` = p_armazem ORDER BY `Stock` DESC, `Descricao` LIMIT 10;
END$$
-- DashboardStocks.Stock10MenosStock: the ten products with least stock in the warehouse (stock, minimum stock).
CREATE PROCEDURE `tblDashboardStock_clist_DezMenosStock`(p_armazem BIGINT)
BEGIN
  SELECT `Descricao`, CAST(`Stock` AS DECIMAL(19,6)) AS `Valor`, CAST(`StockMinimo` AS DECIMAL(19,6)) AS `Valor2`
    FROM `tblDashboardStock` WHERE `refArmazem` = p_armazem ORDER BY `Stock`, `Descricao` LIMIT 10;
END$$
-- DashboardStocks.Stock10MaisVendidos: the ten products most sold from the warehouse (quantity, value).
CREATE PROCEDURE `tblDashboardStock_clist_DezMaisVendidos`(p_armazem BIGINT)
BEGIN
  SELECT `Descricao`, CAST(`Vendidos` AS DECIMAL(19,6)) AS `Valor`, CAST(`ValorVendidos` AS DECIMAL(19,6)) AS `Valor2`
    FROM `tblDashboardStock` WHERE `refArmazem` = p_armazem AND `Vendidos` > 0
   ORDER BY `Vendidos` DESC, `Descricao` LIMIT 10;
END$$
-- DashboardStocks.StockMaisCaro: the dearest and the cheapest live product on sale (base price, cost price).
CREATE PROCEDURE `tblDashboardStock_clist_MaisCaroMaisBarato`()
BEGIN
  (SELECT `Descricao`, `PrecoBase` AS `Valor`, `PrecoCusto` AS `Valor2` FROM `tblProduto`
    WHERE `deleted` <> 1 AND `PodeVender` = 1 ORDER BY `PrecoBase` DESC, `ID` LIMIT 1)
  UNION ALL
  (SELECT `Descricao`, `PrecoBase`, `PrecoCusto` FROM `tblProduto`
    WHERE `deleted` <> 1 AND `PodeVender` = 1 ORDER BY `PrecoBase`, `ID` LIMIT 1);
END$$
DELIMITER ;
