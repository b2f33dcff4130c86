-- Parking: the user's parking rules and the stays (regAcessoParque) of post-paid parking, from their
-- names, arguments and callers. A stay is opened at an entry (Entrada) and closed at the exit (Saida; NULL
-- or a date before 2000 while inside, as AcessoParqueList reads it); it is paid once a document line pays it
-- (refDocumentoLinha, which also sets its Saida to the payment time when it had none).
DELIMITER $$
-- AcessoRegraList.GetRegraUtilizadorParque (CanAcess: the parking rule a user holds): the user's live links to
-- the rule valid today (from ValidadeInicio up to ValidadeFim when UtilizaValidade), by Ordem.
CREATE PROCEDURE `tblAcessoRegraUtilizador_clist_SelectRowByRegraUtilizador`(p_regraID BIGINT, p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblAcessoRegraUtilizador`
   WHERE `deleted` <> 1 AND `refAcessoRegra` = p_regraID AND `refUtilizador` = p_ID
     AND (IFNULL(`UtilizaValidade`, 0) = 0 OR (DATE(`ValidadeInicio`) <= CURDATE()
          AND (IFNULL(`ValidadeFimActiva`, 0) = 0 OR DATE(`ValidadeFim`) >= CURDATE())))
   ORDER BY `Ordem`, `ID`;
END$$
-- Likewise, the rule's live links to the groups the user is a live member of.
CREATE PROCEDURE `tblAcessoRegraUtilizadorGrupo_clist_SelectRowByRegraUtilizador`(p_regraID BIGINT, p_ID BIGINT)
BEGIN
  SELECT rg.* FROM `r_tblAcessoRegraUtilizadorGrupo` rg
   WHERE rg.`deleted` <> 1 AND rg.`refAcessoRegra` = p_regraID
     AND EXISTS (SELECT 1 FROM `tblUtilizadorGrupos` g WHERE g.`refUtilizadorGrupo` = rg.`refUtilizadorGrupo` AND g.`refUtilizador` = p_ID AND g.`deleted` <> 1)
     AND (IFNULL(rg.`UtilizaValidade`, 0) = 0 OR (DATE(rg.`ValidadeInicio`) <= CURDATE()
          AND (IFNULL(rg.`ValidadeFimActiva`, 0) = 0 OR DATE(rg.`ValidadeFim`) >= CURDATE())))
   ORDER BY rg.`Ordem`, rg.`ID`;
END$$
-- Utilizador (its unpaid parking, priced at the till): the user's live stays not paid yet, the oldest first.
CREATE PROCEDURE `regAcessoParque_clist_SelectRowByUtilizadorNotPagas`(p_utid BIGINT)
BEGIN
  SELECT * FROM `r_regAcessoParque`
   WHERE `deleted` <> 1 AND `refUtilizador` = p_utid AND IFNULL(`refDocumentoLinha`, 0) = 0 ORDER BY `Entrada`, `ID`;
END$$
-- AcessoParqueList.CheckPagamentoParque (CanAcess: a post-paid exit): the user's live stays under the rule paid
-- at or after p_data (the exit time less the tolerance), the latest first.
CREATE PROCEDURE `regAcessoParque_clist_SelectRowByUtilizadorRegraDataPago`(p_utid BIGINT, p_regraid BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_regAcessoParque`
   WHERE `deleted` <> 1 AND `refUtilizador` = p_utid AND `refAcessoRegra` = p_regraid AND IFNULL(`refDocumentoLinha`, 0) <> 0
     AND `Saida` >= p_data
   ORDER BY `Saida` DESC, `ID` DESC;
END$$
-- AcessoParque.RegistaMovimento (an exit closes the latest stay): the user's latest live stay under the rule.
CREATE PROCEDURE `regAcessoParque_clist_SelectRowByUtilizadorRegraLast`(p_utid BIGINT, p_regra BIGINT)
BEGIN
  SELECT * FROM `r_regAcessoParque`
   WHERE `deleted` <> 1 AND `refUtilizador` = p_utid AND `refAcessoRegra` = p_regra ORDER BY `Entrada` DESC, `ID` DESC LIMIT 1;
END$$
-- AcessoParqueList.SelectEntreDatasPorSair: the live stays that entered from p_datai to p_dataf and are still inside.
CREATE PROCEDURE `regAcessoParque_clist_SelectRowByEntreDatasPorSair`(p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT * FROM `r_regAcessoParque`
   WHERE `deleted` <> 1 AND `Entrada` BETWEEN p_datai AND p_dataf AND (`Saida` IS NULL OR `Saida` < '2000-01-01')
   ORDER BY `Entrada`, `ID`;
END$$
DELIMITER ;
