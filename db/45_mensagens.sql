-- Messaging and school: list (clist) and scalar (prop) procedures, written from their
-- names, arguments and callers. A reference 0 is stored as NULL, so references compare through IFNULL.
DELIMITER $$
-- SMSAgenda.Process: the messages of that agenda's processing runs made on the day of p_data.
CREATE PROCEDURE `tblSMS_clist_SelectByAgenda`(p_refAgenda BIGINT, p_data DATETIME(3))
BEGIN
  SELECT s.* FROM `r_tblSMS` s JOIN `tblSMSProcessamento` p ON p.`ID` = s.`refProcessamento`
   WHERE s.`deleted` <> 1 AND p.`deleted` <> 1 AND p.`refSMSAgenda` = p_refAgenda
     AND DATE(p.`Data`) = DATE(p_data)
   ORDER BY s.`ID`;
END$$
-- SMSAgenda.JaProcessouHoje: the agenda's live processing runs made on the day of p_data.
CREATE PROCEDURE `tblSMSProcessamento_clist_SelectByrefSMSAgendaData`(p_refSMSAgenda BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblSMSProcessamento`
   WHERE `deleted` <> 1 AND `refSMSAgenda` = p_refSMSAgenda AND DATE(`Data`) = DATE(p_data) ORDER BY `ID`;
END$$
-- ScheduleTasks.GetByChave (SMSAgenda's log): the live scheduled tasks with that key.
CREATE PROCEDURE `tblScheduleTasks_clist_SelectByChave`(p_chave VARCHAR(255))
BEGIN
  SELECT * FROM `r_tblScheduleTasks` WHERE `deleted` <> 1 AND `Chave` = p_chave ORDER BY `ID`;
END$$
-- Utilizador.Turmas: the live classes of that school year the user is a live member of.
CREATE PROCEDURE `tblTurma_clist_SelectRowByUtilizador`(p_utilizadorID BIGINT, p_anoLectivoID BIGINT)
BEGIN
  SELECT t.* FROM `r_tblTurma` t
   WHERE t.`deleted` <> 1 AND IFNULL(t.`refAnoLectivo`, 0) = p_anoLectivoID
     AND EXISTS (SELECT 1 FROM `tblTurmaUtilizador` u
      WHERE u.`refTurma` = t.`ID` AND u.`refUtilizador` = p_utilizadorID AND u.`deleted` <> 1)
   ORDER BY t.`Nome`, t.`ID`;
END$$
-- Turma.GetOrCreate (TurmaList.SelectByExternalID): the live classes of that school year with that external ID.
CREATE PROCEDURE `tblTurma_clist_SelectRowByExternalID`(p_externalID VARCHAR(255), p_anoLectivoID BIGINT)
BEGIN
  SELECT * FROM `r_tblTurma`
   WHERE `deleted` <> 1 AND `ExternalID` = p_externalID AND IFNULL(`refAnoLectivo`, 0) = p_anoLectivoID ORDER BY `ID`;
END$$
-- HorarioList.SelectByTurma: the class's live timetable lines of that school year.
CREATE PROCEDURE `tblHorario_clist_SelectRowByTurma`(p_turmaID BIGINT, p_anoLectivoID BIGINT)
BEGIN
  SELECT * FROM `r_tblHorario`
   WHERE `deleted` <> 1 AND `refTurma` = p_turmaID AND IFNULL(`refAnoLectivo`, 0) = p_anoLectivoID
   ORDER BY `DiaDaSemana`, `Inicio`, `ID`;
END$$
-- HorarioList.SelectByUtilizador: the user's own live timetable lines of that school year.
CREATE PROCEDURE `tblHorario_clist_SelectRowByUtilizador`(p_utilizadorID BIGINT, p_anoLectivoID BIGINT)
BEGIN
  SELECT * FROM `r_tblHorario`
   WHERE `deleted` <> 1 AND `refUtilizador` = p_utilizadorID AND IFNULL(`refAnoLectivo`, 0) = p_anoLectivoID
   ORDER BY `DiaDaSemana`, `Inicio`, `ID`;
END$$
-- Utilizador.GetHorario (activity lines): the live timetable lines of the activity classes the user
-- holds a live, not cancelled enrolment in.
CREATE PROCEDURE `tblActividadeTurmaHorario_clist_SelectByUtilizador`(p_refUtilizador BIGINT)
BEGIN
  SELECT h.* FROM `r_tblActividadeTurmaHorario` h
   WHERE h.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblUtilizadorInscricaoActividade` i
      WHERE i.`refActividadeTurma` = h.`refActividadeTurma` AND i.`refUtilizador` = p_refUtilizador
        AND i.`deleted` <> 1 AND IFNULL(i.`Cancelada`, 0) = 0)
   ORDER BY h.`DiaSemana`, h.`HoraInicio`, h.`ID`;
