-- Products, stock and support articles: list and scalar procedures whose data-class method no business code
-- was found to call, from their names, arguments and tables. Stock movements (tblProdutoIO, ProdutoIOTipo) count
-- as propProduto_Stock counts them: out by sale and outward regularisation (Saida 2, RegularizacaoSaida 4), a stock
-- correction (5) with its own sign, the rest in.
DELIMITER $$
-- tblEntradaAutomaticaList.SelectRowByDia: the live automatic stock entries that run on that weekday (the number as
-- .NET's DayOfWeek gives it, Sunday 0 ... Saturday 6), by hour.
CREATE PROCEDURE `tblEntradaAutomatica_clist_SelectRowByDia`(p_dia INT)
BEGIN
  SELECT * FROM `r_tblEntradaAutomatica`
   WHERE `deleted` <> 1 AND IFNULL(ELT(p_dia + 1, `Dom`, `Seg`, `Ter`, `Qua`, `Qui`, `Sex`, `Sab`), 0) = 1
   ORDER BY `Hora`, `ID`;
END$$
-- tblEntradaAutomaticaProdutosList.SelectRowByEntrada: the automatic entry's live product lines.
CREATE PROCEDURE `tblEntradaAutomaticaProdutos_clist_SelectRowByEntrada`(p_entrada BIGINT)
BEGIN
  SELECT * FROM `r_tblEntradaAutomaticaProdutos` WHERE `deleted` <> 1 AND `refEntradaAutomatica` = p_entrada ORDER BY `ID`;
END$$
-- tblProdAgendaList.SelectRowByPediodoData: the live menu rows of that meal period on the day of Data.
CREATE PROCEDURE `tblProdAgenda_clist_SelectRowByPediodoData`(p_ID BIGINT, p_Data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblProdAgenda` WHERE `deleted` <> 1 AND `refPeriodo` = p_ID AND DATE(`Data`) = DATE(p_Data) ORDER BY `refRefeitorio`, `ID`;
END$$
-- PropertiesProvider.PlanoProfile_ProdutoExists: how many live products use the account profile in any of their roles.
CREATE PROCEDURE `propPlanoProfile_ProdutoExists`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblProduto`
   WHERE `deleted` <> 1 AND p_ID IN (IFNULL(`refProdutoPlanoProfile`, 0), IFNULL(`Apoio_refProdutoPlanoProfile`, 0), IFNULL(`Sub_refProdutoPlanoProfile`, 0),
         IFNULL(`SubLivro_refProdutoPlanoProfile`, 0), IFNULL(`Suplementos_refProdutoPlanoProfile`, 0), IFNULL(`VisitaEstudo_refProdutoPlanoProfile`, 0));
  SELECT r;
END$$
-- PropertiesProvider.UtilizadorArtigoApoioIO_GetSaldoByUtilizadorProdutoInPeriod2 (read as double; NULL = no
-- movement): the net quantity of the user's live support-article movements of the product on the days Inicio to
-- Fim, whole days (the first variant compares the moments).
CREATE PROCEDURE `propUtilizadorArtigoApoioIO_GetSaldoByUtilizadorProdutoInPeriod2`(p_UtID BIGINT, p_ProdID BIGINT, p_Inicio DATETIME(3), p_Fim DATETIME(3))
BEGIN
  DECLARE r DOUBLE;
  SELECT SUM(`Quant`) INTO r FROM `tblUtilizadorArtigoApoioIO`
   WHERE `refUtilizador` = p_UtID AND `refProduto` = p_ProdID AND `deleted` <> 1 AND DATE(`Data`) BETWEEN DATE(p_Inicio) AND DATE(p_Fim);
  SELECT r;
END$$
-- PropertiesProvider.ArtigoApoioSaldoUtilizador (read as double; NULL = no allowance): what the user still has of
-- the product: the quantities of their live allowances of it active now, plus their movements of it since the
-- earliest of those started (consumption is negative), never below 0.
CREATE PROCEDURE `propArtigoApoioSaldoUtilizador`(p_Produto BIGINT, p_Utilizador BIGINT)
BEGIN
  DECLARE r DOUBLE;
  DECLARE q DOUBLE;
  DECLARE i DATETIME(3);
  SELECT SUM(`Quant`), MIN(`Inicio`) INTO q, i FROM `tblUtilizadorArtigoApoio`
   WHERE `deleted` <> 1 AND `refUtilizador` = p_Utilizador AND `refProduto` = p_Produto
     AND `Inicio` <= NOW(3) AND (IFNULL(`FimActive`, 0) = 0 OR `Fim` >= NOW(3));
  IF q IS NOT NULL THEN
    SELECT GREATEST(0, q + IFNULL(SUM(`Quant`), 0)) INTO r FROM `tblUtilizadorArtigoApoioIO`
     WHERE `deleted` <> 1 AND `refUtilizador` = p_Utilizador AND `refProduto` = p_Produto AND `Data` >= i;
  END IF;
  SELECT r;
END$$
-- PropertiesProvider.Produto_StockUpdate: refreshes the stock caches: each product's stock at the end of the day
-- of data (cacheStockDia) and its stock by warehouse now (cacheStock), from the live movements; answers the rows written.
CREATE PROCEDURE `propProduto_StockUpdate`(p_data DATETIME(3))
BEGIN
  DECLARE r INT;
  DELETE FROM `cacheStockDia` WHERE DATE(`Dia`) = DATE(p_data);
  INSERT INTO `cacheStockDia` (`deleted`, `Dia`, `PC`, `refProduto`, `Stock`, `USR`, `UPD`)
  SELECT 0, DATE(p_data), 0, `refProduto`, SUM(CASE WHEN `Tipo` IN (2, 4) THEN -`Quant` ELSE `Quant` END), 0, NOW(3)
    FROM `tblProdutoIO` WHERE `deleted` <> 1 AND `refProduto` IS NOT NULL AND DATE(`Data`) <= DATE(p_data) GROUP BY `refProduto`;
  SET r = ROW_COUNT();
  DELETE FROM `cacheStock`;
  INSERT INTO `cacheStock` (`deleted`, `PC`, `refArmazem`, `refProduto`, `Stock`, `USR`, `UPD`)
  SELECT 0, 0, `refArmazem`, `refProduto`, SUM(CASE WHEN `Tipo` IN (2, 4) THEN -`Quant` ELSE `Quant` END), 0, NOW(3)
    FROM `tblProdutoIO` WHERE `deleted` <> 1 AND `refProduto` IS NOT NULL GROUP BY `refArmazem`, `refProduto`;
  SET r = r + ROW_COUNT();
  SELECT r;
END$$
-- The weighted average cost of a product from a date on: walking its live movements in order from the stock and
-- average before that date (the last earlier movement's average, else the product's cost price), each purchase
-- (Entrada 0, RegularizacaoEntrada 3, RecepcaoEncomenda 6, Normal 7) averages its unit price in:
-- (stock x average + quantity x price) / (stock + quantity), the price itself when no stock was left; the other
-- movements carry the average unchanged. Each movement keeps the average after it (PrecoMedioCusto), the product
-- the last one. n: the movements rewritten.
CREATE PROCEDURE `p2RecalculaPrecoMedio`(p_ProdutoID BIGINT, p_Data DATETIME(3), OUT n INT)
BEGIN
  DECLARE done INT DEFAULT 0;
  DECLARE v_id BIGINT;
  DECLARE v_tipo INT;
  DECLARE v_quant DOUBLE;
  DECLARE v_preco DECIMAL(19,6);
  DECLARE q DOUBLE;
  DECLARE m DECIMAL(19,6);
  DECLARE c CURSOR FOR SELECT `ID`, IFNULL(`Tipo`, 0), IFNULL(`Quant`, 0), IFNULL(`PrecoUnitario`, 0) FROM `tblProdutoIO`
    WHERE `refProduto` = p_ProdutoID AND `deleted` <> 1 AND `Data` >= p_Data ORDER BY `Data`, `ID`;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = 1;
  SET n = 0;
  SELECT IFNULL(SUM(CASE WHEN `Tipo` IN (2, 4) THEN -`Quant` ELSE `Quant` END), 0) INTO q FROM `tblProdutoIO`
   WHERE `refProduto` = p_ProdutoID AND `deleted` <> 1 AND `Data` < p_Data;
  SELECT `PrecoMedioCusto` INTO m FROM `tblProdutoIO` WHERE `refProduto` = p_ProdutoID AND `deleted` <> 1 AND `Data` < p_Data
   ORDER BY `Data` DESC, `ID` DESC LIMIT 1;
  IF m IS NULL THEN
    SELECT IFNULL(`PrecoCusto`, 0) INTO m FROM `tblProduto` WHERE `ID` = p_ProdutoID;
  END IF;
  SET done = 0;
  OPEN c;
  l: LOOP
    FETCH c INTO v_id, v_tipo, v_quant, v_preco;
    IF done = 1 THEN LEAVE l; END IF;
    IF v_tipo IN (0, 3, 6, 7) THEN
      SET m = IF(q <= 0 OR q + v_quant <= 0, v_preco, (q * m + v_quant * v_preco) / (q + v_quant));
      SET q = q + v_quant;
    ELSEIF v_tipo IN (2, 4) THEN
      SET q = q - v_quant;
    ELSE
      SET q = q + v_quant;
    END IF;
    UPDATE `tblProdutoIO` SET `PrecoMedioCusto` = m, `UPD` = NOW(3) WHERE `ID` = v_id;
    SET n = n + 1;
  END LOOP;
  CLOSE c;
  UPDATE `tblProduto` SET `PrecoMedioCusto` = m, `UPD` = NOW(3) WHERE `ID` = p_ProdutoID;
END$$
-- PropertiesProvider.RecalculaPrecoMedio (Params.RecalculaPrecoMedio: order costs then read Produto.PrecoMedioCusto):
-- the product's average cost recomputed from Data on; answers the movements rewritten.
CREATE PROCEDURE `propRecalculaPrecoMedio`(p_ProdutoID BIGINT, p_Data DATETIME(3))
BEGIN
  DECLARE r INT;
  CALL `p2RecalculaPrecoMedio`(p_ProdutoID, p_Data, r);
  SELECT r;
END$$
-- PropertiesProvider.RecalculaPrecoMedioAuto: the same from Data1 on, for the product or, with product 0, for
-- every live stock-controlled product moved since then; answers the movements rewritten.
CREATE PROCEDURE `propRecalculaPrecoMedioAuto`(p_ProdutoID BIGINT, p_Data1 DATETIME(3))
BEGIN
  DECLARE done INT DEFAULT 0;
  DECLARE v_p BIGINT;
  DECLARE k INT;
  DECLARE r INT DEFAULT 0;
  DECLARE c CURSOR FOR SELECT p.`ID` FROM `tblProduto` p WHERE p.`deleted` <> 1
    AND (p.`ID` = p_ProdutoID OR (p_ProdutoID = 0 AND IFNULL(p.`ControlaStock`, 0) = 1
      AND EXISTS (SELECT 1 FROM `tblProdutoIO` io WHERE io.`refProduto` = p.`ID` AND io.`deleted` <> 1 AND io.`Data` >= p_Data1)));
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = 1;
  OPEN c;
  l: LOOP
    FETCH c INTO v_p;
    IF done = 1 THEN LEAVE l; END IF;
    CALL `p2RecalculaPrecoMedio`(v_p, p_Data1, k);
    SET r = r + k;
  END LOOP;
  CLOSE c;
  SELECT r;
END$$
DELIMITER ;
