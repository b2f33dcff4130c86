-- Manager (SIGE3/Gestor): stock count and inventory lists, from their names, arguments and callers.
-- A product's stock at a date is the sum of its live movements (tblProdutoIO) up to then, with the signs
-- that propProduto_Stock gives them: out by sale and outward regularisation (Tipo 2, 4), in otherwise.
DELIMITER $$
-- ProdutoStockArmazemList.SelectByArmazemAndDate (stock adjustment, AcertoStock): every live product that
-- keeps stock, with its stock in the warehouse at the date (refProduto, refArmazem, ContagemStock).
CREATE PROCEDURE `tblProdutoStockArmazem_clist_SelectByArmazemAndDate`(p_ArmazemId BIGINT, p_Data DATETIME(3))
BEGIN
  SELECT p.`ID` AS `refProduto`, p_ArmazemId AS `refArmazem`,
         CAST(IFNULL((SELECT SUM(CASE WHEN io.`Tipo` IN (2, 4) THEN -io.`Quant` ELSE io.`Quant` END) FROM `tblProdutoIO` io
           WHERE io.`refProduto` = p.`ID` AND io.`deleted` <> 1 AND io.`Data` <= p_Data AND io.`refArmazem` = p_ArmazemId), 0) AS DOUBLE) AS `ContagemStock`
    FROM `tblProduto` p
   WHERE p.`deleted` <> 1 AND p.`ControlaStock` = 1
   ORDER BY p.`Descricao`, p.`ID`;
END$$
-- ProdutoInventarioList.SelectByData (the stock inventory at a date): every live product that keeps stock,
-- with its type, code, description, bar code, unit, stock in all warehouses at the date and its unit price:
-- the cost price when p_PrecoCusto, else the base sale price (tblProdutoInventario.InitFromReader order).
CREATE PROCEDURE `tblProdutoInventario_clist_SelectByData`(p_Data DATETIME(3), p_PrecoCusto TINYINT(1))
BEGIN
  SELECT IFNULL(p.`Tipo`, 0) AS `Tipo`, IFNULL(p.`Codigo`, '') AS `Codigo`, IFNULL(p.`Descricao`, '') AS `Descricao`,
         IFNULL(p.`EAN`, '') AS `CodigoProduto`, IFNULL(p.`Unidade`, '') AS `Unidade`,
         CAST(IFNULL((SELECT SUM(CASE WHEN io.`Tipo` IN (2, 4) THEN -io.`Quant` ELSE io.`Quant` END) FROM `tblProdutoIO` io
           WHERE io.`refProduto` = p.`ID` AND io.`deleted` <> 1 AND io.`Data` <= p_Data), 0) AS DOUBLE) AS `stock`,
         CAST(IFNULL(IF(p_PrecoCusto = 1, p.`PrecoCusto`, p.`PrecoBase`), 0) AS DECIMAL(19,6)) AS `PrecoCusto`
    FROM `tblProduto` p
   WHERE p.`deleted` <> 1 AND p.`ControlaStock` = 1
   ORDER BY p.`Codigo`, p.`ID`;
END$$
DELIMITER ;
