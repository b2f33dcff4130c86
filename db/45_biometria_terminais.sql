-- Biometric terminals: list and scalar procedures, from their names, arguments and callers.
-- Conventions the code shows: a "RowAll"/"All" list keeps deleted rows (the sync code walks deleted
-- profiles and permissions too, CreateUpdates.IsInTerminal), a plain one only live rows; a change
-- window "UpdateDatas"/"Update"(data, datalimite) is UPD after data up to datalimite, deleted rows
-- included (a removal must reach the terminal as well); BioTerminalTransfer.Transferido 0 = not yet
-- done (BioTransferStatus.NaoTransferido); BioUtilizadorTerminalInfo.Enviado 1 = sent, 0 = to send,
-- 7 = removal under way (BTerminalTransfer.RegistarUtilizadorInfo*).
DELIMITER $$
-- CreateUpdates.GetForcedDataActualizacoes (BActualizarList.SelectbyTerminal): the terminal's sync markers.
CREATE PROCEDURE `BioActualizar_clist_SelectRowByTerminal`(p_terminalID BIGINT)
BEGIN
  SELECT * FROM `r_BioActualizar` WHERE `refTerminalID` = p_terminalID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- CreateUpdates.CheckFeriadoTerminal (BFeriadoList.SelectByDate): holidays changed in the window.
CREATE PROCEDURE `BioFeriado_clist_SelectRowByUpdateDatas`(p_data DATETIME(3), p_datalimite DATETIME(3))
BEGIN
  SELECT * FROM `r_BioFeriado` WHERE `UPD` > p_data AND `UPD` <= p_datalimite ORDER BY `ID`;
END$$
-- CreateUpdates.CheckFeriadoTerminal (BPerfilFeriadoList.SelectByDate): holiday profiles changed in the window.
CREATE PROCEDURE `BioPerfilFeriado_clist_SelectRowByUpdateDatas`(p_data DATETIME(3), p_datalimite DATETIME(3))
BEGIN
  SELECT * FROM `r_BioPerfilFeriado` WHERE `UPD` > p_data AND `UPD` <= p_datalimite ORDER BY `ID`;
END$$
-- CreateUpdates.UpdatePerfilAcessGroups: every profile of the access group, deleted ones too.
CREATE PROCEDURE `BioPerfilAcesso_clist_SelectRowAllByGrupoID`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_BioPerfilAcesso` WHERE `refGrupoAcesso` = p_ID ORDER BY `ID`;
END$$
-- BioPerfilAcessoList.SelectRowByGrupoID: the access group's live profiles.
CREATE PROCEDURE `BioPerfilAcesso_clist_SelectRowByGrupoID`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_BioPerfilAcesso` WHERE `refGrupoAcesso` = p_ID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- CreateUpdates.UpdateCodificacaoHoraria: every time profile (deleted too) that uses the time coding on some day.
CREATE PROCEDURE `BioPerfilHorario_clist_SelectRowAllByCodificacaoHoraria`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_BioPerfilHorario`
   WHERE p_ID IN (`refCodDomingo`, `refCodSegunda`, `refCodTerca`, `refCodQuarta`, `refCodQuinta`, `refCodSexta`, `refCodSabado`)
   ORDER BY `ID`;
END$$
-- BioPerfilHorarioList.SelectRowByCodificacaoHoraria: the live time profiles that use the time coding.
CREATE PROCEDURE `BioPerfilHorario_clist_SelectRowByCodificacaoHoraria`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_BioPerfilHorario`
   WHERE `deleted` <> 1 AND p_ID IN (`refCodDomingo`, `refCodSegunda`, `refCodTerca`, `refCodQuarta`, `refCodQuinta`, `refCodSexta`, `refCodSabado`)
   ORDER BY `ID`;
