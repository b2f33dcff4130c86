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
-- Posto.GetThisPC (start path: InfoApp.GetComputer): the live workstations with that machine name
-- (names compared without surrounding blanks, case-insensitively), the oldest first.
CREATE PROCEDURE `corPosto_clist_SelectRowByNome2`(p_Nome LONGTEXT)
BEGIN
  SELECT * FROM `r_corPosto`
   WHERE `deleted` <> 1 AND UPPER(TRIM(`Nome`)) = UPPER(TRIM(p_Nome)) ORDER BY `ID`;
END$$
-- ConfigParam.GetParamList (start path): the live settings that apply to the workstation and the
-- application: general ones (no workstation, no application), the application's, the workstation's
-- and the pair's; IndexOfChave2 picks the most specific. 0 means none (stored as NULL).
CREATE PROCEDURE `corConfigParam_clist_SelectRowbyPostoAplicacao2`(p_refPosto BIGINT, p_refApp BIGINT)
BEGIN
  SELECT * FROM `r_corConfigParam`
   WHERE `deleted` <> 1 AND IFNULL(`refPosto`, 0) IN (0, p_refPosto) AND IFNULL(`refApp`, 0) IN (0, p_refApp)
   ORDER BY `ID`;
END$$
-- The older loader GetParamList falls back to: the same rows.
CREATE PROCEDURE `corConfigParam_clist_SelectRowbyPostoAplicacao`(p_refPosto BIGINT, p_refApp BIGINT)
BEGIN
  SELECT * FROM `r_corConfigParam`
   WHERE `deleted` <> 1 AND IFNULL(`refPosto`, 0) IN (0, p_refPosto) AND IFNULL(`refApp`, 0) IN (0, p_refApp)
   ORDER BY `ID`;
END$$
-- ConfigParam.Save / ConfigParamList.SelectByChave / SelectAll: every live setting of every scope.
CREATE PROCEDURE `corConfigParam_clist_SelectRowAll2`()
BEGIN
  SELECT * FROM `r_corConfigParam` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- The older loader those fall back to: the same rows.
CREATE PROCEDURE `corConfigParam_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corConfigParam` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- UpdatePostos.GetAtual (start path: Sige3AppBase.StartAfter): the version rows of the workstation and
-- application, the latest first.
CREATE PROCEDURE `tblUpdatePostos_clist_SelectByPostoAplicacao`(p_PostoID BIGINT, p_AplicacaoID BIGINT)
BEGIN
  SELECT * FROM `r_tblUpdatePostos`
   WHERE `deleted` <> 1 AND IFNULL(`refPosto`, 0) = p_PostoID AND IFNULL(`refAplicacao`, 0) = p_AplicacaoID
   ORDER BY `Data` DESC, `ID` DESC;
END$$
-- Operador.GetDefault / GetAdmin ([0]) / GetQuabeLor ([1]) (start path: the operator stamped as USR):
-- the live system operators (flagged admin or general; Utilizador.CanDelete calls them OperadoresInovarSIGE),
-- the admin ones first, then by ID.
CREATE PROCEDURE `corOperador_clist_SelectRowDefault`()
BEGIN
  SELECT * FROM `r_corOperador`
   WHERE `deleted` <> 1 AND (IFNULL(`OperadorAdmin`, 0) = 1 OR IFNULL(`OperadorGeral`, 0) = 1)
   ORDER BY IFNULL(`OperadorAdmin`, 0) DESC, `ID`;
END$$
-- PostoAplicacaoList.SelectByTipo (PostoAplicacao.FirstGestor, licence seat counts): the live workstation
-- applications whose application is of that type.
CREATE PROCEDURE `corPostoAplicacao_clist_SelectRowByTipo`(p_Tipo INT)
BEGIN
  SELECT pa.* FROM `r_corPostoAplicacao` pa
   JOIN `corAplicacao` a ON a.`ID` = pa.`refAplicacao` AND a.`deleted` <> 1
   WHERE pa.`deleted` <> 1 AND a.`Tipo` = p_Tipo ORDER BY pa.`ID`;
END$$
-- PostoAplicacaoList.SelectByPostoTipoApp: the live rows of that workstation and application.
CREATE PROCEDURE `corPostoAplicacao_clist_SelectRowByPostoAplicacao`(p_PostoID BIGINT, p_AppID BIGINT)
BEGIN
  SELECT * FROM `r_corPostoAplicacao`
   WHERE `deleted` <> 1 AND `refPosto` = p_PostoID AND `refAplicacao` = p_AppID ORDER BY `ID`;
END$$
DELIMITER ;
