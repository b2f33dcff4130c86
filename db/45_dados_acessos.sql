-- Access control, terminals, timetables and space booking: list and scalar procedures whose data-class method
-- no business code was found to call, from their names, arguments and tables. As in 45_acessos.sql: a passage
-- (tblUtilizadorAcesso) has its direction in InOut (AccessTypes Entrada 5, Saida 6) and was let through when Manual
-- or when TipoAcesso holds 5; a person is inside a local when their last such passage there is an entry.
-- Terminals (regTerminaisCom) are a biometric terminal, a CAN card, an Ethernet card or an MX reader.
DELIMITER $$
-- tblAcessosGlobalList.SelectLast500: the user's last 500 passages, at locals (tblUtilizadorAcesso) and rooms
-- (tblAcessoSala), the newest first: date, local or room, point, reason, operator, manual, direction, validation
-- (a room passage: 5 when valid, else 0). Columns in tblAcessosGlobal.InitFromReader order.
CREATE PROCEDURE `tblAcessosGlobal_clist_SelectLast500`(p_UtilizadorID BIGINT)
BEGIN
  SELECT `Data`, `NomeLocal`, `NomePontoAcesso`, `Motivo`, `NomeOperador`, `AcessoManual`, `TipoAcesso`, `ValidacaoAcesso` FROM (
    SELECT a.`Data`, IFNULL(l.`Nome`, '') AS `NomeLocal`, IFNULL(p.`Nome`, '') AS `NomePontoAcesso`, IFNULL(a.`Motivo`, '') AS `Motivo`,
           IFNULL(a.`Operador`, '') AS `NomeOperador`, CAST(IFNULL(a.`Manual`, 0) AS INT) AS `AcessoManual`, IFNULL(a.`InOut`, 0) AS `TipoAcesso`,
           IFNULL(a.`TipoAcesso`, 0) AS `ValidacaoAcesso`, a.`ID` AS `k`
      FROM `tblUtilizadorAcesso` a LEFT JOIN `tblAcessoLocal` l ON l.`ID` = a.`refLocal` LEFT JOIN `tblAcessoPonto` p ON p.`ID` = a.`refPontoAcesso`
     WHERE a.`deleted` <> 1 AND a.`refUtilizador` = p_UtilizadorID
    UNION ALL
    SELECT s.`Data`, IFNULL(sl.`Nome`, ''), '', IFNULL(s.`Motivo`, ''), '', 0, IFNULL(s.`InOut`, 0), IF(IFNULL(s.`Valid`, 0) = 1, 5, 0), s.`ID`
      FROM `tblAcessoSala` s LEFT JOIN `tblSala` sl ON sl.`ID` = s.`refSala`
     WHERE s.`deleted` <> 1 AND s.`refUtilizador` = p_UtilizadorID) g
   ORDER BY `Data` DESC, `k` DESC LIMIT 500;
END$$
-- tblTR2000PontoAcessoList.SelectRowbyPerfil: the TR2000 profile's live access-point links.
CREATE PROCEDURE `tblTR2000PontoAcesso_clist_SelectRowbyPerfil`(p_Perfil BIGINT)
BEGIN
  SELECT * FROM `r_tblTR2000PontoAcesso` WHERE `deleted` <> 1 AND `refTR2000Perfil` = p_Perfil ORDER BY `ID`;
END$$
-- PropertiesProvider.AcessoNumeroDeDiasComAcesso: on how many days of the month of data, up to that day, the user
-- entered somewhere.
CREATE PROCEDURE `propAcessoNumeroDeDiasComAcesso`(p_utID BIGINT, p_data DATETIME(3))
BEGIN
  DECLARE r INT;
  SELECT COUNT(DISTINCT DATE(`Data`)) INTO r FROM `tblUtilizadorAcesso`
   WHERE `deleted` <> 1 AND `refUtilizador` = p_utID AND `InOut` = 5 AND (`Manual` = 1 OR `TipoAcesso` = 5)
     AND YEAR(`Data`) = YEAR(p_data) AND MONTH(`Data`) = MONTH(p_data) AND DATE(`Data`) <= DATE(p_data);
  SELECT r;
