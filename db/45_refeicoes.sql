-- Canteen meals: list and scalar procedures, from their names, arguments and callers.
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
DELIMITER $$
-- RefeicaoList.SelectByPeriodoData (StatsMain.ActualizaTotais, Refeitorio.GetStatsMain): the live meals of the
-- period on the day of p_data.
CREATE PROCEDURE `tblRefeicao_clist_SelectRowByPeriodoData`(p_periodoID BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblRefeicao`
   WHERE `deleted` <> 1 AND `refPeriodo` = p_periodoID AND DATE(`DataRefeicao`) = DATE(p_data) ORDER BY `refProduto`, `ID`;
END$$
DELIMITER ;
DELIMITER $$
-- ProdutoRefeicao.GetTotalMultas (read as int): the meals still booked in the canteen for the period on the
-- day of p_Data that were booked with a late-booking fine (IsMulta).
CREATE PROCEDURE `propRefeicaoMarcacao_CountComMultaByPeriodoData`(p_ID BIGINT, p_Data DATETIME(3), p_refeitorioID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT CAST(IFNULL(SUM(`RefeicoesMarcadas`), 0) AS INT) INTO r FROM `tblRefeicao`
   WHERE `deleted` <> 1 AND `refPeriodo` = p_ID AND DATE(`DataRefeicao`) = DATE(p_Data) AND `refRefeitorio` = p_refeitorioID
     AND IFNULL(`IsMulta`, 0) = 1;
  SELECT r;
END$$
-- ProdutoRefeicao.GetTotalSemMultas (read as int): likewise, those booked without a fine.
CREATE PROCEDURE `propRefeicaoMarcacao_CountSemMultaByPeriodoData`(p_ID BIGINT, p_Data DATETIME(3), p_refeitorioID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT CAST(IFNULL(SUM(`RefeicoesMarcadas`), 0) AS INT) INTO r FROM `tblRefeicao`
   WHERE `deleted` <> 1 AND `refPeriodo` = p_ID AND DATE(`DataRefeicao`) = DATE(p_Data) AND `refRefeitorio` = p_refeitorioID
     AND IFNULL(`IsMulta`, 0) = 0;
  SELECT r;
END$$
DELIMITER ;
DELIMITER $$
-- GerirProlongamentoList.GetByDataHoraInicioTolerancia (after-school extension): the pupils who left on the
-- day of p_Data (their last exit let through, InOut 6) more than p_tolerancia minutes after the later of
-- their classes' end that day (the latest end in the live timetable of their live classes for that
-- weekday, DiasSemana: Sunday 0) and the extension's start time p_horainicio. Tempo is the time from that
-- start to the exit; times as HH:MM. Columns in tblGerirProlongamento.InitFromReader order.
CREATE PROCEDURE `tblGerirProlongamento_clist_SelectByData`(p_Data DATETIME(3), p_tolerancia INT, p_horainicio DATETIME(3))
BEGIN
  SELECT x.`Nome`, x.`Processo`, TIME_FORMAT(x.`fim`, '%H:%i') AS `FimAula`, x.`refutilizador`, CAST(DATE(p_Data) AS DATETIME(3)) AS `Data`,
         TIME_FORMAT(TIMEDIFF(x.`saida`, GREATEST(x.`fim`, TIME(p_horainicio))), '%H:%i') AS `Tempo`,
         TIME_FORMAT(x.`saida`, '%H:%i') AS `HoraSaida`
    FROM (SELECT u.`ID` AS `refutilizador`, IFNULL(u.`Nome`, '') AS `Nome`, IFNULL(u.`Processo`, 0) AS `Processo`,
                 (SELECT MAX(TIME(h.`Fim`)) FROM `tblHorario` h JOIN `tblTurmaUtilizador` tu ON tu.`refTurma` = h.`refTurma` AND tu.`deleted` <> 1
                   WHERE tu.`refUtilizador` = u.`ID` AND h.`deleted` <> 1 AND h.`DiaDaSemana` = DAYOFWEEK(p_Data) - 1) AS `fim`,
                 (SELECT MAX(TIME(a.`Data`)) FROM `tblUtilizadorAcesso` a
                   WHERE a.`refUtilizador` = u.`ID` AND a.`deleted` <> 1 AND DATE(a.`Data`) = DATE(p_Data) AND a.`InOut` = 6
                     AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)) AS `saida`
            FROM `tblUtilizador` u WHERE u.`deleted` <> 1) x
   WHERE x.`fim` IS NOT NULL AND x.`saida` IS NOT NULL
     AND x.`saida` > ADDTIME(GREATEST(x.`fim`, TIME(p_horainicio)), SEC_TO_TIME(IFNULL(p_tolerancia, 0) * 60))
   ORDER BY x.`Nome`, x.`refutilizador`;
END$$
DELIMITER ;
DELIMITER $$
-- ProdPeriodoList.GetByHora: the live meal periods whose hours (HoraInicio..HoraFim, times of day) hold the
-- time of p_data, the earliest starting first.
CREATE PROCEDURE `tblProdPeriodo_clist_SelectRowByData`(p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblProdPeriodo`
   WHERE `deleted` <> 1 AND TIME(p_data) BETWEEN TIME(`HoraInicio`) AND TIME(`HoraFim`) ORDER BY TIME(`HoraInicio`), `ID`;
END$$
-- RefeicaoAgendaList.SelectByData (RefeicaoParaMarcacaoList, WSRefeicao): the live schedules that serve that day.
CREATE PROCEDURE `tblRefeicaoAgenda_clist_SelectRowByData`(p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblRefeicaoAgenda`
   WHERE `deleted` <> 1 AND DATE(p_data) BETWEEN DATE(`Inicio`) AND DATE(`Fim`)
     AND ELT(DAYOFWEEK(p_data), `Dom`, `Seg`, `Ter`, `Qua`, `Qui`, `Sex`, `Sab`) = 1
   ORDER BY `refPeriodo`, `ID`;
END$$
-- RefeicaoAgendaList.SelectByPeriod: the live schedules with a served day from the day of p_inicio to that of p_fim.
CREATE PROCEDURE `tblRefeicaoAgenda_clist_SelectRowByPeriod`(p_inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT a.* FROM `r_tblRefeicaoAgenda` a
   WHERE a.`deleted` <> 1 AND DATE(a.`Inicio`) <= DATE(p_fim) AND DATE(a.`Fim`) >= DATE(p_inicio)
     AND EXISTS (SELECT 1 FROM (SELECT 0 AS k UNION ALL SELECT 1 UNION ALL SELECT 2 UNION ALL SELECT 3 UNION ALL SELECT 4 UNION ALL SELECT 5 UNION ALL SELECT 6) w
       WHERE DATE(GREATEST(p_inicio, a.`Inicio`)) + INTERVAL w.k DAY <= LEAST(DATE(p_fim), DATE(a.`Fim`))
         AND ELT(DAYOFWEEK(DATE(GREATEST(p_inicio, a.`Inicio`)) + INTERVAL w.k DAY), a.`Dom`, a.`Seg`, a.`Ter`, a.`Qua`, a.`Qui`, a.`Sex`, a.`Sab`) = 1)
   ORDER BY a.`Inicio`, a.`ID`;
END$$
-- RefeicaoAgendaList.GetBy (StatsRefeicoes: the canteens of a meal's schedules): the live schedules of the
-- period and product that serve that day, in any canteen.
CREATE PROCEDURE `tblRefeicaoAgenda_clist_SelectRowByPeriodoProdutoData`(p_periodoID BIGINT, p_produtoID BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblRefeicaoAgenda`
   WHERE `deleted` <> 1 AND `refPeriodo` = p_periodoID AND `refProduto` = p_produtoID AND DATE(p_data) BETWEEN DATE(`Inicio`) AND DATE(`Fim`)
     AND ELT(DAYOFWEEK(p_data), `Dom`, `Seg`, `Ter`, `Qua`, `Qui`, `Sex`, `Sab`) = 1
   ORDER BY `Inicio` DESC, `ID` DESC;
END$$
DELIMITER ;
-- tblRefeicaoInfo: the day menus' source, one row a live schedule and canteen it serves (its own and those
-- linked to it): its days (Inicio..Fim, weekdays Dom..Sab), dishes, the product's name as the title, the
-- period, and the MISI code of the establishment (the schedule's, else the canteen's).
CREATE VIEW `tblRefeicaoInfo` AS
  SELECT a.`ID` AS `refRefeicaoAgenda`, c.`refRefeitorio`, a.`Inicio`, a.`Fim`, a.`Dom`, a.`Seg`, a.`Ter`, a.`Qua`, a.`Qui`, a.`Sex`, a.`Sab`,
         IFNULL(a.`refEmentaPrato1`, 0) AS `refEmentaPrato1`, IFNULL(a.`refEmentaSopa`, 0) AS `refEmentaSopa`,
         IFNULL(a.`refEmentaSobremesa`, 0) AS `refEmentaSobremesa`, IFNULL(p.`Descricao`, '') AS `Titulo`,
         CAST(IFNULL(a.`refPeriodo`, 0) AS INT) AS `PeriodoID`, IFNULL(e.`IDMISI`, 0) AS `MISI`,
         IFNULL(p.`ExternalID`, '') AS `ProdutoExternalID`, IFNULL(pp.`ExternalID`, '') AS `PeriodoExternalID`, IFNULL(pp.`Tipo`, 0) AS `PeriodoTipo`
    FROM `tblRefeicaoAgenda` a
    JOIN (SELECT `ID` AS `agenda`, `refRefeitorio` FROM `tblRefeicaoAgenda` WHERE IFNULL(`refRefeitorio`, 0) <> 0
          UNION SELECT `refRefeicaoAgenda`, `refRefeitorio` FROM `tblRefeicaoAgendaRefeitorio` WHERE `deleted` <> 1) c ON c.`agenda` = a.`ID`
    LEFT JOIN `tblRefeitorio` r ON r.`ID` = c.`refRefeitorio`
    LEFT JOIN `tblEstablecimento` e ON e.`ID` = IFNULL(NULLIF(a.`refEstabelecimento`, 0), r.`refEstabelecimento`)
    LEFT JOIN `tblProduto` p ON p.`ID` = a.`refProduto`
    LEFT JOIN `tblProdPeriodo` pp ON pp.`ID` = a.`refPeriodo`
   WHERE a.`deleted` <> 1;
DELIMITER $$
-- RefeicaoInfoList.GetByDatas (WSEmenta.GetByDatas: the day menus): one row a day from the day of
-- p_datainicial to that of p_datafinal and canteen a schedule serves then (tblRefeicaoInfo.InitFromReader order).
CREATE PROCEDURE `tblRefeicaoInfo_clist_SelectByDatas`(p_datainicial DATETIME(3), p_datafinal DATETIME(3))
BEGIN
  WITH RECURSIVE d (dia) AS (
    SELECT CAST(DATE(p_datainicial) AS DATETIME(3)) UNION ALL SELECT dia + INTERVAL 1 DAY FROM d WHERE dia + INTERVAL 1 DAY <= DATE(p_datafinal))
  SELECT d.dia AS `Dia`, i.`refRefeitorio`, i.`refEmentaPrato1`, i.`refEmentaSopa`, i.`refEmentaSobremesa`, i.`Titulo`, i.`PeriodoID`,
         i.`MISI`, i.`ProdutoExternalID`, i.`PeriodoExternalID`, i.`PeriodoTipo`
    FROM d JOIN `tblRefeicaoInfo` i ON d.dia BETWEEN DATE(i.`Inicio`) AND DATE(i.`Fim`)
         AND ELT(DAYOFWEEK(d.dia), i.`Dom`, i.`Seg`, i.`Ter`, i.`Qua`, i.`Qui`, i.`Sex`, i.`Sab`) = 1
   ORDER BY d.dia, i.`refRefeitorio`, i.`PeriodoID`, i.`refRefeicaoAgenda`;
END$$
-- RefeicaoEmentaList.GetByAgenda (RefeicaoAgenda's total calories): the live dishes the schedule names.
CREATE PROCEDURE `tblRefeicaoEmenta_clist_SelectRowByAgenda`(p_agendaid BIGINT)
BEGIN
  SELECT e.* FROM `r_tblRefeicaoEmenta` e JOIN `tblRefeicaoAgenda` a ON a.`ID` = p_agendaid
   WHERE e.`deleted` <> 1 AND e.`ID` IN (a.`refEmentaPrato1`, a.`refEmentaPrato2`, a.`refEmentaSopa`, a.`refEmentaSobremesa`, a.`refEmentaOutros`)
   ORDER BY e.`Tipo`, e.`ID`;
END$$
-- RefeicaoEmentaList.GetByTipoExternalID (dish import): the live dishes of the type with that external ID.
CREATE PROCEDURE `tblRefeicaoEmenta_clist_SelectRowByTipoExternalID`(p_tipo INT, p_externalid LONGTEXT)
BEGIN
  SELECT * FROM `r_tblRefeicaoEmenta` WHERE `deleted` <> 1 AND `Tipo` = p_tipo AND `ExternaliD` = p_externalid ORDER BY `ID`;
END$$
-- RefeicaoRegraList.GetByAgenda: the live rules the schedule applies: its own and its live exceptions'.
CREATE PROCEDURE `tblRefeicaoRegra_clist_SelectRowByRefeicaoAgenda`(p_ID BIGINT)
BEGIN
  SELECT r.* FROM `r_tblRefeicaoRegra` r
   WHERE r.`deleted` <> 1 AND (r.`ID` = (SELECT a.`refRefeicaoRegra` FROM `tblRefeicaoAgenda` a WHERE a.`ID` = p_ID)
      OR EXISTS (SELECT 1 FROM `tblRefeicaoAgendaExcepcao` x WHERE x.`refRefeicaoAgenda` = p_ID AND x.`refRefeicaoRegra` = r.`ID` AND x.`Deleted` <> 1))
   ORDER BY r.`ID`;
END$$
-- RefeicaoAgendaExcepcaoList.SelectByAgendaEslacaoID (RefeicaoAgenda: the rule of an escalão): the schedule's
-- live exceptions for the escalão.
CREATE PROCEDURE `tblRefeicaoAgendaExcepcao_clist_SelectRowByRefeicaoAgendaEscalao`(p_refRefeicaoAgenda BIGINT, p_refRefeicaoEscalao BIGINT)
BEGIN
  SELECT * FROM `r_tblRefeicaoAgendaExcepcao`
   WHERE `Deleted` <> 1 AND `refRefeicaoAgenda` = p_refRefeicaoAgenda AND `refEscalao` = p_refRefeicaoEscalao ORDER BY `ID`;
END$$
-- RefeicaoAgendaRefeitorioList.SelectByRefeicaoAgendaRefeitorio (the repeat check of CanUpdate): the live
-- links of the schedule to the canteen.
CREATE PROCEDURE `tblRefeicaoAgendaRefeitorio_clist_SelectRowByRefeicaoAg_465c3f5c`(p_refeicaoAgendaID BIGINT, p_refeitorioID BIGINT)
BEGIN
  SELECT * FROM `r_tblRefeicaoAgendaRefeitorio`
   WHERE `deleted` <> 1 AND `refRefeicaoAgenda` = p_refeicaoAgendaID AND `refRefeitorio` = p_refeitorioID ORDER BY `ID`;
END$$
-- RefeicaoEstatisticasList.SelectEntreDatas: the meal totals a day and product from the day of p_inicio to
-- that of p_fim (booked, eaten, cancelled) of the live meals.
CREATE PROCEDURE `tblRefeicaoEstatisticas_clist_ByData`(p_inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT CAST(DATE(`DataRefeicao`) AS DATETIME(3)) AS `Dia`, `refProduto`, CAST(SUM(IFNULL(`RefeicoesMarcadas`, 0)) AS INT) AS `Marcadas`,
         CAST(SUM(IFNULL(`RefeicoesConsumidas`, 0)) AS INT) AS `Consumidas`, CAST(SUM(IFNULL(`RefeicoesAnuladas`, 0)) AS INT) AS `Anuladas`
    FROM `tblRefeicao`
   WHERE `deleted` <> 1 AND DATE(`DataRefeicao`) BETWEEN DATE(p_inicio) AND DATE(p_fim)
   GROUP BY DATE(`DataRefeicao`), `refProduto`
   ORDER BY 1, 2;
END$$
-- RefeicaoPenalizacaoList (RefeicaoPenalizacao: a user's penalty marks): the user's live marks on the day of p_data.
CREATE PROCEDURE `tblRefeicaoPenalizacao_clist_SelectByrefUtilizadorData`(p_refUtilizador BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblRefeicaoPenalizacao` WHERE `deleted` <> 1 AND `refUtilizador` = p_refUtilizador AND DATE(`Data`) = DATE(p_data) ORDER BY `ID`;
END$$
DELIMITER ;
DELIMITER $$
-- UtilizadoresComRefeicoesList.Select / SelectConsumoSemMarcacao (the day's diners): one row a live meal of the
-- day: still booked (p_sem 0) or eaten without a booking (p_sem 1: nothing booked, something eaten), of the
-- escalão, class year, class, period and school year given (0: any), with the user's card (the latest live
-- active or normal one), class, year and escalão names and the product's name
-- (tblUtilizadoresComRefeicoes.InitFromReader order).
CREATE PROCEDURE `tblUtilizadoresComRefeicoes_Rows`(p_data DATETIME(3), p_escalao BIGINT, p_ano BIGINT, p_turma BIGINT, p_periodo BIGINT, p_anolectivo BIGINT, p_sem INT)
BEGIN
  SELECT IFNULL((SELECT c.`CardNumber` FROM `tblCartao` c WHERE c.`refUtilizador` = u.`ID` AND c.`deleted` <> 1 AND c.`Estado` IN (0, 4)
                  ORDER BY c.`ID` DESC LIMIT 1), 0) AS `CardNumber`,
         IFNULL(u.`Processo`, 0) AS `Processo`, IFNULL(u.`Nome`, '') AS `Nome`, IFNULL(r.`refTurma`, 0) AS `refTurma`,
         IFNULL(t.`refAno`, 0) AS `refAno`, IFNULL(a.`Nome`, '') AS `Ano`, IFNULL(t.`Nome`, '') AS `Turma`,
         IFNULL(r.`refEscalao`, 0) AS `refEscalao`, IFNULL(e.`Nome`, '') AS `Escalao`, IFNULL(r.`refProduto`, 0) AS `refProduto`,
         u.`ID` AS `UtilizadorID`, IFNULL(r.`refRefeitorio`, 0) AS `refRefeitorio`, IFNULL(p.`Descricao`, '') AS `Marcacao`, p_sem AS `SemMarcacao`
    FROM `tblRefeicao` r
    JOIN `tblUtilizador` u ON u.`ID` = r.`refUtilizador`
    LEFT JOIN `tblTurma` t ON t.`ID` = r.`refTurma`
    LEFT JOIN `tblAno` a ON a.`ID` = t.`refAno`
    LEFT JOIN `tblEscaloes` e ON e.`ID` = r.`refEscalao`
    LEFT JOIN `tblProduto` p ON p.`ID` = r.`refProduto`
   WHERE r.`deleted` <> 1 AND DATE(r.`DataRefeicao`) = DATE(p_data)
     AND ((p_sem = 0 AND IFNULL(r.`RefeicoesMarcadas`, 0) > 0) OR (p_sem = 1 AND IFNULL(r.`RefeicoesMarcadas`, 0) <= 0 AND IFNULL(r.`RefeicoesConsumidas`, 0) > 0))
     AND (p_escalao = 0 OR r.`refEscalao` = p_escalao) AND (p_ano = 0 OR t.`refAno` = p_ano) AND (p_turma = 0 OR r.`refTurma` = p_turma)
     AND (p_periodo = 0 OR r.`refPeriodo` = p_periodo) AND (p_anolectivo = 0 OR r.`refAnoLectivo` = p_anolectivo)
   ORDER BY u.`Nome`, u.`ID`, r.`ID`;
END$$
CREATE PROCEDURE `tblUtilizadoresComRefeicoes_clist_Select`(p_data DATETIME(3), p_escalao BIGINT, p_ano BIGINT, p_turma BIGINT, p_periodo BIGINT, p_anolectivo BIGINT)
BEGIN
  CALL `tblUtilizadoresComRefeicoes_Rows`(p_data, p_escalao, p_ano, p_turma, p_periodo, p_anolectivo, 0);
END$$
CREATE PROCEDURE `tblUtilizadoresComRefeicoes_clist_SelectConsumoSemMarcacao`(p_data DATETIME(3), p_escalao BIGINT, p_ano BIGINT, p_turma BIGINT, p_periodo BIGINT, p_anolectivo BIGINT)
BEGIN
  CALL `tblUtilizadoresComRefeicoes_Rows`(p_data, p_escalao, p_ano, p_turma, p_periodo, p_anolectivo, 1);
END$$
-- UtilizadoresComRefeicoesList.FilterByRefeitorios: the live users allowed to eat (a live tblUtilizadorRefeitorio
-- link, or their own canteen) in a canteen configured for the workstation (corConfigRefeitorioPostoLocal).
CREATE PROCEDURE `tblUtilizador_clist_SelectAutorizadoRefeitorioByPosto`(p_PostoID BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `corConfigRefeitorioPostoLocal` c
     WHERE c.`refPosto` = p_PostoID AND c.`deleted` <> 1
       AND (c.`refRefeitorio` = u.`refRefeitorio` OR EXISTS (SELECT 1 FROM `tblUtilizadorRefeitorio` ur
            WHERE ur.`refUtilizador` = u.`ID` AND ur.`refRefeitorio` = c.`refRefeitorio` AND ur.`deleted` <> 1)))
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- RefeicoesDuplicadasList.All / AllConsumos: the users (but those allowed several meals, RefeicoesMultiplas)
-- with more than one meal booked (p_consumos 0) or eaten (1) for one day, period and product in their live
-- meals: Data, refProduto, refUtilizador, refPeriodo and that number (tblRefeicoesDuplicadas.InitFromReader order).
CREATE PROCEDURE `tblRefeicoesDuplicadas_Rows`(p_consumos INT)
BEGIN
  SELECT CAST(DATE(r.`DataRefeicao`) AS DATETIME(3)) AS `Data`, r.`refProduto`, r.`refUtilizador`, r.`refPeriodo`,
         CAST(SUM(IF(p_consumos = 1, IFNULL(r.`RefeicoesConsumidas`, 0), IFNULL(r.`RefeicoesMarcadas`, 0))) AS INT) AS `TotalMarcadas`
    FROM `tblRefeicao` r JOIN `tblUtilizador` u ON u.`ID` = r.`refUtilizador` AND IFNULL(u.`RefeicoesMultiplas`, 0) = 0
   WHERE r.`deleted` <> 1
   GROUP BY DATE(r.`DataRefeicao`), r.`refProduto`, r.`refUtilizador`, r.`refPeriodo`
  HAVING `TotalMarcadas` > 1
   ORDER BY 1, r.`refUtilizador`, r.`refPeriodo`;
END$$
CREATE PROCEDURE `tblRefeicoesDuplicadas_clist_GetAll`()
BEGIN
  CALL `tblRefeicoesDuplicadas_Rows`(0);
END$$
CREATE PROCEDURE `tblRefeicoesDuplicadas_clist_GetAllConsumos`()
BEGIN
  CALL `tblRefeicoesDuplicadas_Rows`(1);
END$$
-- MenuAgenda.RefeitoriosSelected: the live canteens linked to the menu agenda.
CREATE PROCEDURE `tblRefeitorio_clist_SelectRowByMenu`(p_menuid BIGINT)
BEGIN
  SELECT r.* FROM `r_tblRefeitorio` r
   WHERE r.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblMenuAgendaRefeitorio` m WHERE m.`refMenuAgenda` = p_menuid AND m.`refRefeitorio` = r.`ID` AND m.`deleted` <> 1)
   ORDER BY r.`Nome`, r.`ID`;
END$$
-- MenuAgenda.Refeitorios: the live canteens configured for the workstation (corConfigRefeitorioPostoLocal) that
-- the menu agenda serves: all of them when it is for every canteen (TodosRefeitorios), else those linked to it.
CREATE PROCEDURE `tblRefeitorio_clist_SelectRowByPostoMenu`(p_postoID BIGINT, p_menuid BIGINT)
BEGIN
  SELECT r.* FROM `r_tblRefeitorio` r
   WHERE r.`deleted` <> 1
     AND EXISTS (SELECT 1 FROM `corConfigRefeitorioPostoLocal` c WHERE c.`refPosto` = p_postoID AND c.`refRefeitorio` = r.`ID` AND c.`deleted` <> 1)
     AND (EXISTS (SELECT 1 FROM `tblMenuAgenda` ma WHERE ma.`ID` = p_menuid AND ma.`TodosRefeitorios` = 1)
       OR EXISTS (SELECT 1 FROM `tblMenuAgendaRefeitorio` m WHERE m.`refMenuAgenda` = p_menuid AND m.`refRefeitorio` = r.`ID` AND m.`deleted` <> 1))
   ORDER BY r.`Nome`, r.`ID`;
END$$
-- UltimoTempoList.SelectByData (Utilizador.IsUltimoTempo): the live last-period rows of the day of p_data.
CREATE PROCEDURE `tblUltimoTempo_clist_SelectRowByData`(p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUltimoTempo` WHERE `deleted` <> 1 AND DATE(`Datas`) = DATE(p_data) ORDER BY `refTurma`, `Inicio`, `ID`;
END$$
-- UtilizadorAcessoList.SelectRowByData: the live passages of the day of p_Inicio, in order.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByData`(p_Inicio DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `deleted` <> 1 AND DATE(`Data`) = DATE(p_Inicio) ORDER BY `Data`, `ID`;
END$$
-- BMensagemUtilizadorList.SelectByData: the users' live terminal messages written from the day of p_datai to that of p_dataf.
CREATE PROCEDURE `BioUtilizadorMensagem_clist_SelectByData`(p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT * FROM `r_BioUtilizadorMensagem` WHERE `deleted` <> 1 AND DATE(`UPD`) BETWEEN DATE(p_datai) AND DATE(p_dataf) ORDER BY `UPD`, `ID`;
END$$
DELIMITER ;
