-- Messages and scheduled tasks: list and scalar procedures whose data-class method no business code was found to
-- call, from their names, arguments and tables. A message (tblMensagemOrigem) has a sender (refRemetente) and one
-- tblMensagemDestino row a recipient; a sending rule has sender rows (tblMensagemRegraEnvioRemetente) and recipient
-- rows (tblMensagemRegraEnvioDestinatario), each naming a user, group, class or school grade.
DELIMITER $$
-- tblMensagemEnviadaList.SelectRowByOrigem: the live sent rows of the message.
CREATE PROCEDURE `tblMensagemEnviada_clist_SelectRowByOrigem`(p_Origem BIGINT)
BEGIN
  SELECT * FROM `r_tblMensagemEnviada` WHERE `deleted` <> 1 AND `refMensagemOrigem` = p_Origem ORDER BY `ID`;
END$$
-- tblMensagemRegraEnvioDestinatarioList.SelectByRemetente<Ano|GrupoID|ID>: the live recipient rows of the rules
-- with a live sender row for that school grade / group / user (as SelectByRemetenteTurmaID does for a class);
-- p2DestinatariosPorRemetente takes the one its caller gives (the others NULL).
CREATE PROCEDURE `p2DestinatariosPorRemetente`(p_ano LONGTEXT, p_grupo BIGINT, p_utente BIGINT)
BEGIN
  SELECT d.* FROM `r_tblMensagemRegraEnvioDestinatario` d
   WHERE d.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblMensagemRegraEnvioRemetente` r
      WHERE r.`refMensagemRegraEnvio` = d.`refMensagemRegraEnvio` AND r.`deleted` <> 1
        AND (r.`refAno` = p_ano OR r.`refGrupo` = p_grupo OR r.`refUtente` = p_utente))
   ORDER BY d.`ID`;
END$$
CREATE PROCEDURE `tblMensagemRegraEnvioDestinatario_clist_SelectByRemetenteAno`(p_Ano LONGTEXT) CALL `p2DestinatariosPorRemetente`(p_Ano, NULL, NULL)$$
CREATE PROCEDURE `tblMensagemRegraEnvioDestinatario_clist_SelectByRemetenteGrupoID`(p_GrupoID BIGINT) CALL `p2DestinatariosPorRemetente`(NULL, p_GrupoID, NULL)$$
CREATE PROCEDURE `tblMensagemRegraEnvioDestinatario_clist_SelectByRemetenteID`(p_Remetente BIGINT) CALL `p2DestinatariosPorRemetente`(NULL, NULL, p_Remetente)$$
-- PropertiesProvider.GetID<Anterior|Proxima><Destino|Origem> (read as long; NULL = none): in the recipient's inbox
-- (their live tblMensagemDestino rows) / among the sender's live messages (tblMensagemOrigem), the row before / after
-- row ID. p2Vizinha finds it in the table and owner column its callers name.
CREATE PROCEDURE `p2Vizinha`(p_tabela VARCHAR(64), p_coluna VARCHAR(64), p_ID BIGINT, p_dono BIGINT, p_seguinte TINYINT(1))
BEGIN
  DECLARE r BIGINT;
  SET @aux_id = p_ID, @aux_dono = p_dono, @aux_sql = CONCAT('SELECT ', IF(p_seguinte, 'MIN', 'MAX'), '(`ID`) INTO @aux_r FROM `', p_tabela,
      '` WHERE `deleted` <> 1 AND `', p_coluna, '` = ? AND `ID` ', IF(p_seguinte, '>', '<'), ' ?');
  PREPARE s FROM @aux_sql; EXECUTE s USING @aux_dono, @aux_id; DEALLOCATE PREPARE s;
  SET r = @aux_r;
  SELECT r;
END$$
CREATE PROCEDURE `propGetIDAnteriorDestino`(p_ID BIGINT, p_IDDestinatario BIGINT) CALL `p2Vizinha`('tblMensagemDestino', 'refDestinatario', p_ID, p_IDDestinatario, 0)$$
CREATE PROCEDURE `propGetIDProximaDestino`(p_ID BIGINT, p_IDDestinatario BIGINT) CALL `p2Vizinha`('tblMensagemDestino', 'refDestinatario', p_ID, p_IDDestinatario, 1)$$
CREATE PROCEDURE `propGetIDAnteriorOrigem`(p_ID BIGINT, p_IDRemetente BIGINT) CALL `p2Vizinha`('tblMensagemOrigem', 'refRemetente', p_ID, p_IDRemetente, 0)$$
CREATE PROCEDURE `propGetIDProximaOrigem`(p_ID BIGINT, p_IDRemetente BIGINT) CALL `p2Vizinha`('tblMensagemOrigem', 'refRemetente', p_ID, p_IDRemetente, 1)$$
-- tblScheduleLogList.SelectByrefScheduleTasksOrderByDataDesc: the task's live log entries, the newest first.
CREATE PROCEDURE `tblScheduleLog_clist_SelectByrefScheduleTasksOrderByDataDesc`(p_refScheduleTasks BIGINT)
BEGIN
  SELECT * FROM `r_tblScheduleLog` WHERE `deleted` <> 1 AND `refScheduleTasks` = p_refScheduleTasks ORDER BY `Data` DESC, `ID` DESC;
END$$
-- tblSchedulePeriodicityList.SelectByTask: the task's live periodicities.
CREATE PROCEDURE `tblSchedulePeriodicity_clist_SelectByTask`(p_task BIGINT)
BEGIN
  SELECT * FROM `r_tblSchedulePeriodicity` WHERE `deleted` <> 1 AND `refScheduleTask` = p_task ORDER BY `ID`;
END$$
DELIMITER ;
