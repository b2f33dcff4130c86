-- Hand-written list procedures (<Class>_clist_<Op>), from their names, arguments and callers.
-- Each returns the rows of the class's reader view r_<Class> (columns in InitFromReader order).
DELIMITER $$
-- EscalaoList.SelectAll: the live tiers by name.
CREATE PROCEDURE `tblEscaloes_clist_SelectRowAllOrderByNome`()
BEGIN
  SELECT * FROM `r_tblEscaloes` WHERE `deleted` <> 1 ORDER BY `Nome`;
END$$
-- ContabProcList.PeriodoEncerrado: the live processings whose period Inicio..Fim overlaps inicio..fim.
CREATE PROCEDURE `tblContabilidadeProcessamento_clist_SelectRowByPeriodo`(p_inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblContabilidadeProcessamento`
   WHERE `deleted` <> 1 AND `Inicio` <= p_fim AND `Fim` >= p_inicio ORDER BY `Inicio`, `ID`;
END$$
-- Utilizador.Clientes: the live third parties (clients, guardians) the user is a live dependant of.
CREATE PROCEDURE `tblTerceiro_clist_SelectRowByUtilizador`(p_utilizadorID BIGINT)
BEGIN
  SELECT t.* FROM `r_tblTerceiro` t
   WHERE t.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblTerceiroDependente` d
     WHERE d.`refTerceiro` = t.`ID` AND d.`refUtilizador` = p_utilizadorID AND d.`deleted` <> 1)
   ORDER BY t.`ID`;
END$$
-- BonificacaoPontosList.SelectByProduto: the points the product's live bonuses award (no expiry yet: 1800-01-01).
CREATE PROCEDURE `tblBonificacaoPontos_clist_SelectRowByProduto`(p_refProduto BIGINT)
BEGIN
  SELECT b.`ID`, b.`Pontos`, b.`refPeriodo`, CAST('1800-01-01' AS DATETIME(3)) AS `Validade`
    FROM `tblBonificacao` b
   WHERE b.`refProduto` = p_refProduto AND b.`deleted` <> 1 ORDER BY b.`ID`;
END$$
-- BonificacaoPontosList.SelectByDocumentoLinha: the points a document line still carries, per bonus, period and expiry.
CREATE PROCEDURE `tblBonificacaoPontos_clist_SelectRowByDocumentoLinha`(p_refDocumentoLinha BIGINT)
BEGIN
  SELECT c.`refBonificacao` AS `ID`, CAST(SUM(c.`Pontos`) AS INT) AS `Pontos`, c.`refPeriodo`, c.`Validade`
    FROM `tblBonificacaoUtilizadorCC` c
   WHERE c.`refDocumentoLinha` = p_refDocumentoLinha AND c.`deleted` <> 1
   GROUP BY c.`refBonificacao`, c.`refPeriodo`, c.`Validade`
  HAVING SUM(c.`Pontos`) <> 0
   ORDER BY c.`Validade`, c.`refBonificacao`;
END$$
-- BonificacaoPontosList.GetCC: the user's positive, unexpired balances per bonus, period and expiry, the earliest to expire first.
CREATE PROCEDURE `tblBonificacaoPontos_clist_SelectRowSaldoByUtilizador`(p_refUtilizador BIGINT)
BEGIN
  SELECT c.`refBonificacao` AS `ID`, CAST(SUM(c.`Pontos`) AS INT) AS `Pontos`, c.`refPeriodo`, c.`Validade`
    FROM `tblBonificacaoUtilizadorCC` c
   WHERE c.`refUtilizador` = p_refUtilizador AND c.`deleted` <> 1 AND c.`Validade` >= CURDATE()
   GROUP BY c.`refBonificacao`, c.`refPeriodo`, c.`Validade`
  HAVING SUM(c.`Pontos`) > 0
   ORDER BY c.`Validade`, c.`refBonificacao`;
END$$
DELIMITER ;
