-- P6 canteen meals: list and scalar procedures, from their names, arguments and callers.
-- A schedule (tblRefeicaoAgenda) serves its main canteen (refRefeitorio) and the canteens linked to it
-- (tblRefeicaoAgendaRefeitorio) on the days Inicio..Fim whose weekday it marks (Seg..Dom).
DELIMITER $$
-- RefeicaoAgenda.GetAgenda: the live schedules of the period and product that serve the canteen on that date.
CREATE PROCEDURE `tblRefeicaoAgenda_clist_SelectRowByRefeitorioPeriodoProdutoData`(p_refeitorioID BIGINT, p_periodoID BIGINT, p_produtoID BIGINT, p_data DATETIME(3))
BEGIN
  SELECT a.* FROM `r_tblRefeicaoAgenda` a
   WHERE a.`deleted` <> 1 AND a.`refPeriodo` = p_periodoID AND a.`refProduto` = p_produtoID
     AND DATE(p_data) BETWEEN DATE(a.`Inicio`) AND DATE(a.`Fim`)
     AND ELT(DAYOFWEEK(p_data), a.`Dom`, a.`Seg`, a.`Ter`, a.`Qua`, a.`Qui`, a.`Sex`, a.`Sab`) = 1
     AND (a.`refRefeitorio` = p_refeitorioID OR EXISTS (SELECT 1 FROM `tblRefeicaoAgendaRefeitorio` l
       WHERE l.`refRefeicaoAgenda` = a.`ID` AND l.`refRefeitorio` = p_refeitorioID AND l.`deleted` <> 1))
   ORDER BY a.`Inicio` DESC, a.`ID` DESC;
END$$
-- RefeicaoAgenda.Refeitorios: the live canteens linked to the schedule.
CREATE PROCEDURE `tblRefeitorio_clist_SelectRowByRefeicaoAgenda`(p_ID BIGINT)
BEGIN
  SELECT r.* FROM `r_tblRefeitorio` r
   WHERE r.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblRefeicaoAgendaRefeitorio` l
     WHERE l.`refRefeitorio` = r.`ID` AND l.`refRefeicaoAgenda` = p_ID AND l.`deleted` <> 1)
   ORDER BY r.`ID`;
END$$
DELIMITER ;
DELIMITER $$
-- AgendaRefeicaoList (GetFromDatas / GetFromUtilizador / GetFromUtilizadorRefeitorio): one row a day a live
-- schedule serves between datai and dataf (its weekdays, Inicio..Fim), with the meals of its period and
-- product booked that day in one of its canteens (of the user; of everyone when p_ut is NULL, refUtilizador 0):
-- booked (Marcadas: those still booked plus those cancelled), eaten and cancelled, in the school year when
-- one is given. Columns in corAgendaRefeicao.InitFromReader order. p_refeitorio NULL: every canteen.
CREATE PROCEDURE `corAgendaRefeicao_Dias`(p_datai DATETIME(3), p_dataf DATETIME(3), p_ut BIGINT, p_anolectivo BIGINT, p_refeitorio BIGINT)
BEGIN
  WITH RECURSIVE d (dia) AS (
    SELECT CAST(DATE(p_datai) AS DATETIME(3)) UNION ALL SELECT dia + INTERVAL 1 DAY FROM d WHERE dia + INTERVAL 1 DAY <= DATE(p_dataf))
  SELECT d.dia AS `Dia`, IFNULL(a.`refPeriodo`, 0) AS `refPeriodo`, IFNULL(a.`refProduto`, 0) AS `refProduto`,
         IFNULL(a.`refRefeicaoRegra`, 0) AS `refRefeicaoRegra`, IFNULL(a.`refRefeitorio`, 0) AS `refRefeitorio`, a.`ID` AS `AgendaID`,
         IFNULL(a.`refEmentaPrato1`, 0) AS `EmentaPrato1`, IFNULL(a.`refEmentaPrato2`, 0) AS `EmentaPrato2`,
         IFNULL(a.`refEmentaSobremesa`, 0) AS `EmentaSobremesa`, IFNULL(a.`refEmentaSopa`, 0) AS `EmentaSopa`,
         IFNULL(p_ut, 0) AS `refUtilizador`,
         CAST(IFNULL(SUM(IFNULL(r.`RefeicoesMarcadas`, 0) + IFNULL(r.`RefeicoesAnuladas`, 0)), 0) AS INT) AS `Marcadas`,
         CAST(IFNULL(SUM(r.`RefeicoesConsumidas`), 0) AS INT) AS `Consumidas`,
         CAST(IFNULL(SUM(r.`RefeicoesAnuladas`), 0) AS INT) AS `Anuladas`
    FROM d JOIN `tblRefeicaoAgenda` a ON a.`deleted` <> 1 AND d.dia BETWEEN DATE(a.`Inicio`) AND DATE(a.`Fim`)
         AND ELT(DAYOFWEEK(d.dia), a.`Dom`, a.`Seg`, a.`Ter`, a.`Qua`, a.`Qui`, a.`Sex`, a.`Sab`) = 1
    LEFT JOIN `tblRefeicao` r ON r.`deleted` <> 1 AND DATE(r.`DataRefeicao`) = d.dia
         AND r.`refPeriodo` = a.`refPeriodo` AND r.`refProduto` = a.`refProduto`
         AND (p_ut IS NULL OR r.`refUtilizador` = p_ut)
         AND (IFNULL(p_anolectivo, 0) = 0 OR r.`refAnoLectivo` = p_anolectivo)
         AND (r.`refRefeitorio` = a.`refRefeitorio` OR EXISTS (SELECT 1 FROM `tblRefeicaoAgendaRefeitorio` l
           WHERE l.`refRefeicaoAgenda` = a.`ID` AND l.`refRefeitorio` = r.`refRefeitorio` AND l.`deleted` <> 1))
   WHERE p_refeitorio IS NULL OR a.`refRefeitorio` = p_refeitorio OR EXISTS (SELECT 1 FROM `tblRefeicaoAgendaRefeitorio` l
           WHERE l.`refRefeicaoAgenda` = a.`ID` AND l.`refRefeitorio` = p_refeitorio AND l.`deleted` <> 1)
   GROUP BY d.dia, a.`ID`
   ORDER BY d.dia, a.`refPeriodo`, a.`ID`;
END$$
CREATE PROCEDURE `corAgendaRefeicao_clist_Datas`(p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  CALL `corAgendaRefeicao_Dias`(p_datai, p_dataf, NULL, 0, NULL);
END$$
CREATE PROCEDURE `corAgendaRefeicao_clist_DatasUtilizador`(p_datai DATETIME(3), p_dataf DATETIME(3), p_utilizadorID BIGINT, p_anolectivo BIGINT)
BEGIN
  CALL `corAgendaRefeicao_Dias`(p_datai, p_dataf, p_utilizadorID, p_anolectivo, NULL);
END$$
CREATE PROCEDURE `corAgendaRefeicao_clist_DatasUtilizadorRefeitorio`(p_datai DATETIME(3), p_dataf DATETIME(3), p_utilizadorID BIGINT, p_anolectivo BIGINT, p_refeitorioid BIGINT)
BEGIN
  CALL `corAgendaRefeicao_Dias`(p_datai, p_dataf, p_utilizadorID, p_anolectivo, p_refeitorioid);
END$$
DELIMITER ;
DELIMITER $$
-- TakeawayEncomendasList.ExisteEncomenda (read as long): the user's live take-away orders for the period on that day.
CREATE PROCEDURE `propTakeaway_ExisteEncomenda`(p_UtilizadorID BIGINT, p_PeriodoID BIGINT, p_Data DATETIME(3))
BEGIN
  DECLARE r BIGINT;
  SELECT COUNT(*) INTO r FROM `tblTakeawayEncomendas`
   WHERE `deleted` <> 1 AND `refUtilizador` = p_UtilizadorID AND `refPeriodo` = p_PeriodoID AND DATE(`Data`) = DATE(p_Data);
  SELECT r;
END$$
DELIMITER ;
DELIMITER $$
-- RefeicaoList.GetByUtilizadorDatas (Utilizador_Refeicoes.GetMarcadas): the user's live meals dated from Inicio to Fim (whole days).
CREATE PROCEDURE `tblRefeicao_clist_SelectRowByUtilizadorDatas`(p_userid BIGINT, p_Inicio DATETIME(3), p_Fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblRefeicao`
   WHERE `deleted` <> 1 AND `refUtilizador` = p_userid AND DATE(`DataRefeicao`) BETWEEN DATE(p_Inicio) AND DATE(p_Fim)
   ORDER BY `DataRefeicao`, `ID`;