END$$
-- BioHorarioList.SelectRowByCodificacaoID: the time coding's live periods, by start.
CREATE PROCEDURE `BioHorario_clist_SelectRowByCodificacaoID`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_BioHorario` WHERE `refCodificacaoHoraria` = p_ID AND `deleted` <> 1 ORDER BY `HoraInicio`, `ID`;
END$$
-- BioGrupoAcessoTerminalList.SelectAllRowByTerminalGrupoID: every access-group link of the terminal
-- (deleted too), by the group's number on the terminal.
CREATE PROCEDURE `BioGrupoAcessoTerminal_clist_SelectAllRowByTerminalGrupoID`(p_Terminal BIGINT)
BEGIN
  SELECT * FROM `r_BioGrupoAcessoTerminal` WHERE `refTerminalID` = p_Terminal ORDER BY `TerminalGrupoID`, `ID`;
END$$
-- BioGrupoAcessoTerminalList.SelectRowByTerminalGrupoID: the terminal's live link to the access group.
CREATE PROCEDURE `BioGrupoAcessoTerminal_clist_SelectRowByTerminalGrupoID`(p_Terminal BIGINT, p_GrupoID BIGINT)
BEGIN
  SELECT * FROM `r_BioGrupoAcessoTerminal`
   WHERE `refTerminalID` = p_Terminal AND `refGrupoAcessoID` = p_GrupoID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- BioLogAcessoList.SelectAllLast2000: the last 2000 events read from any terminal, whatever their state.
CREATE PROCEDURE `BioLogAcesso_clist_SelectAllLast2000`()
BEGIN
  SELECT * FROM `r_BioLogAcesso` ORDER BY `ID` DESC LIMIT 2000;
END$$
-- BioLogAcessoList.SelectAllRowByTerminalLast2000: the terminal's last 2000 events, whatever their state.
CREATE PROCEDURE `BioLogAcesso_clist_SelectAllRowByTerminalLast2000`(p_id BIGINT)
BEGIN
  SELECT * FROM `r_BioLogAcesso` WHERE `refTerminal` = p_id ORDER BY `ID` DESC LIMIT 2000;
END$$
-- BioLogAcessoList.SelectRowByTerminalLast2000: the terminal's last 2000 live events.
CREATE PROCEDURE `BioLogAcesso_clist_SelectRowByTerminalLast2000`(p_id BIGINT)
BEGIN
  SELECT * FROM `r_BioLogAcesso` WHERE `refTerminal` = p_id AND `deleted` <> 1 ORDER BY `ID` DESC LIMIT 2000;
END$$
-- BioLogAcessoList.SelectRowByLastID: the live events stored after the one given.
CREATE PROCEDURE `BioLogAcesso_clist_SelectRowByLastID`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_BioLogAcesso` WHERE `ID` > p_ID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- BioBase.VerifyLogV1/V2 (BLogAcessoList.SelectByTerminalDatas): the terminal's live events from datai to dataf.
CREATE PROCEDURE `BioLogAcesso_clist_SelectRowByTerminalDatas`(p_terminalid BIGINT, p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT * FROM `r_BioLogAcesso`
   WHERE `refTerminal` = p_terminalid AND `Data` >= p_datai AND `Data` <= p_dataf AND `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- BioBase.LoadLogAcesso (BLogAcessoList.SelectAllLast3Hours): the terminal's live events of the last
-- three hours, the cache that keeps CheckLogAcesso from storing an event twice.
CREATE PROCEDURE `BioLogAcesso_clist_SelectRowByTerminalLast3Hours`(p_id BIGINT)
BEGIN
  SELECT * FROM `r_BioLogAcesso`
   WHERE `refTerminal` = p_id AND `Data` >= NOW(3) - INTERVAL 3 HOUR AND `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- BioLogAcessoList.SelectRowByTerminalUserData: the user's live events on the terminal on that day.
CREATE PROCEDURE `BioLogAcesso_clist_SelectRowByTerminalUserData`(p_terminalid BIGINT, p_utilizadorid BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_BioLogAcesso`
   WHERE `refTerminal` = p_terminalid AND `refUtilizadorID` = p_utilizadorid AND DATE(`Data`) = DATE(p_data) AND `deleted` <> 1
   ORDER BY `Data`, `ID`;
END$$
-- BioLogTerminalList.SelectRowByTerminalState: the terminal's state now, its last live state row.
CREATE PROCEDURE `BioLogTerminal_clist_SelectRowByTerminalState`(p_TerminalID BIGINT)
BEGIN
  SELECT * FROM `r_BioLogTerminal` WHERE `refTerminal` = p_TerminalID AND `deleted` <> 1 ORDER BY `UPD` DESC, `ID` DESC LIMIT 1;
END$$
-- BioMensagemTerminalList.SelectByDataActual: the live message-terminal links whose message is shown
-- today (from DataInicio to DataFim).
CREATE PROCEDURE `BioMensagemTerminal_clist_SelectByDataActual`()
BEGIN
  SELECT mt.* FROM `r_BioMensagemTerminal` mt
    JOIN `BioMensagem` m ON m.`ID` = mt.`refMensagem` AND m.`deleted` <> 1
   WHERE mt.`deleted` <> 1 AND DATE(m.`DataInicio`) <= CURDATE() AND DATE(m.`DataFim`) >= CURDATE()
   ORDER BY mt.`ID`;
END$$
-- BioMensagemTerminalList.SelectByMensagemTerminal: the live link of the message to the terminal.
CREATE PROCEDURE `BioMensagemTerminal_clist_SelectByMensagemTerminal`(p_MensagemID BIGINT, p_TerminalID BIGINT)
BEGIN
  SELECT * FROM `r_BioMensagemTerminal`
   WHERE `refMensagem` = p_MensagemID AND `refTerminal` = p_TerminalID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- BioMensagemTerminalList.UpdateTerminalByStatus: sets the status of the terminal's live message links
-- and returns them.
CREATE PROCEDURE `BioMensagemTerminal_clist_UpdateTerminalByStatus`(p_Terminal BIGINT, p_Status INT)
BEGIN
  UPDATE `BioMensagemTerminal` SET `Status` = p_Status, `UPD` = NOW(3) WHERE `refTerminal` = p_Terminal AND `deleted` <> 1;
  SELECT * FROM `r_BioMensagemTerminal` WHERE `refTerminal` = p_Terminal AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- BRegistoWS.Utilizadores: the web registration's live user rows.
CREATE PROCEDURE `BioRegistoWSUtilizadores_clist_SelectRowByRegisto`(p_registoid BIGINT)
BEGIN
  SELECT * FROM `r_BioRegistoWSUtilizadores` WHERE `refBioRegisto` = p_registoid AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- BioScheduleTimeList.SelectRowByTerminal: the live time windows of the terminal's schedules.
CREATE PROCEDURE `BioScheduleTime_clist_SelectRowByTerminal`(p_refBioTerminal BIGINT)
BEGIN
  SELECT * FROM `r_BioScheduleTime` WHERE `refBioTerminal` = p_refBioTerminal AND `deleted` <> 1 ORDER BY `refSchedule`, `ID`;
END$$
-- CreateUpdates.RefreshScheduleUserTerminal: the user's links on the terminal (deleted ones too, to revive)
-- to the terminal's schedule of the time profile.
-- (BioScheduleUser_clist_SelectByUtilizadorTerminalHorarioIncludingDeleteds, shortened as the data layer does)
CREATE PROCEDURE `BioScheduleUser_clist_SelectByUtilizadorTerminalHorario_62ae281e`(p_refUtilizador BIGINT, p_refTerminal BIGINT, p_refPerfilHorario BIGINT)
BEGIN
  SELECT u.* FROM `r_BioScheduleUser` u
    JOIN `BioSchedule` s ON s.`ID` = u.`refSchedule` AND s.`refPerfilHorario` = p_refPerfilHorario
   WHERE u.`refUtilizador` = p_refUtilizador AND u.`refBioTerminal` = p_refTerminal
   ORDER BY u.`deleted`, u.`ID`;
END$$
-- BScheduleUserList.RefreshTerminal: the terminal's live user links.
CREATE PROCEDURE `BioScheduleUser_clist_SelectRowByTerminal`(p_TerminalID BIGINT)
BEGIN
  SELECT * FROM `r_BioScheduleUser` WHERE `refBioTerminal` = p_TerminalID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- CreateUpdates.CheckUsersTerminal: the terminal's user links changed in the window (removed ones too).
CREATE PROCEDURE `BioScheduleUser_clist_SelectRowByTerminalUpdate`(p_terminalid BIGINT, p_data DATETIME(3), p_datalimite DATETIME(3))
BEGIN
  SELECT * FROM `r_BioScheduleUser`
   WHERE `refBioTerminal` = p_terminalid AND `UPD` > p_data AND `UPD` <= p_datalimite ORDER BY `ID`;
END$$
-- CreateUpdates.RefreshScheduleUserTerminal (BScheduleUserList.SelectByUserTerminal): the user's live links on the terminal.
CREATE PROCEDURE `BioScheduleUser_clist_SelectRowByUserTerminal`(p_utilizadorid BIGINT, p_terminalid BIGINT)
BEGIN
  SELECT * FROM `r_BioScheduleUser`
   WHERE `refUtilizador` = p_utilizadorid AND `refBioTerminal` = p_terminalid AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- CreateUpdates.CheckScheduleTerminal: the terminal's schedules changed in the window (removed ones too).
CREATE PROCEDURE `BioSchedule_clist_SelectRowByDateTerminal`(p_data DATETIME(3), p_TerminalID BIGINT, p_datalimite DATETIME(3))
BEGIN
  SELECT * FROM `r_BioSchedule`
   WHERE `refBioTerminal` = p_TerminalID AND `UPD` > p_data AND `UPD` <= p_datalimite ORDER BY `numero`, `ID`;
END$$
-- CreateUpdates.RefreshScheduleTerminal / RefreshScheduleUserTerminal (BScheduleList.GetByPerfilHorario):
-- the terminal's schedule of the time profile, a live one before a deleted one (which the caller clears).
CREATE PROCEDURE `BioSchedule_clist_SelectRowByTerminalPerfilHorario`(p_terminalid BIGINT, p_perfilid BIGINT)
BEGIN
  SELECT * FROM `r_BioSchedule`
   WHERE `refBioTerminal` = p_terminalid AND `refPerfilHorario` = p_perfilid ORDER BY (`deleted` = 1), `ID` DESC;
END$$
-- BioBase.SetAccessSchedule / SetAccessGroup, BSchedule numbering (BScheduleList.GetByTerminalTipo):
-- the terminal's live schedules of the type, by number.
CREATE PROCEDURE `BioSchedule_clist_SelectRowByTerminalTipo`(p_terminalid BIGINT, p_tipo INT)
BEGIN
  SELECT * FROM `r_BioSchedule` WHERE `refBioTerminal` = p_terminalid AND `Tipo` = p_tipo AND `deleted` <> 1 ORDER BY `numero`, `ID`;
END$$
-- BioScheduleList.SelectRowByUtilizadorTerminal: the terminal's live schedules the user is linked to.
CREATE PROCEDURE `BioSchedule_clist_SelectRowByUtilizadorTerminal`(p_utilizadorid BIGINT, p_terminalid BIGINT)
BEGIN
  SELECT s.* FROM `r_BioSchedule` s
   WHERE s.`refBioTerminal` = p_terminalid AND s.`deleted` <> 1
     AND EXISTS (SELECT 1 FROM `BioScheduleUser` u WHERE u.`refSchedule` = s.`ID` AND u.`refUtilizador` = p_utilizadorid AND u.`deleted` <> 1)
   ORDER BY s.`numero`, s.`ID`;
END$$
-- BioBase.CheckLogAcesso (BTerminalFingerList.GetByUserTerminal): the user's live fingerprint records of the terminal.
CREATE PROCEDURE `BioTerminalFinger_clist_SelectByUtilizadorTerminal`(p_utilizadorID BIGINT, p_terminalID BIGINT)
BEGIN
  SELECT * FROM `r_BioTerminalFinger`
   WHERE `refUtilizador` = p_utilizadorID AND `refTerminal` = p_terminalID AND `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- BTerminalInfoList.GetbyUtilizador: every live terminal (df, ID, mascara, Nome) with the window and mask
-- of the user's last user transfer to it (1800-01-01 and 0 when none).
CREATE PROCEDURE `BioTerminalInfo_clist_SelectRowByUser`(p_utilizadorID BIGINT)
BEGIN
  SELECT IFNULL(x.`df`, '1800-01-01') AS `df`, t.`ID`, IFNULL(x.`mascara`, 0) AS `mascara`, t.`Nome`
    FROM `BioTerminal` t
    LEFT JOIN `BioTerminalTransfer` x ON x.`ID` = (SELECT MAX(y.`ID`) FROM `BioTerminalTransfer` y
         WHERE y.`refTerminal` = t.`ID` AND y.`refutilizador` = p_utilizadorID AND y.`deleted` <> 1)
   WHERE t.`deleted` <> 1 ORDER BY t.`Nome`, t.`ID`;
END$$
-- BTerminalInfoList.GetbyUtilizadorFiltered: the same, only the terminals the user was sent to.
CREATE PROCEDURE `BioTerminalInfo_clist_SelectRowByUserFiltered`(p_utilizadorID BIGINT)
BEGIN
  SELECT x.`df`, t.`ID`, x.`mascara`, t.`Nome`
    FROM `BioTerminal` t
    JOIN `BioTerminalTransfer` x ON x.`ID` = (SELECT MAX(y.`ID`) FROM `BioTerminalTransfer` y
         WHERE y.`refTerminal` = t.`ID` AND y.`refutilizador` = p_utilizadorID AND y.`deleted` <> 1)
   WHERE t.`deleted` <> 1 ORDER BY t.`Nome`, t.`ID`;
END$$
-- BTerminalInfoList.GetbyTerminal: the users sent to the terminal, with the window and mask of the last
-- transfer of each (ID is the terminal's, Nome the user's).
CREATE PROCEDURE `BioTerminalInfo_clist_SelectRowByTerminal`(p_terminalID BIGINT)
BEGIN
  SELECT x.`df`, x.`refTerminal` AS `ID`, x.`mascara`, u.`Nome`
    FROM `BioTerminalTransfer` x
    JOIN `tblUtilizador` u ON u.`ID` = x.`refutilizador`
   WHERE x.`ID` IN (SELECT MAX(y.`ID`) FROM `BioTerminalTransfer` y
          WHERE y.`refTerminal` = p_terminalID AND y.`refutilizador` > 0 AND y.`deleted` <> 1 GROUP BY y.`refutilizador`)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- BTerminalTransfer.DeleteRowsByDate (Purge): removes the job row for good; the rows removed.
CREATE PROCEDURE `BioTerminalTransfer_Purge`(p_ID BIGINT)
BEGIN
  DELETE FROM `BioTerminalTransfer` WHERE `ID` = p_ID;
  SELECT ROW_COUNT();
END$$
-- BTerminalTransferList.GetByTerminalLast2000: the terminal's last n jobs, whatever their state.
CREATE PROCEDURE `BioTerminalTransfer_clist_SelectAllRowByTerminal`(p_terminalID BIGINT, p_n INT)
BEGIN
  SELECT * FROM `r_BioTerminalTransfer` WHERE `refTerminal` = p_terminalID ORDER BY `ID` DESC LIMIT p_n;
END$$
-- BTerminalTransfer.AddReset / AddPorta / AddComunications: the terminal's live jobs of the type not yet done.
CREATE PROCEDURE `BioTerminalTransfer_clist_SelectRowByNotTerminalTipo`(p_terminalID BIGINT, p_tipo INT)
BEGIN
  SELECT * FROM `r_BioTerminalTransfer`
   WHERE `refTerminal` = p_terminalID AND `Tipo` = p_tipo AND IFNULL(`Transferido`, 0) = 0 AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- BTerminalTransfer.DeleteRowsByDate (archive): the terminal's jobs dated up to the date.
CREATE PROCEDURE `BioTerminalTransfer_clist_SelectRowByTerminalData`(p_terminalID BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_BioTerminalTransfer` WHERE `refTerminal` = p_terminalID AND `data` <= p_data ORDER BY `ID`;
END$$
-- BTerminalTransferList.GetUtilizadoresByTerminal: the live user jobs of the terminals that guard the
-- point (the terminal itself and the others at that point of the local).
CREATE PROCEDURE `BioTerminalTransfer_clist_SelectUtilizadorByTerminal`(p_localID BIGINT, p_pontoID BIGINT, p_terminalID BIGINT)
BEGIN
  SELECT x.* FROM `r_BioTerminalTransfer` x
   WHERE x.`refutilizador` > 0 AND x.`deleted` <> 1
     AND (x.`refTerminal` = p_terminalID OR EXISTS (SELECT 1 FROM `BioTerminal` t
           JOIN `tblAcessoPonto` p ON p.`ID` = t.`refAcessoPonto` AND p.`ID` = p_pontoID AND p.`refAcessoLocal` = p_localID
          WHERE t.`ID` = x.`refTerminal` AND t.`deleted` <> 1))
   ORDER BY x.`ID`;
END$$
-- CreateUpdates.IsInTerminal / UpdatePerfilAcessGroups / BPerfilAcessoList.CheckTerminal: every
-- permission (deleted too) through the access profile.
CREATE PROCEDURE `BioUtilizadorAcessoTerminal_clist_SelectRowAllByPerfilID`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_BioUtilizadorAcessoTerminal` WHERE `refPerfilAcessoID` = p_ID ORDER BY `ID`;
END$$
-- CreateUpdates.UpdateUsers: every terminal permission of the user, deleted ones too.
CREATE PROCEDURE `BioUtilizadorAcessoTerminal_clist_SelectRowAllByUtilizadorID`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_BioUtilizadorAcessoTerminal` WHERE `refUtilizadorID` = p_ID ORDER BY `ID`;
END$$
-- BioUtilizadorAcessoTerminalList.SelectRowByPerfilID: the live permissions through the access profile.
CREATE PROCEDURE `BioUtilizadorAcessoTerminal_clist_SelectRowByPerfilID`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_BioUtilizadorAcessoTerminal` WHERE `refPerfilAcessoID` = p_ID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- BTerminal.IsAdmin, BUtilizadorAcessoTerminalList.GetPerfilByUtilizadorTerminal: the user's live permissions on the terminal.
CREATE PROCEDURE `BioUtilizadorAcessoTerminal_clist_SelectRowByUtilizadorTerminal`(p_ID BIGINT, p_Terminal BIGINT)
BEGIN
  SELECT * FROM `r_BioUtilizadorAcessoTerminal`
   WHERE `refUtilizadorID` = p_ID AND `refTerminalID` = p_Terminal AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- BUtilizadorTerminalInfoList.SelectByTerminalGrupoAcessoValido: the terminal's live user records whose
-- access group is valid.
-- (BioUtilizadorTerminalInfo_clist_SelectByTerminalGrupoAcessoValido, shortened as the data layer does)
CREATE PROCEDURE `BioUtilizadorTerminalInfo_clist_SelectByTerminalGrupoAc_353a1728`(p_refTerminal BIGINT)
BEGIN
  SELECT * FROM `r_BioUtilizadorTerminalInfo`
   WHERE `refTerminal` = p_refTerminal AND `GrupoAcessoValido` = 1 AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- BUtilizadorTerminalInfoList.SelectByTerminalGrupoAcessoValidoNaoTransferido: the same, those still to
-- send or to remove (Enviado 0 or 7).
-- (BioUtilizadorTerminalInfo_clist_SelectByTerminalGrupoAcessoValidoNaoTransferido, shortened as the data layer does)
CREATE PROCEDURE `BioUtilizadorTerminalInfo_clist_SelectByTerminalGrupoAc_7407f233`(p_refTerminal BIGINT)
BEGIN
  SELECT * FROM `r_BioUtilizadorTerminalInfo`
   WHERE `refTerminal` = p_refTerminal AND `GrupoAcessoValido` = 1 AND IFNULL(`Enviado`, 0) IN (0, 7) AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- BioBase.RegistarInfoEnviado / NotEnviado, BTerminalTransfer.RegistarUtilizadorInfo*: the user's record on
-- the terminal (one a user and terminal: the callers update it in place).
CREATE PROCEDURE `BioUtilizadorTerminalInfo_clist_SelectByUtilizadorTerminal`(p_refUtilizador BIGINT, p_refTerminal BIGINT)
BEGIN
  SELECT * FROM `r_BioUtilizadorTerminalInfo`
   WHERE `refUtilizador` = p_refUtilizador AND `refTerminal` = p_refTerminal AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- BioAcessosOffline.SelectPorProcessar: the users with a terminal job not yet done.
CREATE PROCEDURE `BioAcessosOffline_clist_SelectPorProcessar`()
BEGIN
  SELECT DISTINCT `refutilizador` AS `UtilizadorID` FROM `BioTerminalTransfer`
   WHERE `refutilizador` > 0 AND IFNULL(`Transferido`, 0) = 0 AND `deleted` <> 1 ORDER BY `refutilizador`;
END$$
-- BioAcessosOffline.SelectRowByTerminalPerfilhorario: the users allowed on the terminal through an
-- access profile of the time profile.
CREATE PROCEDURE `BioAcessosOffline_clist_SelectRowByTerminalPerfilhorario`(p_terminalid BIGINT, p_perfilhorario BIGINT)
BEGIN
  SELECT DISTINCT a.`refUtilizadorID` AS `UtilizadorID` FROM `BioUtilizadorAcessoTerminal` a
    JOIN `BioPerfilAcesso` p ON p.`ID` = a.`refPerfilAcessoID` AND p.`refPerfilHorario` = p_perfilhorario AND p.`deleted` <> 1
   WHERE a.`refTerminalID` = p_terminalid AND a.`deleted` <> 1 ORDER BY a.`refUtilizadorID`;
END$$
-- BioBase.SetAccessSchedule / CreateUpdates.RefreshScheduleTerminal (AcessoRegraTimeProfileList.GetByTerminal):
-- the live time profiles of the live rule profiles on the terminal's point (named or through a point group).
CREATE PROCEDURE `tblAcessoRegraTimeProfile_clist_SelectRowByTerminal`(p_terminalID BIGINT)
BEGIN
  SELECT tp.* FROM `r_tblAcessoRegraTimeProfile` tp
   WHERE tp.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblAcessoRegraProfiles` rp
     JOIN `BioTerminal` t ON t.`ID` = p_terminalID
    WHERE rp.`refAcessoRegraTimeProfile` = tp.`ID` AND rp.`deleted` <> 1
      AND (rp.`refAcessoPonto` = t.`refAcessoPonto` OR EXISTS (SELECT 1 FROM `tblAcessoPontoGrupos` pg
           WHERE pg.`refAcessoPontoGrupo` = rp.`refAcessoPontoGrupo` AND pg.`refAcessoPonto` = t.`refAcessoPonto` AND pg.`deleted` <> 1)))
   ORDER BY tp.`ID`;
END$$
-- CreateUpdates.RefreshScheduleTerminal(terminal, marker, limit): those time profiles changed in the window
-- (deleted ones too).
CREATE PROCEDURE `tblAcessoRegraTimeProfile_clist_SelectRowByTerminalUpdates`(p_terminalID BIGINT, p_data DATETIME(3), p_dataLimite DATETIME(3))
BEGIN
  SELECT tp.* FROM `r_tblAcessoRegraTimeProfile` tp
   WHERE tp.`UPD` > p_data AND tp.`UPD` <= p_dataLimite AND EXISTS (SELECT 1 FROM `tblAcessoRegraProfiles` rp
     JOIN `BioTerminal` t ON t.`ID` = p_terminalID
    WHERE rp.`refAcessoRegraTimeProfile` = tp.`ID`
      AND (rp.`refAcessoPonto` = t.`refAcessoPonto` OR EXISTS (SELECT 1 FROM `tblAcessoPontoGrupos` pg
           WHERE pg.`refAcessoPontoGrupo` = rp.`refAcessoPontoGrupo` AND pg.`refAcessoPonto` = t.`refAcessoPonto` AND pg.`deleted` <> 1)))
   ORDER BY tp.`ID`;
END$$
-- BioV2.SetAccessLevel (GetAccessLevelID): the access-level translation with the highest number on the
-- terminals, deleted ones counted (their numbers stay taken until reused).
CREATE PROCEDURE `tblAcessoRegraProfilesTranslation_clist_AccessLevelID`()
BEGIN
  SELECT * FROM `r_tblAcessoRegraProfilesTranslation` WHERE IFNULL(`refAcessoRegraElevadorProfiles`, 0) = 0
   ORDER BY `refTerminalID` DESC, `ID` DESC LIMIT 1;
END$$
-- BioV2.SetAccessLevel (GetAccessLevelIDdeleted): a deleted access-level translation whose number is free
-- again, the lowest first.
CREATE PROCEDURE `tblAcessoRegraProfilesTranslation_clist_AccessLevelIDdeleted`()
BEGIN
  SELECT * FROM `r_tblAcessoRegraProfilesTranslation` WHERE IFNULL(`refAcessoRegraElevadorProfiles`, 0) = 0 AND `deleted` = 1
   ORDER BY `refTerminalID`, `ID` LIMIT 1;
END$$
-- BioV2.SetFloorLevel (GetFloorLevelID): the floor-level translation with the highest number.
CREATE PROCEDURE `tblAcessoRegraProfilesTranslation_clist_FloorLevelID`()
BEGIN
  SELECT * FROM `r_tblAcessoRegraProfilesTranslation` WHERE IFNULL(`refAcessoRegraElevadorProfiles`, 0) > 0
   ORDER BY `refTerminalID` DESC, `ID` DESC LIMIT 1;
END$$
-- BioV2.SetFloorLevel (GetFloorLevelIDdeleted): a deleted floor-level translation to reuse, the lowest first.
CREATE PROCEDURE `tblAcessoRegraProfilesTranslation_clist_FloorLevelIDdeleted`()
BEGIN
  SELECT * FROM `r_tblAcessoRegraProfilesTranslation` WHERE IFNULL(`refAcessoRegraElevadorProfiles`, 0) > 0 AND `deleted` = 1
   ORDER BY `refTerminalID`, `ID` LIMIT 1;
END$$
-- CreateUpdates.CheckUsersTerminal(+Refeitorio/Vending): the cards changed in the window that belong to a
-- user (freed or deleted ones too: the terminal must drop them).
CREATE PROCEDURE `tblCartao_clist_GetUpdatesComUser`(p_UPD DATETIME(3), p_datalimite DATETIME(3))
BEGIN
  SELECT * FROM `r_tblCartao` WHERE `UPD` > p_UPD AND `UPD` <= p_datalimite AND IFNULL(`refUtilizador`, 0) > 0 ORDER BY `ID`;
END$$
-- CreateUpdates.CheckUsersTerminal: the users changed in the window (their row or their biometric
-- settings) that have fingerprint templates.
CREATE PROCEDURE `tblUtilizador_clist_GetUpdatesComFPI`(p_UPD DATETIME(3), p_datalimite DATETIME(3))
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
    LEFT JOIN `tblCustomUtilizador` c ON c.`refUtilizador` = u.`ID` AND c.`deleted` <> 1
   WHERE IFNULL(u.`FingerPrintNumber`, 0) > 0
     AND GREATEST(u.`UPD`, IFNULL(c.`UPD`, u.`UPD`)) > p_UPD AND GREATEST(u.`UPD`, IFNULL(c.`UPD`, u.`UPD`)) <= p_datalimite
   ORDER BY u.`ID`;
END$$
-- CreateUpdates.CheckUsersTerminal: the users changed in the window that have a terminal PIN (PassBio).
CREATE PROCEDURE `tblUtilizador_clist_GetUpdatesComPIN`(p_UPD DATETIME(3), p_datalimite DATETIME(3))
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
    JOIN `tblCustomUtilizador` c ON c.`refUtilizador` = u.`ID` AND c.`deleted` <> 1 AND IFNULL(c.`PassBio`, '') <> ''
   WHERE GREATEST(u.`UPD`, c.`UPD`) > p_UPD AND GREATEST(u.`UPD`, c.`UPD`) <= p_datalimite
   ORDER BY u.`ID`;
END$$
-- CreateUpdates.CheckUsersTerminal: the users changed in the window who hold a live rule with a lift
-- (elevator) profile on the terminal's point.
CREATE PROCEDURE `tblUtilizador_clist_GetUpdatesByElevadorProfile`(p_bioterminal BIGINT, p_UPD DATETIME(3), p_datalimite DATETIME(3))
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`UPD` > p_UPD AND u.`UPD` <= p_datalimite AND EXISTS (SELECT 1 FROM `tblAcessoRegraUtilizador` ru
     JOIN `tblAcessoRegraProfiles` rp ON rp.`refAcessoRegra` = ru.`refAcessoRegra` AND rp.`deleted` <> 1
     JOIN `tblAcessoRegraElevadorProfiles` ep ON ep.`refAcessoRegraProfiles` = rp.`ID` AND ep.`deleted` <> 1
     JOIN `BioTerminal` t ON t.`ID` = p_bioterminal AND t.`refAcessoPonto` = rp.`refAcessoPonto`
    WHERE ru.`refUtilizador` = u.`ID` AND ru.`deleted` <> 1)
   ORDER BY u.`ID`;
END$$
-- tblUtilizadorMarcacaoAutomaticaList.SelectByDate: the live automatic bookings in force on the date and
-- set for its weekday.
CREATE PROCEDURE `tblUtilizadorMarcacaoAutomatica_clist_SelectByDate`(p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUtilizadorMarcacaoAutomatica`
   WHERE `deleted` <> 1 AND DATE(`DataInicio`) <= DATE(p_data) AND DATE(`DataFim`) >= DATE(p_data)
     AND ELT(DAYOFWEEK(p_data), `Dom`, `Seg`, `Ter`, `Qua`, `Qui`, `Sex`, `Sab`) = 1
   ORDER BY `refUtilizador`, `ID`;
END$$
-- BRegistoWSList (web registration of schedules): removes every user link of the terminal's schedule; the
-- links removed.
CREATE PROCEDURE `propClearAllScheduleUser`(p_Scheduleid BIGINT, p_terminalid BIGINT)
BEGIN
  DECLARE r INT;
  UPDATE `BioScheduleUser` SET `deleted` = 1, `UPD` = NOW(3)
   WHERE `refSchedule` = p_Scheduleid AND `refBioTerminal` = p_terminalid AND `deleted` <> 1;
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- BioBase.VerificaTnaEvento (attendance): the direction (AccessTypes) of the user's last clock movement
-- from the shift's start up to the date; NULL when there is none.
CREATE PROCEDURE `propGetLastMovimentoAssiduidadeUser`(p_utilizador BIGINT, p_data DATETIME(3), p_ultimaDataTurno DATETIME(3))
BEGIN
  DECLARE r INT;
  SELECT `InOut` INTO r FROM `tblRelogioRegisto`
   WHERE `refUtilizador` = p_utilizador AND `deleted` <> 1 AND `Data` >= p_ultimaDataTurno AND `Data` < p_data
   ORDER BY `Data` DESC, `ID` DESC LIMIT 1;
  SELECT r;
END$$
-- PropertiesProvider.ActualizaInfoBio: sets the state (tipo, an Enviado code) of the user's live terminal
-- records; the records changed.
CREATE PROCEDURE `propActualizaInfoBio`(p_tipo INT, p_ID BIGINT)
BEGIN
  DECLARE r INT;
  UPDATE `BioUtilizadorTerminalInfo` SET `Enviado` = p_tipo, `UPD` = NOW(3) WHERE `refUtilizador` = p_ID AND `deleted` <> 1;
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- PropertiesProvider.BioGetIDForTerminal: the next free number for a terminal object of the kind (modo 0
-- an access level, else a floor level), after the highest one given.
CREATE PROCEDURE `propBioGetIDForTerminal`(p_modo INT)
BEGIN
  DECLARE r BIGINT;
  SELECT IFNULL(MAX(`refTerminalID`), 1) + 1 INTO r FROM `tblAcessoRegraProfilesTranslation`
   WHERE (p_modo = 0 AND IFNULL(`refAcessoRegraElevadorProfiles`, 0) = 0) OR (p_modo <> 0 AND IFNULL(`refAcessoRegraElevadorProfiles`, 0) > 0);
  SELECT r;
END$$
-- PropertiesProvider.BioRemoveUserPonto: queues the removal of the user from every live terminal of the
-- access point; the jobs queued.
CREATE PROCEDURE `propBioRemoveUserPonto`(p_pontoid BIGINT, p_userid BIGINT)
BEGIN
  DECLARE r INT;
  INSERT INTO `BioTerminalTransfer` (`deleted`, `data`, `di`, `df`, `IDTerminal`, `Info`, `mascara`, `PC`, `refFeriado`, `refGrupoAcesso`, `refHorario`, `refTerminal`, `refutilizador`, `Tipo`, `Transferido`, `USR`, `UPD`)
  SELECT 0, NOW(3), NOW(3), NOW(3) + INTERVAL 60 MINUTE, 0, '', 0, 0, 0, 0, 0, t.`ID`, p_userid, 6, 0, 0, NOW(3)
    FROM `BioTerminal` t WHERE t.`refAcessoPonto` = p_pontoid AND t.`deleted` <> 1;
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- PropertiesProvider.GetBioTransfer: the number of live terminal jobs not yet done.
CREATE PROCEDURE `propGetBioTransfer`()
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `BioTerminalTransfer` WHERE IFNULL(`Transferido`, 0) = 0 AND `deleted` <> 1;
  SELECT r;
END$$
-- PropertiesProvider.GetBioTransferRefeitorios: the same, for the terminals that serve a canteen.
CREATE PROCEDURE `propGetBioTransferRefeitorios`()
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `BioTerminalTransfer` x JOIN `BioTerminal` t ON t.`ID` = x.`refTerminal` AND IFNULL(t.`refRefeitorio`, 0) > 0
   WHERE IFNULL(x.`Transferido`, 0) = 0 AND x.`deleted` <> 1;
  SELECT r;
END$$
-- PropertiesProvider.GetLastBioActualizarUPD: when a terminal's sync markers last changed.
CREATE PROCEDURE `propGetLastBioActualizarUPD`()
BEGIN
  DECLARE r DATETIME(3);
  SELECT MAX(`UPD`) INTO r FROM `BioActualizar` WHERE `deleted` <> 1;
  SELECT r;
END$$
-- PropertiesProvider.GetStatusBioTerminal: whether the terminal is online (its info row).
CREATE PROCEDURE `propGetStatusBioTerminal`(p_TerminalID BIGINT)
BEGIN
  DECLARE r TINYINT(1);
  SELECT `Online` INTO r FROM `BioTerminalInfo2` WHERE `refTerminal` = p_TerminalID AND `deleted` <> 1 ORDER BY `ID` DESC LIMIT 1;
  SELECT r;
END$$
-- PropertiesProvider.ResetBioTransferStatus: jobs left in the state for more than tempo minutes go back
-- to "not done"; the jobs reset.
CREATE PROCEDURE `propResetBioTransferStatus`(p_transferido INT, p_tempo INT)
BEGIN
  DECLARE r INT;
  UPDATE `BioTerminalTransfer` SET `Transferido` = 0, `UPD` = NOW(3)
   WHERE `Transferido` = p_transferido AND `deleted` <> 1 AND `UPD` < NOW(3) - INTERVAL p_tempo MINUTE;
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- PropertiesProvider.SetBioTransfer: marks the job done; the rows changed.
CREATE PROCEDURE `propSetBioTransfer`(p_transferid BIGINT)
BEGIN
  DECLARE r INT;
  UPDATE `BioTerminalTransfer` SET `Transferido` = 1, `UPD` = NOW(3) WHERE `ID` = p_transferid;
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- PropertiesProvider.SetLogBiometria: the terminal events stored today.
CREATE PROCEDURE `propSetLogBiometria`()
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `BioLogAcesso` WHERE DATE(`Data`) = CURDATE() AND `deleted` <> 1;
  SELECT r;
END$$
-- PropertiesProvider.UpdateBioTransferStatus: sets the state of the user's live jobs on the terminal; the
-- jobs changed.
CREATE PROCEDURE `propUpdateBioTransferStatus`(p_refTerminal BIGINT, p_refUtilizador BIGINT, p_transferido INT)
BEGIN
  DECLARE r INT;
  UPDATE `BioTerminalTransfer` SET `Transferido` = p_transferido, `UPD` = NOW(3)
   WHERE `refTerminal` = p_refTerminal AND `refutilizador` = p_refUtilizador AND `deleted` <> 1;
  SET r = ROW_COUNT();
  SELECT r;
END$$
DELIMITER ;
