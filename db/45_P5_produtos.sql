-- P5 products: stock, prices, composites, the after-school extension. List and scalar procedures,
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
-- GerirProlongamentoList.GetByDataHoraInicioTolerancia (the after-school extension of a day): the
-- live users with extensions active who left that day (their last exit let through: InOut Saida 6,
-- Manual or TipoAcesso 5) later than the extension's start plus the tolerance in minutes; the
-- extension starts at the end of their last class that day (FimAula; as GetMaxHoraUtilizador) or at
-- horainicio, whichever is later. Columns in GerirProlongamento.InitFromReader order: Nome, Processo,
-- FimAula, refutilizador, Data, Tempo (the time stayed, "HH:mm"), HoraSaida.
CREATE PROCEDURE `tblGerirProlongamento_clist_SelectByData`(p_Data DATETIME(3), p_tolerancia INT, p_horainicio DATETIME(3))
BEGIN
  SELECT u.`Nome`, IFNULL(u.`Processo`, 0) AS `Processo`, IFNULL(TIME_FORMAT(f.`fim`, '%H:%i'), '') AS `FimAula`, u.`ID` AS `refutilizador`,
         CAST(DATE(p_Data) AS DATETIME(3)) AS `Data`,
         TIME_FORMAT(TIMEDIFF(s.`saida`, GREATEST(IFNULL(f.`fim`, TIME(p_horainicio)), TIME(p_horainicio))), '%H:%i') AS `Tempo`,
         TIME_FORMAT(s.`saida`, '%H:%i') AS `HoraSaida`
    FROM `tblUtilizador` u
    JOIN (SELECT `refUtilizador`, MAX(TIME(`Data`)) AS `saida` FROM `tblUtilizadorAcesso`
           WHERE `deleted` <> 1 AND `InOut` = 6 AND (`Manual` = 1 OR `TipoAcesso` = 5) AND DATE(`Data`) = DATE(p_Data)
           GROUP BY `refUtilizador`) s ON s.`refUtilizador` = u.`ID`
    LEFT JOIN (SELECT x.`u`, MAX(TIME(h.`Fim`)) AS `fim` FROM `tblHorario` h
                 JOIN (SELECT `refUtilizador` AS `u`, `refTurma` AS `t`, 0 AS `own` FROM `tblTurmaUtilizador` WHERE `deleted` <> 1
                       UNION SELECT `refUtilizador`, 0, 1 FROM `tblHorario` WHERE `deleted` <> 1 AND IFNULL(`refUtilizador`, 0) <> 0) x
                   ON (x.`own` = 0 AND h.`refTurma` = x.`t`) OR (x.`own` = 1 AND h.`refUtilizador` = x.`u`)
                WHERE h.`deleted` <> 1 AND h.`DiaDaSemana` = DAYOFWEEK(p_Data) - 1
                GROUP BY x.`u`) f ON f.`u` = u.`ID`
   WHERE u.`deleted` <> 1 AND u.`ProlongamentosActive` = 1
     AND s.`saida` > ADDTIME(GREATEST(IFNULL(f.`fim`, TIME(p_horainicio)), TIME(p_horainicio)), SEC_TO_TIME(p_tolerancia * 60))
   ORDER BY u.`Nome`, u.`ID`;
END$$
DELIMITER ;
