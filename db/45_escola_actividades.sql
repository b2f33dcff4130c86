-- Activities: classes of an activity, enrolments and waiting lists, from their names, arguments and
-- callers. An enrolment (tblUtilizadorInscricaoActividade) is enrolled when Inscrito = 1, waiting (pending)
-- while neither enrolled nor cancelled. A reference 0 is stored as NULL.
-- InscricaoPendente (InscricaoPendenteList.GetByActividade): the live waiting enrolments with their user; ID is
-- the enrolment's, as InscricaoPendente.UtilizadorInscricaoActividade looks it up. Columns in InitFromReader order.
CREATE VIEW `tblInscricaoPendente` AS
  SELECT i.`DataInsercao`, i.`ID`, i.`refActividade`, i.`refUtilizador`, u.`Nome`, u.`Codigo`, u.`Processo`, i.`DataIncricao`
    FROM `tblUtilizadorInscricaoActividade` i JOIN `tblUtilizador` u ON u.`ID` = i.`refUtilizador`
   WHERE i.`deleted` <> 1 AND IFNULL(i.`Inscrito`, 0) = 0 AND IFNULL(i.`Cancelada`, 0) = 0;
DELIMITER $$
-- InscricaoPendenteList.GetByActividade: the activity's waiting enrolments, in the order they came.
CREATE PROCEDURE `tblInscricaoPendente_clist_SelectByActividade`(p_actividade BIGINT)
BEGIN
  SELECT `DataInsercao`, `ID`, `refActividade`, `refUtilizador`, `Nome`, `Codigo`, `Processo`
    FROM `tblInscricaoPendente` WHERE `refActividade` = p_actividade ORDER BY `DataIncricao`, `ID`;
END$$
-- Actividade.Turmas (EstaCheia, IsFull): the live classes of the activity's live levels.
CREATE PROCEDURE `tblActividadeTurma_clist_SelectByActividade`(p_actividade BIGINT)
BEGIN
  SELECT t.* FROM `r_tblActividadeTurma` t JOIN `tblActividadeNivel` n ON n.`ID` = t.`refNivel`
   WHERE t.`deleted` <> 1 AND n.`deleted` <> 1 AND n.`refActividade` = p_actividade
   ORDER BY n.`Ordem`, t.`Nome`, t.`ID`;
END$$
-- UtilizadorInscricaoActividadeList (a class's enrolments in a school year): the class's live enrolments of
-- that year, whatever their state.
-- (tblUtilizadorInscricaoActividade_clist_SelectByActividadeTurmaAnoLectivo)
CREATE PROCEDURE `tblUtilizadorInscricaoActividade_clist_SelectByActivida_c100c573`(p_turma BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorInscricaoActividade`
   WHERE `deleted` <> 1 AND `refActividadeTurma` = p_turma AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo
   ORDER BY `DataIncricao`, `ID`;
END$$
-- UtilizadorInscricaoActividadeList (a user's enrolments in a school year): the user's live enrolments of that year.
-- (tblUtilizadorInscricaoActividade_clist_SelectByUtilizadorAnoLectivo)
CREATE PROCEDURE `tblUtilizadorInscricaoActividade_clist_SelectByUtilizad_b60f458f`(p_utilizador BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorInscricaoActividade`
   WHERE `deleted` <> 1 AND `refUtilizador` = p_utilizador AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo
   ORDER BY `DataIncricao`, `ID`;
END$$
-- UtilizadorInscricaoActividadeList (a user's earlier enrolments): the user's live enrolments of the school years
-- that began before the date (the start of the year in view).
-- (tblUtilizadorInscricaoActividade_clist_SelectByUtilizadorAnoLectivoHistorico)
CREATE PROCEDURE `tblUtilizadorInscricaoActividade_clist_SelectByUtilizad_14e151e4`(p_utilizador BIGINT, p_inicio DATETIME(3))
BEGIN
  SELECT i.* FROM `r_tblUtilizadorInscricaoActividade` i JOIN `tblAnoLectivo` a ON a.`ID` = i.`refAnoLectivo`
   WHERE i.`deleted` <> 1 AND i.`refUtilizador` = p_utilizador AND a.`Inicio` < p_inicio
   ORDER BY a.`Inicio` DESC, i.`DataIncricao`, i.`ID`;
END$$
-- Actividade.Inscritos: the activity's live, enrolled, not cancelled enrolments.
-- (tblUtilizadorInscricaoActividade_clist_SelectInscritosByActividade)
CREATE PROCEDURE `tblUtilizadorInscricaoActividade_clist_SelectInscritosB_8f853813`(p_actividade BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorInscricaoActividade`
   WHERE `deleted` <> 1 AND `refActividade` = p_actividade AND `Inscrito` = 1 AND IFNULL(`Cancelada`, 0) = 0
   ORDER BY `DataIncricao`, `ID`;
END$$
-- UtilizadorInscricaoActividadeList (a class's enrolled): the class's live, enrolled, not cancelled enrolments.
-- (tblUtilizadorInscricaoActividade_clist_SelectInscritosByActividadeTurma)
CREATE PROCEDURE `tblUtilizadorInscricaoActividade_clist_SelectInscritosB_e74ea06e`(p_turma BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorInscricaoActividade`
   WHERE `deleted` <> 1 AND `refActividadeTurma` = p_turma AND `Inscrito` = 1 AND IFNULL(`Cancelada`, 0) = 0
   ORDER BY `DataIncricao`, `ID`;
END$$
-- Actividade.Pendentes / HavePendentes: the activity's waiting enrolments, in the order they came.
-- (tblUtilizadorInscricaoActividade_clist_SelectPendentesByActividade)
CREATE PROCEDURE `tblUtilizadorInscricaoActividade_clist_SelectPendentesB_b242f670`(p_actividade BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorInscricaoActividade`
   WHERE `deleted` <> 1 AND `refActividade` = p_actividade AND IFNULL(`Inscrito`, 0) = 0 AND IFNULL(`Cancelada`, 0) = 0
   ORDER BY `DataIncricao`, `ID`;
END$$
-- ActividadeTurma.ListaDeEspera: the class's waiting enrolments, in the order they came.
-- (tblUtilizadorInscricaoActividade_clist_SelectPendentesByActividadeTurma)
CREATE PROCEDURE `tblUtilizadorInscricaoActividade_clist_SelectPendentesB_5501c8d3`(p_turma BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorInscricaoActividade`
   WHERE `deleted` <> 1 AND `refActividadeTurma` = p_turma AND IFNULL(`Inscrito`, 0) = 0 AND IFNULL(`Cancelada`, 0) = 0
   ORDER BY `DataIncricao`, `ID`;
END$$
DELIMITER ;
