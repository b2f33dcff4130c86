-- Users' passages, presence and timetables (UtilizadorAcessoList, Utilizador, Acessos): list and scalar
-- procedures, from their names, arguments and callers. A passage let through is a live tblUtilizadorAcesso row,
-- manual or TipoAcesso 5 (AccessValidation's let-through value, as db/45_acessos.sql reads it); InOut 5 entry,
-- 6 exit. A timetable row (tblHorario) is on DiaDaSemana (.NET's DayOfWeek, Sunday 0) from Inicio to Fim.
DELIMITER $$
-- UtilizadorAcessoList.SelectByUtilizador / SelectByUtilizadorLast500: the user's live passages, the newest first
-- (the last 500).
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByUtilizador`(p_UtilizadorID BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `refUtilizador` = p_UtilizadorID AND `deleted` <> 1 ORDER BY `Data` DESC, `ID` DESC;
END$$
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByUtilizadorLast500`(p_UtilizadorID BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `refUtilizador` = p_UtilizadorID AND `deleted` <> 1 ORDER BY `Data` DESC, `ID` DESC LIMIT 500;
END$$
-- UtilizadorAcessoList.SelectByUtilizadorNaoExportado: the user's live passages after the last one exported (ID),
-- the oldest first.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByUtilizadorNaoExportado`(p_UtilizadorID BIGINT, p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `refUtilizador` = p_UtilizadorID AND `deleted` <> 1 AND `ID` > p_ID ORDER BY `ID`;
END$$
-- UtilizadorAcessoList.SelectByUtilizadorPeriodoOFF: the user's live passages refused (neither manual nor let
-- through) from Inicio to Fim.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByUtilizadorPeriodoOFF`(p_UtilizadorID BIGINT, p_Inicio DATETIME(3), p_Fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso`
   WHERE `refUtilizador` = p_UtilizadorID AND `deleted` <> 1 AND IFNULL(`Manual`, 0) = 0 AND IFNULL(`TipoAcesso`, 0) <> 5
     AND `Data` >= p_Inicio AND `Data` <= p_Fim
   ORDER BY `Data`, `ID`;
END$$
-- The user's live passages from Inicio on / from Inicio to Fim, the oldest first.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectByRegistosUtilizadorAfterDate`(p_UtilizadorID BIGINT, p_Inicio DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `refUtilizador` = p_UtilizadorID AND `deleted` <> 1 AND `Data` >= p_Inicio ORDER BY `Data`, `ID`;
END$$
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectByRegistosUtilizadorPeriodo`(p_UtilizadorID BIGINT, p_Inicio DATETIME(3), p_Fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso`
   WHERE `refUtilizador` = p_UtilizadorID AND `deleted` <> 1 AND `Data` >= p_Inicio AND `Data` <= p_Fim ORDER BY `Data`, `ID`;
END$$
-- UtilizadorAcessoList.SelectByUtilizadordata: the user's live passages on the day.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByUtilizadorData`(p_UtilizadorID BIGINT, p_Data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `refUtilizador` = p_UtilizadorID AND `deleted` <> 1 AND DATE(`Data`) = DATE(p_Data) ORDER BY `Data`, `ID`;
END$$
-- The user's live passages at the local on the day.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRegistoAcesso`(p_userid BIGINT, p_localid BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso`
   WHERE `refUtilizador` = p_userid AND `refLocal` = p_localid AND `deleted` <> 1 AND DATE(`Data`) = DATE(p_data) ORDER BY `Data`, `ID`;
END$$
-- UtilizadorAcessoList.SelectLast / SelectLastValid (Acessos): the user's last live passage / last let through.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowLastByUtlilizador`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `refUtilizador` = p_ID AND `deleted` <> 1 ORDER BY `Data` DESC, `ID` DESC LIMIT 1;
END$$
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowLastValidByUtlilizador`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `refUtilizador` = p_ID AND `deleted` <> 1 AND (`Manual` = 1 OR `TipoAcesso` = 5)
   ORDER BY `Data` DESC, `ID` DESC LIMIT 1;
END$$
-- UtilizadorAcessoList.UtilizadorIn (in when it is an entry): the user's last entry or exit let through.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectAcessoUtilizadorIn`(p_UtilizadorID BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso`
   WHERE `refUtilizador` = p_UtilizadorID AND `deleted` <> 1 AND `InOut` IN (5, 6) AND (`Manual` = 1 OR `TipoAcesso` = 5)
   ORDER BY `Data` DESC, `ID` DESC LIMIT 1;
END$$
-- UtilizadorAcessoList.SelectAcessoUtilizadoresIn: the entry of each user inside now (his last passage let
-- through is an entry).
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectAcessoUtilizadoresIn`()
BEGIN
  SELECT a.* FROM `r_tblUtilizadorAcesso` a
   WHERE a.`deleted` <> 1 AND a.`InOut` = 5 AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
     AND NOT EXISTS (SELECT 1 FROM `tblUtilizadorAcesso` b WHERE b.`refUtilizador` = a.`refUtilizador` AND b.`deleted` <> 1
          AND b.`InOut` IN (5, 6) AND (b.`Manual` = 1 OR b.`TipoAcesso` = 5) AND (b.`Data` > a.`Data` OR (b.`Data` = a.`Data` AND b.`ID` > a.`ID`)))
   ORDER BY a.`Data`, a.`ID`;
END$$
-- Acessos.GetUtilizadoresDentro (read as int): how many users are inside now.
CREATE PROCEDURE `propUtilizadorAcessoCountIn`()
BEGIN
  DECLARE r INT;
  SELECT COUNT(DISTINCT `refUtilizador`) INTO r FROM `aux_UtilizadorDentro`;
  SELECT r;
END$$
-- UtilizadorAcessoList.SelectLastValidNumber / SelectLastInValidNumber (a workstation's screen): its last numero
-- passages let through / refused (PC: the workstation that recorded them), the newest first.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByValidLastNumber`(p_numero INT, p_posto INT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `PC` = p_posto AND `deleted` <> 1 AND (`Manual` = 1 OR `TipoAcesso` = 5)
   ORDER BY `Data` DESC, `ID` DESC LIMIT p_numero;
END$$
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByInValidLastNumber`(p_numero INT, p_posto INT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `PC` = p_posto AND `deleted` <> 1 AND IFNULL(`Manual`, 0) = 0 AND IFNULL(`TipoAcesso`, 0) <> 5
   ORDER BY `Data` DESC, `ID` DESC LIMIT p_numero;
END$$
-- UtilizadorAcessoList.SelectByLocalLast1000: the local's last 1000 live passages, the newest first.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByLocalLast1000`(p_localID BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `refLocal` = p_localID AND `deleted` <> 1 ORDER BY `Data` DESC, `ID` DESC LIMIT 1000;
END$$
-- The local's live passages from Inicio to Fim (of the direction modo: InOut).
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByLocalPeriodo`(p_localID BIGINT, p_Inicio DATETIME(3), p_Fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `refLocal` = p_localID AND `deleted` <> 1 AND `Data` >= p_Inicio AND `Data` <= p_Fim ORDER BY `Data`, `ID`;
END$$
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByLocalPeriodoTipo`(p_localID BIGINT, p_Inicio DATETIME(3), p_Fim DATETIME(3), p_modo INT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso`
   WHERE `refLocal` = p_localID AND `deleted` <> 1 AND `InOut` = p_modo AND `Data` >= p_Inicio AND `Data` <= p_Fim ORDER BY `Data`, `ID`;
END$$
-- The passages changed after UPD / recorded after ID (synchronisation), deleted ones too.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByUPD`(p_UPD DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `UPD` > p_UPD ORDER BY `UPD`, `ID`;
END$$
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowsByID`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `ID` > p_ID ORDER BY `ID`;
END$$
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- Acessos.TempoDePermanencia (read as int): the minutes the user spent in the local between Inicio and Fim: each
-- entry let through there up to the next passage let through there (or Fim, or now).
CREATE PROCEDURE `propAcesso_TempoDePermanecia`(p_Utilizador BIGINT, p_Local BIGINT, p_Inicio DATETIME(3), p_Fim DATETIME(3))
BEGIN
  DECLARE r INT;
  SELECT CAST(IFNULL(SUM(GREATEST(TIMESTAMPDIFF(MINUTE, GREATEST(e.`Data`, p_Inicio), LEAST(p_Fim, NOW(3),
           IFNULL((SELECT MIN(s.`Data`) FROM `tblUtilizadorAcesso` s WHERE s.`refUtilizador` = p_Utilizador AND s.`refLocal` = p_Local
                    AND s.`deleted` <> 1 AND s.`InOut` IN (5, 6) AND (s.`Manual` = 1 OR s.`TipoAcesso` = 5) AND s.`Data` > e.`Data`), p_Fim))), 0)), 0) AS SIGNED)
    INTO r FROM `tblUtilizadorAcesso` e
   WHERE e.`refUtilizador` = p_Utilizador AND e.`refLocal` = p_Local AND e.`deleted` <> 1 AND e.`InOut` = 5
     AND (e.`Manual` = 1 OR e.`TipoAcesso` = 5) AND e.`Data` < p_Fim;
  SELECT r;
END$$
-- UtilizadorAcesso (attendance through a door: the passage counts for attendance when the user is linked to the
-- point, tblAcessosUtilizador; read as int).
CREATE PROCEDURE `propGetPontoUtilizadorIsAssiduidade`(p_pontoid BIGINT, p_userid BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblAcessosUtilizador` WHERE `refAcessoPonto` = p_pontoid AND `refUtilizador` = p_userid AND `deleted` <> 1;
  SELECT r;
END$$
-- Utilizador.EnviaTerminal (facial terminals, read as int): the user is valid on the point's terminal when linked to
-- it for attendance, or when the point has no attendance links (it then takes everyone, as
-- UtilizadorList.GetListaByTerminalV2Assiduidade does).
CREATE PROCEDURE `propUtilizadorTerminalAssiduidadeValido`(p_AcessoPontoID BIGINT, p_UtilizadorID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT CASE WHEN NOT EXISTS (SELECT 1 FROM `tblAcessosUtilizador` WHERE `refAcessoPonto` = p_AcessoPontoID AND `deleted` <> 1) THEN 1
              ELSE (SELECT COUNT(*) FROM `tblAcessosUtilizador` WHERE `refAcessoPonto` = p_AcessoPontoID AND `refUtilizador` = p_UtilizadorID AND `deleted` <> 1) END
    INTO r;
  SELECT r;
END$$
-- UtilizadorAcesso (attendance): the user's live attendance links to the point.
CREATE PROCEDURE `tblAcessosUtilizador_clist_SelectByUtilizadorPonto`(p_userid BIGINT, p_pontoid BIGINT)
BEGIN
  SELECT * FROM `r_tblAcessosUtilizador` WHERE `refUtilizador` = p_userid AND `refAcessoPonto` = p_pontoid AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- Utilizador.IsInHorarioSalaAluno (read as int): how many timetable rows of the school year put the pupil in the room
-- at that moment (from tolerancia minutes before the start to the end): the class's rows when the pupil follows his
-- class's timetable (horarioturma), else his own.
CREATE PROCEDURE `propIsInHorarioSalaAluno`(p_userid BIGINT, p_data DATETIME(3), p_salaid BIGINT, p_tolerancia INT, p_horarioturma TINYINT(1), p_anolectivo BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblHorario` h JOIN `tblHorarioSala` hs ON hs.`refHorario` = h.`ID` AND hs.`deleted` <> 1 AND hs.`refSala` = p_salaid
   WHERE h.`deleted` <> 1 AND (p_anolectivo = 0 OR h.`refAnoLectivo` = p_anolectivo) AND h.`DiaDaSemana` = DAYOFWEEK(p_data) - 1
     AND TIME(p_data) BETWEEN TIME(h.`Inicio` - INTERVAL p_tolerancia MINUTE) AND TIME(h.`Fim`)
     AND (CASE WHEN p_horarioturma = 1 THEN `aux_NaTurma`(p_userid, h.`refTurma`) ELSE h.`refUtilizador` = p_userid END);
  SELECT r;
END$$
-- Utilizador.IsInHorarioSalaProfessor (read as int): how many of the teacher's timetable rows of the school year put
-- him in the room then (tblHorarioSalaProfessor), within the same tolerance.
CREATE PROCEDURE `propIsInHorarioSalaProfessor`(p_userid BIGINT, p_data DATETIME(3), p_salaid BIGINT, p_tolerancia INT, p_anolectivo BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblHorario` h JOIN `tblHorarioSala` hs ON hs.`refHorario` = h.`ID` AND hs.`deleted` <> 1 AND hs.`refSala` = p_salaid
   WHERE h.`deleted` <> 1 AND (p_anolectivo = 0 OR h.`refAnoLectivo` = p_anolectivo) AND h.`DiaDaSemana` = DAYOFWEEK(p_data) - 1
     AND TIME(p_data) BETWEEN TIME(h.`Inicio` - INTERVAL p_tolerancia MINUTE) AND TIME(h.`Fim`)
     AND (h.`refUtilizador` = p_userid OR EXISTS (SELECT 1 FROM `tblHorarioSalaProfessor` hp WHERE hp.`refHorarioSala` = hs.`ID`
          AND hp.`refProfessor` = p_userid AND hp.`deleted` <> 1));
  SELECT r;
END$$
-- Whether a teacher of the room's timetable at that moment (within the tolerance) is inside the room: his last valid
-- room passage (tblAcessoSala) that day up to the moment is an entry, as Sala.IsProfessorNaSala reads them (int).
CREATE PROCEDURE `propIsProfessorNaSala`(p_data DATETIME(3), p_salaid BIGINT, p_tolerancia INT, p_anolectivo BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblHorario` h JOIN `tblHorarioSala` hs ON hs.`refHorario` = h.`ID` AND hs.`deleted` <> 1 AND hs.`refSala` = p_salaid
    JOIN `tblHorarioSalaProfessor` hp ON hp.`refHorarioSala` = hs.`ID` AND hp.`deleted` <> 1
   WHERE h.`deleted` <> 1 AND (p_anolectivo = 0 OR h.`refAnoLectivo` = p_anolectivo) AND h.`DiaDaSemana` = DAYOFWEEK(p_data) - 1
     AND TIME(p_data) BETWEEN TIME(h.`Inicio` - INTERVAL p_tolerancia MINUTE) AND TIME(h.`Fim`)
     AND (SELECT s.`InOut` FROM `tblAcessoSala` s WHERE s.`refSala` = p_salaid AND s.`refUtilizador` = hp.`refProfessor` AND s.`deleted` <> 1
           AND s.`Valid` = 1 AND DATE(s.`Data`) = DATE(p_data) AND s.`Data` <= p_data ORDER BY s.`Data` DESC, s.`ID` DESC LIMIT 1) = 5;
  SELECT r;
END$$
-- Horario.IsInUltimoTempo (read as int; above 0: the class did not take place): 1 when the teacher of the timetable
-- row has no passage let through from datai to dataf, 0 when he has one (or the row names no teacher).
CREATE PROCEDURE `propCheckFuroUltimoTempo`(p_horarioid BIGINT, p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  DECLARE r INT;
  SELECT CASE WHEN IFNULL(h.`refUtilizador`, 0) = 0 THEN 0
              WHEN EXISTS (SELECT 1 FROM `tblUtilizadorAcesso` a WHERE a.`refUtilizador` = h.`refUtilizador` AND a.`deleted` <> 1
                   AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5) AND a.`Data` >= p_datai AND a.`Data` <= p_dataf) THEN 0 ELSE 1 END
    INTO r FROM `tblHorario` h WHERE h.`ID` = p_horarioid;
  SELECT r;
END$$
-- Refeitorio.TemUtilizadores (read as int): how many live users have the canteen as theirs or among theirs.
CREATE PROCEDURE `propExisteUtilizadoresRefeitorio`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblUtilizador` u
   WHERE u.`deleted` <> 1 AND (u.`refRefeitorio` = p_ID OR EXISTS (SELECT 1 FROM `tblUtilizadorRefeitorio` ur
      WHERE ur.`refUtilizador` = u.`ID` AND ur.`refRefeitorio` = p_ID AND ur.`deleted` <> 1));
  SELECT r;
END$$
-- The user's passages at a point / in a period, with the local's and point's names (tblUtilizadorAcessoBus's columns).
CREATE PROCEDURE `tblUtilizadorAcessoBus_clist_SelectByUtilizadorDatas`(p_UtilizadorID BIGINT, p_inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT a.`Data`, IFNULL(l.`Nome`, '') AS `NomeLocal`, IFNULL(p.`Nome`, '') AS `NomePontoAcesso`, a.`refUtilizador` AS `refutilizador`,
         IFNULL(a.`InOut`, 0) AS `InOut`, IFNULL(a.`TipoAcesso`, 0) AS `ValidacaoAcesso`
    FROM `tblUtilizadorAcesso` a LEFT JOIN `tblAcessoLocal` l ON l.`ID` = a.`refLocal` LEFT JOIN `tblAcessoPonto` p ON p.`ID` = a.`refPontoAcesso`
   WHERE a.`refUtilizador` = p_UtilizadorID AND a.`deleted` <> 1 AND a.`Data` >= p_inicio AND a.`Data` <= p_fim
   ORDER BY a.`Data`, a.`ID`;
END$$
CREATE PROCEDURE `tblUtilizadorAcessoBus_clist_SelectByPontoAcesso`(p_PontoID BIGINT, p_ntop INT)
BEGIN
  SELECT a.`Data`, IFNULL(l.`Nome`, '') AS `NomeLocal`, IFNULL(p.`Nome`, '') AS `NomePontoAcesso`, a.`refUtilizador` AS `refutilizador`,
         IFNULL(a.`InOut`, 0) AS `InOut`, IFNULL(a.`TipoAcesso`, 0) AS `ValidacaoAcesso`
    FROM `tblUtilizadorAcesso` a LEFT JOIN `tblAcessoLocal` l ON l.`ID` = a.`refLocal` JOIN `tblAcessoPonto` p ON p.`ID` = a.`refPontoAcesso`
   WHERE a.`refPontoAcesso` = p_PontoID AND a.`deleted` <> 1
   ORDER BY a.`Data` DESC, a.`ID` DESC LIMIT p_ntop;
END$$
-- The user's bus passages in a period (logAcessoBus over logAcesso): the stop as the local, the bus as the point.
CREATE PROCEDURE `tblUtilizadorAcessoBus_clist_SelectByUtilizadorDatasBus`(p_UtilizadorID BIGINT, p_inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT la.`Data`, IFNULL(pa.`Designacao`, '') AS `NomeLocal`, IFNULL(bus.`Designacao`, '') AS `NomePontoAcesso`, la.`refUtilizador` AS `refutilizador`,
         IFNULL(la.`TipoAcesso`, 0) AS `InOut`, IFNULL(la.`ValidacaoAcesso`, 0) AS `ValidacaoAcesso`
    FROM `logAcessoBus` lb JOIN `logAcesso` la ON la.`ID` = lb.`refLogAcessoID` AND la.`deleted` <> 1
    LEFT JOIN `tblBusParagem` pa ON pa.`ID` = lb.`refParagemID` LEFT JOIN `tblBusAutocarro` bus ON bus.`ID` = lb.`refAutocarroID`
   WHERE lb.`deleted` <> 1 AND la.`refUtilizador` = p_UtilizadorID AND la.`Data` >= p_inicio AND la.`Data` <= p_fim
   ORDER BY la.`Data`, la.`ID`;
END$$
-- LogAcessoBusList (sync): the bus passage records changed after the date.
CREATE PROCEDURE `logAcessoBus_clist_SelectRowByUPD`(p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_logAcessoBus` WHERE `UPD` > p_data ORDER BY `UPD`, `ID`;
END$$
-- The terminals' live logs on the day in the direction Tipo.
CREATE PROCEDURE `logAcesso_clist_SelectInOutByDay`(p_Tipo INT, p_dia DATETIME(3))
BEGIN
  SELECT * FROM `r_logAcesso` WHERE `deleted` <> 1 AND `TipoAcesso` = p_Tipo AND DATE(`Data`) = DATE(p_dia) ORDER BY `Data`, `ID`;
END$$
-- MotivoAcessoList (reasons offered for a manual passage): the reasons already given, each once.
CREATE PROCEDURE `tblMotivoAcesso_clist_SelectAll1`()
BEGIN
  SELECT DISTINCT `Motivo` FROM `tblUtilizadorAcesso` WHERE `deleted` <> 1 AND IFNULL(`Motivo`, '') <> '' ORDER BY `Motivo`;
END$$
-- The same rows as UtilizadoresDentroList's (each live local with how many users are inside it now).
CREATE PROCEDURE `tblUtilizadoresDentro_clist_SelectAll`()
BEGIN
  CALL `clsUtilizadoresDentro_clist_SelectAll`();
END$$
-- RedeEthernet / MxReader (occupancy): for each local and user group, how many of the group's users are inside it now.
CREATE PROCEDURE `regLotacao_clist_SelectAll`()
BEGIN
  SELECT CAST(COUNT(*) AS SIGNED) AS `Lotacao`, a.`refLocal` AS `refAcessoLocal`, IFNULL(a.`refGrupoUtilizador`, 0) AS `refGrupoUtilizador`
    FROM `tblUtilizadorAcesso` a
   WHERE a.`deleted` <> 1 AND a.`InOut` = 5 AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
     AND NOT EXISTS (SELECT 1 FROM `tblUtilizadorAcesso` b WHERE b.`refUtilizador` = a.`refUtilizador` AND b.`refLocal` = a.`refLocal` AND b.`deleted` <> 1
          AND b.`InOut` IN (5, 6) AND (b.`Manual` = 1 OR b.`TipoAcesso` = 5) AND (b.`Data` > a.`Data` OR (b.`Data` = a.`Data` AND b.`ID` > a.`ID`)))
   GROUP BY a.`refLocal`, IFNULL(a.`refGrupoUtilizador`, 0) ORDER BY a.`refLocal`;
END$$
-- AcessosRegras (dashboard): each terminal's communication state (regTerminaisCom) with its name and kind
-- (1 biometric, 2 CAN card, 3 Ethernet, 4 MX reader).
CREATE PROCEDURE `AcessosDashboard_clist_SelectAll`()
BEGIN
  SELECT IFNULL(c.`Online`, 0) AS `Online`, c.`LastCom`, IFNULL(c.`Contador`, 0) AS `Contador`,
         COALESCE(b.`Nome`, cc.`Nome`, e.`Nome`, m.`Nome`, '') AS `Nome`,
         CAST(CASE WHEN b.`ID` IS NOT NULL THEN 1 WHEN cc.`ID` IS NOT NULL THEN 2 WHEN e.`ID` IS NOT NULL THEN 3 WHEN m.`ID` IS NOT NULL THEN 4 ELSE 0 END AS SIGNED) AS `Tipo`
    FROM `regTerminaisCom` c
    LEFT JOIN `BioTerminal` b ON b.`ID` = c.`refBioTerminal` AND IFNULL(c.`refBioTerminal`, 0) <> 0
    LEFT JOIN `corRedeCanCard` cc ON cc.`ID` = c.`refCAN` AND IFNULL(c.`refCAN`, 0) <> 0
    LEFT JOIN `corRedeEthernet` e ON e.`ID` = c.`refEthernet` AND IFNULL(c.`refEthernet`, 0) <> 0
    LEFT JOIN `tblMxReader` m ON m.`ID` = c.`refMXreader` AND IFNULL(c.`refMXreader`, 0) <> 0
   WHERE c.`deleted` <> 1 ORDER BY `Tipo`, `Nome`;
END$$
-- AcessosRegras (a user's access rules on screen, as text): each live rule of the user (own, group's, school) with its
-- validity, and each time slot of its profiles: weekdays, start and end hours, and the rule's kind.
CREATE PROCEDURE `tblAcessosRegras_clist_SelectAll`(p_UtilizadorID BIGINT)
BEGIN
  SELECT IFNULL(DATE_FORMAT(ru.`ValidadeInicio`, '%Y-%m-%d'), '') AS `ValidadeInicio`,
         IFNULL(CASE WHEN ru.`ValidadeFimActiva` = 1 THEN DATE_FORMAT(ru.`ValidadeFim`, '%Y-%m-%d') END, '') AS `ValidadeFim`,
         r.`Nome`,
         CONCAT_WS(',', IF(t.`DowSeg` = 1, 'Seg', NULL), IF(t.`DowTer` = 1, 'Ter', NULL), IF(t.`DowQua` = 1, 'Qua', NULL), IF(t.`DowQui` = 1, 'Qui', NULL),
                   IF(t.`DowSex` = 1, 'Sex', NULL), IF(t.`DowSab` = 1, 'Sab', NULL), IF(t.`DowDom` = 1, 'Dom', NULL)) AS `Dias`,
         IFNULL(DATE_FORMAT(t.`HoraInicio`, '%H:%i'), '') AS `HoraI`, IFNULL(DATE_FORMAT(t.`HoraFim`, '%H:%i'), '') AS `HoraF`,
         CAST(IFNULL(r.`Tipo`, 0) AS CHAR) AS `Tipo`
    FROM `aux_UtilizadorRegra` ur JOIN `tblAcessoRegra` r ON r.`ID` = ur.`refAcessoRegra` AND r.`deleted` <> 1
    LEFT JOIN `tblAcessoRegraUtilizador` ru ON ru.`refAcessoRegra` = r.`ID` AND ru.`refUtilizador` = ur.`refUtilizador` AND ru.`deleted` <> 1
    LEFT JOIN `tblAcessoRegraProfiles` rp ON rp.`refAcessoRegra` = r.`ID` AND rp.`deleted` <> 1
    LEFT JOIN `tblAcessoRegraTime` t ON t.`refAcessoTimeProfile` = rp.`refAcessoRegraTimeProfile` AND t.`deleted` <> 1
   WHERE ur.`refUtilizador` = p_UtilizadorID
   ORDER BY r.`Nome`, t.`HoraInicio`;
END$$
-- AcessoPontoList.GetByBTerminal / RedeCanCard.Terminais / RedeEthernet.Terminais: the live access points the
-- terminal serves (BioTerminal.refAcessoPonto, or linked by tblAcessoTerminal).
CREATE PROCEDURE `tblAcessoPonto_clist_SelectRowByBTerminal`(p_terminalID BIGINT)
BEGIN
  SELECT p.* FROM `r_tblAcessoPonto` p
   WHERE p.`deleted` <> 1 AND (EXISTS (SELECT 1 FROM `BioTerminal` b WHERE b.`ID` = p_terminalID AND b.`refAcessoPonto` = p.`ID` AND b.`deleted` <> 1)
      OR EXISTS (SELECT 1 FROM `tblAcessoTerminal` t WHERE t.`refAcessoPonto` = p.`ID` AND t.`refBioterminal` = p_terminalID AND t.`deleted` <> 1))
   ORDER BY p.`ID`;
END$$
CREATE PROCEDURE `tblAcessoPonto_clist_SelectRowByRedeCanCard`(p_redeCanCardID BIGINT)
BEGIN
  SELECT p.* FROM `r_tblAcessoPonto` p
   WHERE p.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblAcessoTerminal` t WHERE t.`refAcessoPonto` = p.`ID` AND t.`refRedeCanCard` = p_redeCanCardID AND t.`deleted` <> 1)
   ORDER BY p.`ID`;
END$$
CREATE PROCEDURE `tblAcessoPonto_clist_SelectRowByRedeEthernet`(p_redeEthernetID BIGINT)
BEGIN
  SELECT p.* FROM `r_tblAcessoPonto` p
   WHERE p.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblAcessoTerminal` t WHERE t.`refAcessoPonto` = p.`ID` AND t.`refRedeEthernet` = p_redeEthernetID AND t.`deleted` <> 1)
   ORDER BY p.`ID`;
END$$
-- AcessoRegraUtilizadorGrupoList.SelectRowByUtilizador (AcessoRegraList): the live rules of the user's live groups.
CREATE PROCEDURE `tblAcessoRegraUtilizadorGrupo_clist_SelectRowByUtilizador`(p_ID BIGINT)
BEGIN
  SELECT rg.* FROM `r_tblAcessoRegraUtilizadorGrupo` rg
   WHERE rg.`deleted` <> 1 AND `aux_NoGrupo`(p_ID, rg.`refUtilizadorGrupo`)
   ORDER BY rg.`Ordem`, rg.`ID`;
END$$
-- logForcaActualizacao (forced terminal refresh): the live requests not yet carried out.
CREATE PROCEDURE `logForcaActualizacao_clist_SelectRowNotActualizados`()
BEGIN
  SELECT * FROM `r_logForcaActualizacao` WHERE `deleted` <> 1 AND IFNULL(`Actualizado`, 0) = 0 ORDER BY `Data`, `ID`;
END$$
DELIMITER ;