END$$
-- RefeicaoList.SelectByData/SelectByDatas: the live meals dated from the day of p_inicio to the day of p_fim.
CREATE PROCEDURE `tblRefeicao_clist_SelectRowByDatas`(p_inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblRefeicao`
   WHERE `deleted` <> 1 AND DATE(`DataRefeicao`) BETWEEN DATE(p_inicio) AND DATE(p_fim) ORDER BY `DataRefeicao`, `ID`;
END$$
-- RefeicaoList.SelectByUtilizadorData: the user's live meals on the day of p_data whose product is of
-- type p_tipo1 or, when not 0, p_tipo2.
CREATE PROCEDURE `tblRefeicao_clist_SelectRowByUtilizadorData`(p_utilizadorID BIGINT, p_data DATETIME(3), p_tipo1 INT, p_tipo2 INT)
BEGIN
  SELECT r.* FROM `r_tblRefeicao` r JOIN `tblProduto` p ON p.`ID` = r.`refProduto`
   WHERE r.`deleted` <> 1 AND r.`refUtilizador` = p_utilizadorID AND DATE(r.`DataRefeicao`) = DATE(p_data)
     AND (p.`Tipo` = p_tipo1 OR (p_tipo2 <> 0 AND p.`Tipo` = p_tipo2))
   ORDER BY r.`DataRefeicao`, r.`ID`;
END$$
-- FeriadoList.IsFeriado: the live holidays on the day of p_data.
CREATE PROCEDURE `corFeriado_clist_SelectRowByDate`(p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_corFeriado` WHERE `deleted` <> 1 AND DATE(`Data`) = DATE(p_data) ORDER BY `ID`;
END$$
-- Acessos.JaEntrooHoje: the user's live passages from p_inicio up to (not including) p_fim.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByUtilizadorPeriodo`(p_utilizadorID BIGINT, p_inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso`
   WHERE `deleted` <> 1 AND `refUtilizador` = p_utilizadorID AND `Data` >= p_inicio AND `Data` < p_fim
   ORDER BY `Data`, `ID`;
END$$
-- MensagemRegraEnvioRemetenteList.GetTiposPossiveisEnviar: the live sender rules of a user (refUtente).
CREATE PROCEDURE `tblMensagemRegraEnvioRemetente_clist_SelectByUtilizador`(p_utilizador BIGINT)
BEGIN
  SELECT * FROM `r_tblMensagemRegraEnvioRemetente` WHERE `deleted` <> 1 AND `refUtente` = p_utilizador ORDER BY `ID`;
END$$
-- EmailAlertaList.GetLastAlerta: the live alerts sent to that address of that type, the latest first.
CREATE PROCEDURE `regEmailAlerta_clist_SelectLastSent`(p_email VARCHAR(255), p_tipo INT)
BEGIN
  SELECT * FROM `r_regEmailAlerta`
   WHERE `deleted` <> 1 AND `Email` = p_email AND `Tipo` = p_tipo ORDER BY `Data` DESC, `ID` DESC;
END$$
-- AnoLectivo.CanDelete/CanUpdate (ExistemUtilizadores): how many users are enrolled in that school
-- year, through a live year row or a live membership of a live class of that year.
CREATE PROCEDURE `propExistemAlunosAnoLectivo`(p_ID BIGINT)
BEGIN
  DECLARE n BIGINT;
  SELECT COUNT(DISTINCT u.`refUtilizador`) INTO n FROM (
    SELECT a.`refUtilizador` FROM `tblUtilizadorAnoLectivo` a WHERE a.`deleted` <> 1 AND a.`refAnoLectivo` = p_ID
    UNION ALL
    SELECT tu.`refUtilizador` FROM `tblTurmaUtilizador` tu JOIN `tblTurma` t ON t.`ID` = tu.`refTurma`
     WHERE tu.`deleted` <> 1 AND t.`deleted` <> 1 AND t.`refAnoLectivo` = p_ID) u;
  SELECT n;
END$$
-- ActividadeTurma.EstaCheia (GetInscritosByAnoLectivo): the live, enrolled (Inscrito), not cancelled
-- enrolments in that activity class in that school year.
CREATE PROCEDURE `tblUtilizadorInscricaoActividade_clist_SelectInscritosB_5edd2fbb`(p_refActividadeTurma BIGINT, p_anoLectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorInscricaoActividade`
   WHERE `deleted` <> 1 AND `refActividadeTurma` = p_refActividadeTurma AND IFNULL(`refAnoLectivo`, 0) = p_anoLectivo
     AND `Inscrito` = 1 AND IFNULL(`Cancelada`, 0) = 0
   ORDER BY `DataIncricao`, `ID`;
END$$
-- PIUtilizador.NewNumero: the next pre-enrolment order number of that school year (1 for the first);
-- an int, as the caller unboxes it.
CREATE PROCEDURE `propNewPINumeroByAnoLectivo`(p_anoLectivo BIGINT)
BEGIN
  DECLARE n INT;
  SELECT IFNULL(MAX(`NumeroOrdem`), 0) + 1 INTO n FROM `tblPIUtilizador`
   WHERE `deleted` <> 1 AND IFNULL(`refAnoLectivo`, 0) = p_anoLectivo;
  SELECT n;
END$$
-- SMS outbox (SMSList.GetUnsent): the live messages approved and neither sent nor cancelled that have
-- not expired (an expiry date before 1900 is the data class's "none set"), oldest first.
CREATE PROCEDURE `tblSMS_clist_SelectUnsent`()
BEGIN
  SELECT * FROM `r_tblSMS`
   WHERE `deleted` <> 1 AND IFNULL(`Enviada`, 0) = 0 AND IFNULL(`Cancelada`, 0) = 0 AND IFNULL(`Aprovada`, 0) = 1
     AND (IFNULL(YEAR(`ExpiraEm`), 0) < 1900 OR `ExpiraEm` > NOW(3))
   ORDER BY `DataCriacao`, `ID`;
END$$
-- SMSAgenda.Processar: the messages of that agenda's processing runs made on the day of p_data for the user.
CREATE PROCEDURE `tblSMS_clist_SelectByAgendaUtilizador`(p_refUtilizador BIGINT, p_refAgenda BIGINT, p_data DATETIME(3))
BEGIN
  SELECT s.* FROM `r_tblSMS` s JOIN `tblSMSProcessamento` p ON p.`ID` = s.`refProcessamento`
   WHERE s.`deleted` <> 1 AND p.`deleted` <> 1 AND s.`refUtilizador` = p_refUtilizador
     AND p.`refSMSAgenda` = p_refAgenda AND DATE(p.`Data`) = DATE(p_data)
   ORDER BY s.`ID`;
END$$
-- SMSList.SelectByDatasTipo: the live messages created from the day of p_inicio to the day of p_fim by
-- a processing run of a message template of that type (TipoSMS).
CREATE PROCEDURE `tblSMS_clist_SelectByDatasMensagemTipo`(p_inicio DATETIME(3), p_fim DATETIME(3), p_tipo INT)
BEGIN
  SELECT s.* FROM `r_tblSMS` s
    JOIN `tblSMSProcessamento` p ON p.`ID` = s.`refProcessamento`
    JOIN `tblSMSMensagemTipo` m ON m.`ID` = p.`refSMSMensagemTipo`
   WHERE s.`deleted` <> 1 AND DATE(s.`DataCriacao`) BETWEEN DATE(p_inicio) AND DATE(p_fim) AND m.`Tipo` = p_tipo
   ORDER BY s.`DataCriacao`, s.`ID`;
END$$
-- SMSList.SelectByDatasRemetenteDestinatarios, one per kind of recipient set: the live messages
-- created from the day of p_inicio to the day of p_fim by a processing run of the operator
-- p_remetente (0: any operator) to the recipients of the set. The sender is the run's operator.
-- ... to the user p_destinatario (0: to anyone).
CREATE PROCEDURE `tblSMS_clist_ByDatasRemetenteUtilizador`(p_inicio DATETIME(3), p_fim DATETIME(3), p_remetente BIGINT, p_destinatario BIGINT)
BEGIN
  SELECT s.* FROM `r_tblSMS` s JOIN `tblSMSProcessamento` p ON p.`ID` = s.`refProcessamento`
   WHERE s.`deleted` <> 1 AND DATE(s.`DataCriacao`) BETWEEN DATE(p_inicio) AND DATE(p_fim)
     AND (p_remetente = 0 OR p.`refOperador` = p_remetente)
     AND (p_destinatario = 0 OR s.`refUtilizador` = p_destinatario)
   ORDER BY s.`DataCriacao`, s.`ID`;
END$$
-- ... to the live members of the user group p_grupo.
CREATE PROCEDURE `tblSMS_clist_ByDatasRemetenteUtilizadorGrupo`(p_inicio DATETIME(3), p_fim DATETIME(3), p_remetente BIGINT, p_grupo BIGINT)
BEGIN
  SELECT s.* FROM `r_tblSMS` s JOIN `tblSMSProcessamento` p ON p.`ID` = s.`refProcessamento`
   WHERE s.`deleted` <> 1 AND DATE(s.`DataCriacao`) BETWEEN DATE(p_inicio) AND DATE(p_fim)
     AND (p_remetente = 0 OR p.`refOperador` = p_remetente)
     AND EXISTS (SELECT 1 FROM `tblUtilizadorGrupos` g
      WHERE g.`refUtilizador` = s.`refUtilizador` AND g.`refUtilizadorGrupo` = p_grupo AND g.`deleted` <> 1)
   ORDER BY s.`DataCriacao`, s.`ID`;
END$$
-- ... to the users of that type (UtilizadorTipos).
CREATE PROCEDURE `tblSMS_clist_ByDatasRemetenteUtilizadorTipo`(p_inicio DATETIME(3), p_fim DATETIME(3), p_remetente BIGINT, p_tipo INT)
BEGIN
  SELECT s.* FROM `r_tblSMS` s
    JOIN `tblSMSProcessamento` p ON p.`ID` = s.`refProcessamento`
    JOIN `tblUtilizador` u ON u.`ID` = s.`refUtilizador`
   WHERE s.`deleted` <> 1 AND DATE(s.`DataCriacao`) BETWEEN DATE(p_inicio) AND DATE(p_fim)
     AND (p_remetente = 0 OR p.`refOperador` = p_remetente) AND u.`Tipo` = p_tipo
   ORDER BY s.`DataCriacao`, s.`ID`;
END$$
-- The three below: the messages ... to the live members of a live class of the school year p_anoLectivo
-- that is p_turma / of the grade p_ano / of the cycle p_ciclo (NULL: that one not asked).
CREATE PROCEDURE `aux_SMSParaTurmas`(p_inicio DATETIME(3), p_fim DATETIME(3), p_remetente BIGINT, p_turma BIGINT, p_ano BIGINT, p_ciclo BIGINT, p_anoLectivo BIGINT)
BEGIN
  SELECT s.* FROM `r_tblSMS` s JOIN `tblSMSProcessamento` p ON p.`ID` = s.`refProcessamento`
   WHERE s.`deleted` <> 1 AND DATE(s.`DataCriacao`) BETWEEN DATE(p_inicio) AND DATE(p_fim)
     AND (p_remetente = 0 OR p.`refOperador` = p_remetente)
     AND EXISTS (SELECT 1 FROM `tblTurmaUtilizador` tu JOIN `tblTurma` t ON t.`ID` = tu.`refTurma`
      WHERE tu.`refUtilizador` = s.`refUtilizador` AND tu.`deleted` <> 1 AND t.`deleted` <> 1
        AND (p_turma IS NULL OR t.`ID` = p_turma) AND (p_ano IS NULL OR t.`refAno` = p_ano)
        AND (p_ciclo IS NULL OR t.`refCiclo` = p_ciclo) AND IFNULL(t.`refAnoLectivo`, 0) = p_anoLectivo)
   ORDER BY s.`DataCriacao`, s.`ID`;
END$$
CREATE PROCEDURE `tblSMS_clist_ByDatasRemetenteTurma`(p_inicio DATETIME(3), p_fim DATETIME(3), p_remetente BIGINT, p_turma BIGINT, p_anoLectivo BIGINT)
BEGIN
  CALL `aux_SMSParaTurmas`(p_inicio, p_fim, p_remetente, p_turma, NULL, NULL, p_anoLectivo);
END$$
CREATE PROCEDURE `tblSMS_clist_ByDatasRemetenteAno`(p_inicio DATETIME(3), p_fim DATETIME(3), p_remetente BIGINT, p_ano BIGINT, p_anoLectivo BIGINT)
BEGIN
  CALL `aux_SMSParaTurmas`(p_inicio, p_fim, p_remetente, NULL, p_ano, NULL, p_anoLectivo);
END$$
CREATE PROCEDURE `tblSMS_clist_ByDatasRemetenteCiclo`(p_inicio DATETIME(3), p_fim DATETIME(3), p_remetente BIGINT, p_ciclo BIGINT, p_anoLectivo BIGINT)
BEGIN
  CALL `aux_SMSParaTurmas`(p_inicio, p_fim, p_remetente, NULL, NULL, p_ciclo, p_anoLectivo);
END$$
-- OcorenciaUtilizadorSMSList: the live links of a user's occurrence (its ID) to the messages sent about it.
CREATE PROCEDURE `tblOcorrenciaUtilizadorSMS_clist_SelectByOcorrencia`(p_refOcorrenciaUtilizador BIGINT)
BEGIN
  SELECT * FROM `r_tblOcorrenciaUtilizadorSMS`
   WHERE `deleted` <> 1 AND `refOcorrenciaUtilizador` = p_refOcorrenciaUtilizador ORDER BY `ID`;
END$$
-- tblMensagemOrigemList.SelectByRemetenteEnviadas: the sender's live portal messages that have been
-- sent (a send date set: from 1900 on, as MensagemOrigemList.SelectEnviadasByRemetente reads it), the
-- latest first.
CREATE PROCEDURE `tblMensagemOrigem_clist_SelectByRemetenteEnviadas`(p_refRemetente BIGINT)
BEGIN
  SELECT * FROM `r_tblMensagemOrigem`
   WHERE `deleted` <> 1 AND `refRemetente` = p_refRemetente AND YEAR(`DataEnvio`) >= 1900
   ORDER BY `DataEnvio` DESC, `ID` DESC;
END$$
-- PropertiesProvider.LastEmailAlertaByTipo: when the last live e-mail alert of that type was sent
-- (NULL when none was).
CREATE PROCEDURE `propLastEmailAlertaByTipo`(p_tipo INT)
BEGIN
  DECLARE r DATETIME(3);
  SELECT MAX(`Data`) INTO r FROM `regEmailAlerta` WHERE `deleted` <> 1 AND `Tipo` = p_tipo;
  SELECT r;
END$$
DELIMITER ;