END$$
DELIMITER ;
DELIMITER $$
-- RefeicaoList.GetForConsumo (RefeicaoConsumoRequest.Consumir): the user's live meals of the date in the canteen
-- and period, of the product (0: any), the earliest booked first.
CREATE PROCEDURE `tblRefeicao_clist_SelectForConsumo`(p_UtilizadorID BIGINT, p_Data DATETIME(3), p_RefeitorioID BIGINT, p_PeriodoID BIGINT, p_ProdutoID BIGINT)
BEGIN
  SELECT * FROM `r_tblRefeicao`
   WHERE `deleted` <> 1 AND `refUtilizador` = p_UtilizadorID AND DATE(`DataRefeicao`) = DATE(p_Data)
     AND `refRefeitorio` = p_RefeitorioID AND `refPeriodo` = p_PeriodoID AND (p_ProdutoID = 0 OR `refProduto` = p_ProdutoID)
   ORDER BY `ID`;
END$$
DELIMITER ;
DELIMITER $$
-- AcessoTerminalList.SelectByPosto (StatsRefeicoes: the canteens this workstation serves): the live canteen
-- terminals (refRefeitorio set) on a reader of the workstation: an Ethernet board, a CAN board of its CAN
-- network, or an Mx reader, whose workstation is the one given.
CREATE PROCEDURE `tblAcessoTerminal_clist_SelectRowRefeitorioByPosto`(p_PostoID BIGINT)
BEGIN
  SELECT t.* FROM `r_tblAcessoTerminal` t
   WHERE t.`deleted` <> 1 AND IFNULL(t.`refRefeitorio`, 0) <> 0
     AND (EXISTS (SELECT 1 FROM `corRedeEthernet` e WHERE e.`ID` = t.`refRedeEthernet` AND e.`deleted` <> 1 AND e.`refPosto` = p_PostoID)
       OR EXISTS (SELECT 1 FROM `corRedeCanCard` cc JOIN `corRedeCan` c ON c.`ID` = cc.`refRedeCan` AND c.`deleted` <> 1
                   WHERE cc.`ID` = t.`refRedeCanCard` AND cc.`deleted` <> 1 AND c.`refPosto` = p_PostoID)
       OR EXISTS (SELECT 1 FROM `tblMxReader` m WHERE m.`ID` = t.`refMxReader` AND m.`deleted` <> 1 AND m.`refPosto` = p_PostoID))
   ORDER BY t.`ID`;
END$$
DELIMITER ;
