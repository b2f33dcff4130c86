-- Attendance clock (TempoIO): punches (tblRelogioRegisto: InOut Entrada 5 / Saida 6, Valido once validated),
-- expected timetables (tblRelogioHorario: a weekday's hours, of a user, a user group or a timetable profile).
DELIMITER $$
-- RelogioDiasList (worked time, GetTempoTrabalho / GetTotal): the minutes the user worked each day from the day of
-- p_Inicio to that of p_Fim: each live valid entry paired with the next live valid punch of the same day when that is
-- an exit (tempo, data: tblRelogioDias.InitFromReader order).
CREATE PROCEDURE `tblRelogioDias_clist_SelectByUtilizadorDatas`(p_Utilizador BIGINT, p_Inicio DATETIME(3), p_Fim DATETIME(3))
BEGIN
  SELECT CAST(SUM(TIMESTAMPDIFF(MINUTE, x.`Data`, x.`prox`)) AS INT) AS `tempo`, CAST(DATE(x.`Data`) AS DATETIME(3)) AS `data`
    FROM (SELECT r.`Data`, r.`InOut`, LEAD(r.`Data`) OVER w AS `prox`, LEAD(r.`InOut`) OVER w AS `proxInOut`
            FROM `tblRelogioRegisto` r
           WHERE r.`deleted` <> 1 AND r.`Valido` = 1 AND r.`refUtilizador` = p_Utilizador AND DATE(r.`Data`) BETWEEN DATE(p_Inicio) AND DATE(p_Fim)
          WINDOW w AS (PARTITION BY DATE(r.`Data`) ORDER BY r.`Data`, r.`ID`)) x
   WHERE x.`InOut` = 5 AND x.`proxInOut` = 6
   GROUP BY DATE(x.`Data`)
   ORDER BY 2;
END$$
-- RelogioHorarioList (a user's expected hours): the user's live timetable rows by weekday and start.
CREATE PROCEDURE `tblRelogioHorario_clist_SelectByrefUtilizadorOrderByDayHourIni`(p_refUtilizador BIGINT)
BEGIN
  SELECT * FROM `r_tblRelogioHorario` WHERE `deleted` <> 1 AND `refUtilizador` = p_refUtilizador ORDER BY `DiaSemana`, TIME(`HoraIni`), `ID`;
END$$
-- Likewise, the user group's.
CREATE PROCEDURE `tblRelogioHorario_clist_SelectByUtilizadorGrupoOrderByDayHourIni`(p_GrupoID BIGINT)
BEGIN
  SELECT * FROM `r_tblRelogioHorario` WHERE `deleted` <> 1 AND `refUtilizadorGrupo` = p_GrupoID ORDER BY `DiaSemana`, TIME(`HoraIni`), `ID`;
END$$
-- Likewise, the timetable profile's.
CREATE PROCEDURE `tblRelogioHorario_clist_SelectRowByPerfilHorario`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblRelogioHorario` WHERE `deleted` <> 1 AND `refRelogioPerfilHorario` = p_ID ORDER BY `DiaSemana`, TIME(`HoraIni`), `ID`;
END$$
-- RelogioRegistoList.GetByLastUpdate: the punches, removed ones too, changed from p_di to p_df.
CREATE PROCEDURE `tblRelogioRegisto_clist_SelectRowByLastUpdate`(p_di DATETIME(3), p_df DATETIME(3))
BEGIN
  SELECT * FROM `r_tblRelogioRegisto` WHERE `UPD` BETWEEN p_di AND p_df ORDER BY `UPD`, `ID`;
END$$
-- RelogioRegistoList.GetNextTo (RelogioRegisto.SetValidacaoOFF): the user's live punch just before punch p_id and the
-- one just after it, among those with event text (p_evento) or without.
CREATE PROCEDURE `tblRelogioRegisto_clist_SelectRowNextTo`(p_id BIGINT, p_userid BIGINT, p_evento TINYINT(1))
BEGIN
  DECLARE v_data DATETIME(3);
  SELECT `Data` INTO v_data FROM `tblRelogioRegisto` WHERE `ID` = p_id;
  (SELECT * FROM `r_tblRelogioRegisto` WHERE `deleted` <> 1 AND `refUtilizador` = p_userid AND `ID` <> p_id
      AND (IFNULL(`Evento`, '') <> '') = (p_evento = 1) AND `Data` < v_data ORDER BY `Data` DESC, `ID` DESC LIMIT 1)
  UNION ALL
  (SELECT * FROM `r_tblRelogioRegisto` WHERE `deleted` <> 1 AND `refUtilizador` = p_userid AND `ID` <> p_id
      AND (IFNULL(`Evento`, '') <> '') = (p_evento = 1) AND `Data` > v_data ORDER BY `Data`, `ID` LIMIT 1);
END$$
DELIMITER ;