END$$
-- PropertiesProvider.Acesso_ExisteAcompanhante: how many of the user's passages in that direction at the point from
-- datai to dataf were made with an escort (regAcessoAcompanhante).
CREATE PROCEDURE `propAcesso_ExisteAcompanhante`(p_utID BIGINT, p_datai DATETIME(3), p_dataf DATETIME(3), p_pontoid BIGINT, p_inOut INT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(DISTINCT a.`ID`) INTO r FROM `tblUtilizadorAcesso` a
    JOIN `regAcessoAcompanhante` c ON c.`refUtilizadorAcesso` = a.`ID` AND c.`deleted` <> 1
   WHERE a.`deleted` <> 1 AND a.`refUtilizador` = p_utID AND a.`refPontoAcesso` = p_pontoid AND a.`InOut` = p_inOut
     AND a.`Data` BETWEEN p_datai AND p_dataf;
  SELECT r;
END$$
-- PropertiesProvider.AcessosDentro / AcessosUtilizadoresDentroByTipo: how many people are inside now (their last
-- passage let through, at any local, is an entry) / how many users of that type are inside the local. p2Dentro
-- counts them at the local (0: at any local) for the user type (0: any).
CREATE PROCEDURE `p2Dentro`(p_tipo INT, p_local BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblUtilizadorAcesso` a JOIN `tblUtilizador` u ON u.`ID` = a.`refUtilizador` AND (p_tipo = 0 OR u.`Tipo` = p_tipo)
   WHERE a.`deleted` <> 1 AND (p_local = 0 OR a.`refLocal` = p_local) AND a.`InOut` = 5 AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
     AND NOT EXISTS (SELECT 1 FROM `tblUtilizadorAcesso` b WHERE b.`deleted` <> 1 AND b.`refUtilizador` = a.`refUtilizador`
        AND (p_local = 0 OR b.`refLocal` = p_local) AND b.`InOut` IN (5, 6) AND (b.`Manual` = 1 OR b.`TipoAcesso` = 5)
        AND (b.`Data` > a.`Data` OR (b.`Data` = a.`Data` AND b.`ID` > a.`ID`)));
  SELECT r;
END$$
CREATE PROCEDURE `propAcessosDentro`() CALL `p2Dentro`(0, 0)$$
CREATE PROCEDURE `propAcessosUtilizadoresDentroByTipo`(p_utilizadorTipo INT, p_acessoLocalID BIGINT) CALL `p2Dentro`(p_utilizadorTipo, p_acessoLocalID)$$
-- PropertiesProvider.ExisteAcessoMaster: 1 when the user is inside the master local of the point's local (its
-- parent, refParentLocalID), else 0.
CREATE PROCEDURE `propExisteAcessoMaster`(p_AcessoPontoID BIGINT, p_UtilizadorID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT IFNULL((SELECT a.`InOut` = 5 FROM `tblUtilizadorAcesso` a
     JOIN `tblAcessoLocal` l ON l.`refParentLocalID` = a.`refLocal` JOIN `tblAcessoPonto` p ON p.`refAcessoLocal` = l.`ID` AND p.`ID` = p_AcessoPontoID
    WHERE a.`deleted` <> 1 AND a.`refUtilizador` = p_UtilizadorID AND a.`InOut` IN (5, 6) AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
    ORDER BY a.`Data` DESC, a.`ID` DESC LIMIT 1), 0) INTO r;
  SELECT r;
END$$
-- PropertiesProvider.ExisteAcessosEnvio: how many passages let through are still to be copied to the passage
-- history (no live tblUtilizadorAcessoHistorico row of the user, point and moment).
CREATE PROCEDURE `propExisteAcessosEnvio`()
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblUtilizadorAcesso` a
   WHERE a.`deleted` <> 1 AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
     AND NOT EXISTS (SELECT 1 FROM `tblUtilizadorAcessoHistorico` h WHERE h.`deleted` <> 1 AND h.`refUtilizador` = a.`refUtilizador`
        AND h.`Data` = a.`Data` AND IFNULL(h.`refPontoAcesso`, 0) = IFNULL(a.`refPontoAcesso`, 0));
  SELECT r;
END$$
-- PropertiesProvider.GetLastUtilizadorAcessoID (read as long; NULL = none): the latest live passage.
CREATE PROCEDURE `propGetLastUtilizadorAcessoID`()
BEGIN
  DECLARE r BIGINT;
  SELECT MAX(`ID`) INTO r FROM `tblUtilizadorAcesso` WHERE `deleted` <> 1;
  SELECT r;
END$$
-- PropertiesProvider.AlterLasAccessPonto: the point's latest live passage is recorded as made at workstation PC;
-- the rows changed.
CREATE PROCEDURE `propAlterLasAccessPonto`(p_pid BIGINT, p_PC BIGINT)
BEGIN
  DECLARE r INT;
  UPDATE `tblUtilizadorAcesso` SET `PC` = p_PC, `UPD` = NOW(3)
   WHERE `deleted` <> 1 AND `refPontoAcesso` = p_pid ORDER BY `Data` DESC, `ID` DESC LIMIT 1;
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- PropertiesProvider.DeleteAcessoLocalUtilizador: marks deleted the user's live movement records at locals
-- (regAcessoLocalUtilizador); the rows changed.
CREATE PROCEDURE `propDeleteAcessoLocalUtilizador`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  UPDATE `regAcessoLocalUtilizador` SET `deleted` = 1, `UPD` = NOW(3) WHERE `deleted` <> 1 AND `refUtilizador` = p_ID;
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- PropertiesProvider.GetIPCardBloqueado15 / GetIPCardBloqueado60: the card's live failed portal logins in the last 15
-- minutes / the address's in the last 60 (p2Tentativas: of the card or address given, the other NULL).
CREATE PROCEDURE `p2Tentativas`(p_card LONGTEXT, p_ip LONGTEXT, p_minutos INT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `regAcessoPortalInvalido`
   WHERE `deleted` <> 1 AND (`CardNumber` = p_card OR `IP` = p_ip) AND `DataHora` >= NOW(3) - INTERVAL p_minutos MINUTE;
  SELECT r;
END$$
CREATE PROCEDURE `propGetIPCardBloqueado15`(p_CardNumber LONGTEXT) CALL `p2Tentativas`(p_CardNumber, NULL, 15)$$
CREATE PROCEDURE `propGetIPCardBloqueado60`(p_IP LONGTEXT) CALL `p2Tentativas`(NULL, p_IP, 60)$$
-- PropertiesProvider.GetIPDestinoRefeitorio (read as string; NULL = none): where the canteen's validations go: the
-- address of the first live Ethernet card linked to it, else of the first live workstation configured for it.
CREATE PROCEDURE `propGetIPDestinoRefeitorio`(p_refid BIGINT)
BEGIN
  DECLARE r LONGTEXT;
  SELECT e.`IP` INTO r FROM `tblAcessoTerminal` t JOIN `corRedeEthernet` e ON e.`ID` = t.`refRedeEthernet` AND e.`deleted` <> 1
   WHERE t.`deleted` <> 1 AND t.`refRefeitorio` = p_refid ORDER BY t.`ID` LIMIT 1;
  IF r IS NULL THEN
    SELECT p.`IP` INTO r FROM `corConfigRefeitorioPostoLocal` c JOIN `corPosto` p ON p.`ID` = c.`refPosto` AND p.`deleted` <> 1
     WHERE c.`deleted` <> 1 AND c.`refRefeitorio` = p_refid ORDER BY c.`ID` LIMIT 1;
  END IF;
  SELECT r;
END$$
-- PropertiesProvider.PrimeiroEnderecoPor<PontoAcesso|Refeitorio> (read as int; NULL = none): the lowest CAN bus
-- address (CardID) of the live CAN cards linked (tblAcessoTerminal) to the access point / canteen (p2PrimeiroEndereco:
-- the one given, the other NULL).
CREATE PROCEDURE `p2PrimeiroEndereco`(p_ponto BIGINT, p_refeitorio BIGINT)
BEGIN
  DECLARE r INT;
  SELECT MIN(c.`CardID`) INTO r FROM `tblAcessoTerminal` t JOIN `corRedeCanCard` c ON c.`ID` = t.`refRedeCanCard` AND c.`deleted` <> 1
   WHERE t.`deleted` <> 1 AND (t.`refAcessoPonto` = p_ponto OR t.`refRefeitorio` = p_refeitorio);
  SELECT r;
END$$
CREATE PROCEDURE `propPrimeiroEnderecoPorPontoAcesso`(p_pontoAcesso BIGINT) CALL `p2PrimeiroEndereco`(p_pontoAcesso, NULL)$$
CREATE PROCEDURE `propPrimeiroEnderecoPorRefeitorio`(p_refeitorio BIGINT) CALL `p2PrimeiroEndereco`(NULL, p_refeitorio)$$
-- PropertiesProvider.ActualizaInfo<CAN|Ethernet|MXreader>(tipo, ID): records a communication with the CAN card /
-- Ethernet card / MX reader ID in its regTerminaisCom row (the first one: inserted): now, online as tipo says (1 yes,
-- 0 no), one more contact. p2TerminalCom does it for the terminal column its callers name; the rows written.
CREATE PROCEDURE `p2TerminalCom`(p_coluna VARCHAR(64), p_tipo INT, p_ID BIGINT)
BEGIN
  DECLARE r INT;
  SET @aux_id = p_ID, @aux_on = (p_tipo <> 0), @aux_sql = CONCAT('UPDATE `regTerminaisCom` SET `LastCom` = NOW(3), `Online` = ?, ',
      '`Contador` = IFNULL(`Contador`, 0) + 1, `UPD` = NOW(3) WHERE `deleted` <> 1 AND `', p_coluna, '` = ?');
  PREPARE s FROM @aux_sql; EXECUTE s USING @aux_on, @aux_id; SET r = ROW_COUNT(); DEALLOCATE PREPARE s;
  IF r = 0 THEN
    SET @aux_sql = CONCAT('INSERT INTO `regTerminaisCom` (`Contador`, `deleted`, `LastCom`, `Online`, `PC`, `', p_coluna,
        '`, `USR`, `UPD`) VALUES (1, 0, NOW(3), ?, 0, ?, 0, NOW(3))');
    PREPARE s FROM @aux_sql; EXECUTE s USING @aux_on, @aux_id; SET r = ROW_COUNT(); DEALLOCATE PREPARE s;
  END IF;
  SELECT r;
END$$
CREATE PROCEDURE `propActualizaInfoCAN`(p_tipo INT, p_ID BIGINT) CALL `p2TerminalCom`('refCAN', p_tipo, p_ID)$$
CREATE PROCEDURE `propActualizaInfoEthernet`(p_tipo INT, p_ID BIGINT) CALL `p2TerminalCom`('refEthernet', p_tipo, p_ID)$$
CREATE PROCEDURE `propActualizaInfoMXreader`(p_tipo INT, p_ID BIGINT) CALL `p2TerminalCom`('refMXreader', p_tipo, p_ID)$$
-- PropertiesProvider.GetNumeroSchedule (read as int; NULL = none free): the first schedule number from start, among
-- count numbers, that no live schedule of the biometric terminal uses.
CREATE PROCEDURE `propGetNumeroSchedule`(p_TerminalID BIGINT, p_start INT, p_count INT)
BEGIN
  DECLARE r INT;
  WITH RECURSIVE n (k) AS (SELECT p_start UNION ALL SELECT k + 1 FROM n WHERE k + 1 < p_start + p_count)
  SELECT MIN(k) INTO r FROM n
   WHERE p_count > 0 AND NOT EXISTS (SELECT 1 FROM `BioSchedule` s WHERE s.`deleted` <> 1 AND s.`refBioTerminal` = p_TerminalID AND s.`numero` = n.k);
  SELECT r;
END$$
-- PropertiesProvider.ClearScheduleByID: empties the biometric schedule, marking its live times and user links
-- deleted; the rows changed.
CREATE PROCEDURE `propClearScheduleByID`(p_ScheduleID BIGINT)
BEGIN
  DECLARE r INT;
  UPDATE `BioScheduleTime` SET `deleted` = 1, `UPD` = NOW(3) WHERE `deleted` <> 1 AND `refSchedule` = p_ScheduleID;
  SET r = ROW_COUNT();
  UPDATE `BioScheduleUser` SET `deleted` = 1, `UPD` = NOW(3) WHERE `deleted` <> 1 AND `refSchedule` = p_ScheduleID;
  SET r = r + ROW_COUNT();
  SELECT r;
END$$
-- PropertiesProvider.ScheduleUserUpdate: drops from the biometric terminal's schedules the user links whose period
-- has ended (DataFim past), marking them deleted; the rows changed.
CREATE PROCEDURE `propScheduleUserUpdate`(p_terminalid BIGINT)
BEGIN
  DECLARE r INT;
  UPDATE `BioScheduleUser` SET `deleted` = 1, `UPD` = NOW(3)
   WHERE `deleted` <> 1 AND `refBioTerminal` = p_terminalid AND `DataFim` IS NOT NULL AND `DataFim` < NOW(3);
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- PropertiesProvider.GetNumHorasTrabalhoDia (read as double; NULL = none): the user's working hours a day, from
-- their own live working timetable (tblHorarioUtilizadoresGrupo), else the first of their live groups'.
CREATE PROCEDURE `propGetNumHorasTrabalhoDia`(p_userid BIGINT)
BEGIN
  DECLARE r DOUBLE;
  SELECT `NumHoraTrabalhoDia` INTO r FROM `tblHorarioUtilizadoresGrupo` h
   WHERE h.`deleted` <> 1 AND (h.`refUtilizador` = p_userid OR h.`refUtilizadorGrupo` IN
      (SELECT g.`refUtilizadorGrupo` FROM `tblUtilizadorGrupos` g WHERE g.`refUtilizador` = p_userid AND g.`deleted` <> 1))
   ORDER BY IFNULL(h.`refUtilizador`, 0) = p_userid DESC, h.`ID` LIMIT 1;
  SELECT r;
END$$
-- PropertiesProvider.Horario_DeleteByExternalids: marks deleted the live timetable lines whose external ID is in
-- the comma-separated list; the rows changed.
CREATE PROCEDURE `propHorario_DeleteByExternalids`(p_externalid LONGTEXT)
BEGIN
  DECLARE r INT;
  UPDATE `tblHorario` SET `deleted` = 1, `UPD` = NOW(3)
   WHERE `deleted` <> 1 AND TRIM(IFNULL(`ExternalID`, '')) <> '' AND FIND_IN_SET(`ExternalID`, REPLACE(p_externalid, ' ', '')) > 0;
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- PropertiesProvider.Sala_PodeDesligar (read as bool): whether the room may be switched off: no live timetable line
-- of the school year in it (tblHorarioSala) runs today (DiaDaSemana, Sunday 0) from tolerancia minutes before its
-- start to tolerancia minutes after its end.
CREATE PROCEDURE `propSala_PodeDesligar`(p_Sala BIGINT, p_tolerancia INT, p_anolectivo BIGINT)
BEGIN
  DECLARE r TINYINT(1);
  SET r = NOT EXISTS (SELECT 1 FROM `tblHorarioSala` hs JOIN `tblHorario` h ON h.`ID` = hs.`refHorario` AND h.`deleted` <> 1
     WHERE hs.`deleted` <> 1 AND hs.`refSala` = p_Sala AND IFNULL(h.`refAnoLectivo`, 0) = p_anolectivo
       AND h.`DiaDaSemana` = DAYOFWEEK(NOW()) - 1
       AND CURTIME() BETWEEN SUBTIME(TIME(h.`Inicio`), SEC_TO_TIME(p_tolerancia * 60)) AND ADDTIME(TIME(h.`Fim`), SEC_TO_TIME(p_tolerancia * 60)));
  SELECT r;
END$$
-- GestaoEspacoPagamentoList (space booking charges, as 45_acessos_espacos.sql: a slot starts at its day with HoraI's time,
-- Estado Cancelado = 2; a charge is paid once refDocumentolinha is set; a monthly series has IsMensalidade): the live
-- charges of live slots starting before data: SelectRowByGestaoHorarioAntesUser the user's; ...AntesUserMeses (name
-- shortened) the user's of monthly series; ...PorPagar every user's unpaid ones of slots not cancelled;
-- ...PorpagarMeses (name shortened) those of monthly series. p2EspacoPagamentos: of the user (0: every user), unpaid
-- only or not, of monthly series only or not.
CREATE PROCEDURE `p2EspacoPagamentos`(p_data DATETIME(3), p_user BIGINT, p_porpagar TINYINT(1), p_mensal TINYINT(1))
BEGIN
  SELECT p.* FROM `r_tblGestaoEspacoPagamento` p JOIN `tblGestaoEspacoHorario` h ON h.`ID` = p.`refGestaoEspacoHorario` AND h.`deleted` <> 1
   WHERE p.`deleted` <> 1 AND (p_user = 0 OR p.`refutilizador` = p_user) AND TIMESTAMP(DATE(h.`Data`), TIME(h.`HoraI`)) < p_data
     AND (p_porpagar = 0 OR (IFNULL(p.`refDocumentolinha`, 0) = 0 AND IFNULL(h.`Estado`, 0) <> 2))
     AND (p_mensal = 0 OR EXISTS (SELECT 1 FROM `tblGestaoEspacoHorarioBase` b WHERE b.`ID` = h.`refHorarioBase` AND b.`IsMensalidade` = 1))
   ORDER BY p.`refutilizador`, h.`Data`, TIME(h.`HoraI`), p.`ID`;
END$$
CREATE PROCEDURE `tblGestaoEspacoPagamento_clist_SelectRowByGestaoHorarioAntesUser`(p_data DATETIME(3), p_utilidor BIGINT)
  CALL `p2EspacoPagamentos`(p_data, p_utilidor, 0, 0)$$
CREATE PROCEDURE `tblGestaoEspacoPagamento_clist_SelectRowByGestaoHorario_046ac4cc`(p_data DATETIME(3), p_utilidor BIGINT)
  CALL `p2EspacoPagamentos`(p_data, p_utilidor, 0, 1)$$
CREATE PROCEDURE `tblGestaoEspacoPagamento_clist_SelectRowByGestaoHorarioPorPagar`(p_data DATETIME(3))
  CALL `p2EspacoPagamentos`(p_data, 0, 1, 0)$$
CREATE PROCEDURE `tblGestaoEspacoPagamento_clist_SelectRowByGestaoHorario_6b307527`(p_data DATETIME(3))
  CALL `p2EspacoPagamentos`(p_data, 0, 1, 1)$$
-- SelectRowByGestaoHorarioUser: the user's live charges, by slot.
CREATE PROCEDURE `tblGestaoEspacoPagamento_clist_SelectRowByGestaoHorarioUser`(p_utilidor BIGINT)
BEGIN
  SELECT p.* FROM `r_tblGestaoEspacoPagamento` p LEFT JOIN `tblGestaoEspacoHorario` h ON h.`ID` = p.`refGestaoEspacoHorario`
   WHERE p.`deleted` <> 1 AND p.`refutilizador` = p_utilidor ORDER BY h.`Data`, TIME(h.`HoraI`), p.`ID`;
END$$
-- SelectRowByGestaoHorarioUserLast: the user's live charges of their latest live slot.
CREATE PROCEDURE `tblGestaoEspacoPagamento_clist_SelectRowByGestaoHorarioUserLast`(p_utilidor BIGINT)
BEGIN
  SELECT p.* FROM `r_tblGestaoEspacoPagamento` p
   WHERE p.`deleted` <> 1 AND p.`refutilizador` = p_utilidor AND p.`refGestaoEspacoHorario` =
     (SELECT h.`ID` FROM `tblGestaoEspacoPagamento` x JOIN `tblGestaoEspacoHorario` h ON h.`ID` = x.`refGestaoEspacoHorario` AND h.`deleted` <> 1
       WHERE x.`deleted` <> 1 AND x.`refutilizador` = p_utilidor ORDER BY h.`Data` DESC, TIME(h.`HoraI`) DESC, h.`ID` DESC LIMIT 1)
   ORDER BY p.`ID`;
END$$
-- GestaoEspacoRegistoList.SelectRowByLocalLast100: the last 100 live registrations at live slots of the local, the
-- newest slot first.
CREATE PROCEDURE `tblGestaoEspacoRegisto_clist_SelectRowByLocalLast100`(p_acessoID BIGINT)
BEGIN
  SELECT r.* FROM `r_tblGestaoEspacoRegisto` r JOIN `tblGestaoEspacoHorario` h ON h.`ID` = r.`refGestaoEspacoHorario` AND h.`deleted` <> 1
   WHERE r.`deleted` <> 1 AND h.`refAcessoLocal` = p_acessoID
   ORDER BY h.`Data` DESC, TIME(h.`HoraI`) DESC, r.`ID` DESC LIMIT 100;
END$$
DELIMITER ;
