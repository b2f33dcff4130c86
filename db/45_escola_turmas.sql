-- School: classes, subjects, timetables, grades, teaching regimes, grades and absences: list (clist) and
-- scalar (prop) procedures, from their names, arguments and callers. A reference 0 is stored as NULL, so
-- references compare through IFNULL; "live" is deleted <> 1.
-- The link between establishments, teaching regimes, cycles and grades of a school year is held by the
-- classes (tblTurma: refEstablecimento, refRegime, refCiclo, refAno, refAnoLectivo); this view gives it.
CREATE VIEW `tblEstablecimentoRegimeEnsino` AS
  SELECT DISTINCT IFNULL(`refEstablecimento`, 0) AS `refEstablecimento`, IFNULL(`refAnoLectivo`, 0) AS `refAnoLectivo`,
         `refRegime`, IFNULL(`refCiclo`, 0) AS `refCiclo`, `refAno`
    FROM `tblTurma` WHERE `deleted` <> 1;
DELIMITER $$
-- Turma.Utilizadores (CanDelete: a class with pupils stays), UtilizadorList.SelectByTurma, portal messages:
-- the live users with a live membership of the class.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByTurma`(p_turma BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblTurmaUtilizador` tu
      WHERE tu.`refUtilizador` = u.`ID` AND tu.`refTurma` = p_turma AND tu.`deleted` <> 1)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectByAno(string): the live users in a live class of that school year whose grade name
-- (tblTurma.Ano) is p_ano.
CREATE PROCEDURE `tblUtilizador_clist_SelectByAno`(p_ano LONGTEXT, p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblTurmaUtilizador` tu JOIN `tblTurma` t ON t.`ID` = tu.`refTurma`
      WHERE tu.`refUtilizador` = u.`ID` AND tu.`deleted` <> 1 AND t.`deleted` <> 1 AND t.`Ano` = p_ano
        AND IFNULL(t.`refAnoLectivo`, 0) = p_anolectivo)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList (by grade): the live users in a live class of that grade (refAno) and school year.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByAno`(p_refAno BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblTurmaUtilizador` tu JOIN `tblTurma` t ON t.`ID` = tu.`refTurma`
      WHERE tu.`refUtilizador` = u.`ID` AND tu.`deleted` <> 1 AND t.`deleted` <> 1 AND t.`refAno` = p_refAno
        AND IFNULL(t.`refAnoLectivo`, 0) = p_anolectivo)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList (by cycle): the live users in a live class of that cycle and school year.
CREATE PROCEDURE `tblUtilizador_clist_SelectByCiclo`(p_ciclo BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblTurmaUtilizador` tu JOIN `tblTurma` t ON t.`ID` = tu.`refTurma`
      WHERE tu.`refUtilizador` = u.`ID` AND tu.`deleted` <> 1 AND t.`deleted` <> 1 AND t.`refCiclo` = p_ciclo
        AND IFNULL(t.`refAnoLectivo`, 0) = p_anolectivo)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectByGrupo / SelectByGrupoAnoLectivo / SelectByGrupoTodosAnoLectivos: the live users with a
-- live membership of the group; with a school year (not 0), those with a live row of that year.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByGrupo`(p_grupo BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblUtilizadorGrupos` g
      WHERE g.`refUtilizador` = u.`ID` AND g.`refUtilizadorGrupo` = p_grupo AND g.`deleted` <> 1)
     AND (p_anolectivo = 0 OR EXISTS (SELECT 1 FROM `tblUtilizadorAnoLectivo` a
      WHERE a.`refUtilizador` = u.`ID` AND a.`refAnoLectivo` = p_anolectivo AND a.`deleted` <> 1))
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectRowByQuery: the live users that meet the condition the caller writes (report filters).
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByQuery`(p_where LONGTEXT)
BEGIN
  SET @aux_sql = CONCAT('SELECT * FROM `r_tblUtilizador` WHERE `deleted` <> 1 AND (', p_where, ') ORDER BY `Nome`, `ID`');
  PREPARE aux_stmt FROM @aux_sql;
  EXECUTE aux_stmt;
  DEALLOCATE PREPARE aux_stmt;
END$$
-- DisciplinaList.SelectByTurma (Turma.Disciplinas): the live subjects the class has a live link to.
CREATE PROCEDURE `tblDisciplina_clist_SelectRowByTurmaID`(p_turma BIGINT)
BEGIN
  SELECT d.* FROM `r_tblDisciplina` d
   WHERE d.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblTurmaDisciplina` td
      WHERE td.`refDisciplina` = d.`ID` AND td.`refTurma` = p_turma AND td.`deleted` <> 1)
   ORDER BY d.`Nome`, d.`ID`;
END$$
-- DisciplinaList.SelectByUtilizador: the live subjects assigned to the user (a live tblUtilizadorDisciplina row).
CREATE PROCEDURE `tblDisciplina_clist_SelectRowByUtilizadorID`(p_utilizador BIGINT)
BEGIN
  SELECT d.* FROM `r_tblDisciplina` d
   WHERE d.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblUtilizadorDisciplina` ud
      WHERE ud.`refDisciplina` = d.`ID` AND ud.`refUtilizador` = p_utilizador AND ud.`deleted` <> 1)
   ORDER BY d.`Nome`, d.`ID`;
END$$
-- DisciplinaList (a teacher's subjects): the live subjects of the live timetable lines of that school year
-- whose room booking names the teacher (tblHorarioSala -> tblHorarioSalaProfessor).
CREATE PROCEDURE `tblDisciplina_clist_SelectRowByProfessorID`(p_professor BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT d.* FROM `r_tblDisciplina` d
   WHERE d.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblHorario` h
      JOIN `tblHorarioSala` hs ON hs.`refHorario` = h.`ID` AND hs.`deleted` <> 1
      JOIN `tblHorarioSalaProfessor` hp ON hp.`refHorarioSala` = hs.`ID` AND hp.`deleted` <> 1
      WHERE h.`refDisciplina` = d.`ID` AND h.`deleted` <> 1 AND hp.`refProfessor` = p_professor
        AND IFNULL(h.`refAnoLectivo`, 0) = p_anolectivo)
   ORDER BY d.`Nome`, d.`ID`;
END$$
-- DisciplinaList.SelectAll: the live subjects.
CREATE PROCEDURE `tblDisciplina_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblDisciplina` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- DisciplinaList (by name): the live subjects by name.
CREATE PROCEDURE `tblDisciplina_clist_SelectRowAllOrderByNome`()
BEGIN
  SELECT * FROM `r_tblDisciplina` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- TurmaList.SelectAll / GetAll: the live classes of the school year.
CREATE PROCEDURE `tblTurma_clist_SelectRowAll1`(p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblTurma` WHERE `deleted` <> 1 AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo ORDER BY `Nome`, `ID`;
END$$
-- TurmaList (a form teacher's classes): the live classes of the school year whose form teacher is the user.
CREATE PROCEDURE `tblTurma_clist_SelectByDirectorTurma`(p_director BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblTurma`
   WHERE `deleted` <> 1 AND `refDirectorTurma` = p_director AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo ORDER BY `Nome`, `ID`;
END$$
-- TurmaList.GetByCicloRegime: the live classes of the establishment, cycle, teaching regime and school year.
CREATE PROCEDURE `tblTurma_clist_SelectCicloRegime`(p_ciclo BIGINT, p_regime BIGINT, p_establecimento BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblTurma`
   WHERE `deleted` <> 1 AND `refCiclo` = p_ciclo AND `refRegime` = p_regime AND `refEstablecimento` = p_establecimento
     AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo
   ORDER BY `Nome`, `ID`;
END$$
-- TurmaList.SelectByAno(TurmaAno) / SelectByAnoAnoLectivo: the live classes of the school year with that grade name.
CREATE PROCEDURE `tblTurma_clist_SelectRowByAno`(p_ano LONGTEXT, p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblTurma` WHERE `deleted` <> 1 AND `Ano` = p_ano AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo ORDER BY `Nome`, `ID`;
END$$
-- TurmaList.SelectByAno(Ano): the live classes of the school year of that grade (refAno).
CREATE PROCEDURE `tblTurma_clist_SelectRowByAno2`(p_refAno BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblTurma` WHERE `deleted` <> 1 AND `refAno` = p_refAno AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo ORDER BY `Nome`, `ID`;
END$$
-- TurmaList.SelectByE360ID: the live classes of the school year with that E360 identifier.
CREATE PROCEDURE `tblTurma_clist_SelectRowByE360ID`(p_E360ID LONGTEXT, p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblTurma` WHERE `deleted` <> 1 AND `E360ID` = p_E360ID AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo ORDER BY `ID`;
END$$
-- TurmaList.SelectByGrupo: the live classes of the school year with a live member who is in the user group.
CREATE PROCEDURE `tblTurma_clist_SelectRowByGrupo`(p_grupo BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT t.* FROM `r_tblTurma` t
   WHERE t.`deleted` <> 1 AND IFNULL(t.`refAnoLectivo`, 0) = p_anolectivo
     AND EXISTS (SELECT 1 FROM `tblTurmaUtilizador` tu JOIN `tblUtilizadorGrupos` g ON g.`refUtilizador` = tu.`refUtilizador`
      WHERE tu.`refTurma` = t.`ID` AND tu.`deleted` <> 1 AND g.`refUtilizadorGrupo` = p_grupo AND g.`deleted` <> 1)
   ORDER BY t.`Nome`, t.`ID`;
END$$
-- TurmaAnoList: the grade names (tblTurma.Ano) of the school year's live classes, each once.
CREATE PROCEDURE `tblTurmaAno_clist_SelectRowAll`(p_anolectivo BIGINT)
BEGIN
  SELECT DISTINCT `Ano` FROM `tblTurma`
   WHERE `deleted` <> 1 AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo AND IFNULL(`Ano`, '') <> '' ORDER BY `Ano`;
END$$
-- TurmaHaveChanges: whether a class row changed after LastTime.
CREATE PROCEDURE `propTurmaHaveChanges`(p_LastTime DATETIME(3))
BEGIN
  DECLARE r TINYINT(1);
  SET r = EXISTS (SELECT 1 FROM `tblTurma` WHERE `UPD` > p_LastTime);
  SELECT r;
END$$
-- TurmaUtilizadorHaveChanges: whether a class membership row changed after LastTime.
CREATE PROCEDURE `propTurmaUtilizadorHaveChanges`(p_LastTime DATETIME(3))
BEGIN
  DECLARE r TINYINT(1);
  SET r = EXISTS (SELECT 1 FROM `tblTurmaUtilizador` WHERE `UPD` > p_LastTime);
  SELECT r;
END$$
-- RegimeEnsinoList.SelectByEstabelecimento: the live teaching regimes the establishment has classes in, that
-- school year.
CREATE PROCEDURE `tblRegimeEnsino_clist_SelectByEstabelecimento`(p_establecimento BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT r.* FROM `r_tblRegimeEnsino` r
   WHERE r.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblEstablecimentoRegimeEnsino` e
      WHERE e.`refRegime` = r.`ID` AND e.`refEstablecimento` = p_establecimento AND e.`refAnoLectivo` = p_anolectivo)
   ORDER BY r.`Nome`, r.`ID`;
END$$
-- AnoList (grades offered): the live grades the establishment has classes of, in that school year, regime and cycle.
CREATE PROCEDURE `tblAno_clist_SelectByEstabelecimentoAnoLetivoRegimeCiclo`(p_establecimento BIGINT, p_anolectivo BIGINT, p_regime BIGINT, p_ciclo BIGINT)
BEGIN
  SELECT a.* FROM `r_tblAno` a
   WHERE a.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblEstablecimentoRegimeEnsino` e
      WHERE e.`refAno` = a.`ID` AND e.`refEstablecimento` = p_establecimento AND e.`refAnoLectivo` = p_anolectivo
        AND e.`refRegime` = p_regime AND e.`refCiclo` = p_ciclo)
   ORDER BY a.`Nome`, a.`ID`;
END$$
-- HorarioList.SelectByTurmas: the live timetable lines of the school year.
CREATE PROCEDURE `tblHorario_clist_SelectRowAll1`(p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblHorario` WHERE `deleted` <> 1 AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo ORDER BY `DiaDaSemana`, `Inicio`, `ID`;
END$$
-- HorarioList.GetAllWithExternalID (timetable import): the school year's live lines that came from outside.
CREATE PROCEDURE `tblHorario_clist_SelectAllWithExternalID`(p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblHorario`
   WHERE `deleted` <> 1 AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo AND IFNULL(`ExternalID`, '') <> '' ORDER BY `ID`;
END$$
-- HorarioList.GetAllWithoutExternalID: the school year's live lines made here (no external ID).
CREATE PROCEDURE `tblHorario_clist_SelectAllWithoutExternalID`(p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblHorario`
   WHERE `deleted` <> 1 AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo AND IFNULL(`ExternalID`, '') = '' ORDER BY `ID`;
END$$
-- HorarioList.SelectDistinctTurmasUtilizadores: one live line of the school year per class and user, the first.
CREATE PROCEDURE `tblHorario_clist_SelectDistinctTurmaUtilizador`(p_anolectivo BIGINT)
BEGIN
  SELECT h.* FROM `r_tblHorario` h
   WHERE h.`ID` IN (SELECT MIN(x.`ID`) FROM `tblHorario` x
      WHERE x.`deleted` <> 1 AND IFNULL(x.`refAnoLectivo`, 0) = p_anolectivo
      GROUP BY IFNULL(x.`refTurma`, 0), IFNULL(x.`refUtilizador`, 0))
   ORDER BY h.`ID`;
END$$
-- HorarioList.SelectByExternalID: the school year's live lines with that external ID.
CREATE PROCEDURE `tblHorario_clist_SelectRowByExternalID`(p_ExternalID LONGTEXT, p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblHorario` WHERE `deleted` <> 1 AND `ExternalID` = p_ExternalID AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo ORDER BY `ID`;
END$$
-- HorarioList.SelectByE360ID: the school year's live lines with that E360 identifier.
CREATE PROCEDURE `tblHorario_clist_SelectRowByE360ID`(p_E360ID LONGTEXT, p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblHorario` WHERE `deleted` <> 1 AND `E360ID` = p_E360ID AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo ORDER BY `ID`;
END$$
-- HorarioList.SelectByProfessor: the school year's live lines whose live room booking names the teacher.
CREATE PROCEDURE `tblHorario_clist_SelectRowByProfessor`(p_professor BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT h.* FROM `r_tblHorario` h
   WHERE h.`deleted` <> 1 AND IFNULL(h.`refAnoLectivo`, 0) = p_anolectivo
     AND EXISTS (SELECT 1 FROM `tblHorarioSala` hs JOIN `tblHorarioSalaProfessor` hp ON hp.`refHorarioSala` = hs.`ID` AND hp.`deleted` <> 1
      WHERE hs.`refHorario` = h.`ID` AND hs.`deleted` <> 1 AND hp.`refProfessor` = p_professor)
   ORDER BY h.`DiaDaSemana`, h.`Inicio`, h.`ID`;
END$$
-- HorarioList.SelectBySala: the school year's live lines booked in the room.
CREATE PROCEDURE `tblHorario_clist_SelectRowBySala`(p_sala BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT h.* FROM `r_tblHorario` h
   WHERE h.`deleted` <> 1 AND IFNULL(h.`refAnoLectivo`, 0) = p_anolectivo
     AND EXISTS (SELECT 1 FROM `tblHorarioSala` hs WHERE hs.`refHorario` = h.`ID` AND hs.`deleted` <> 1 AND hs.`refSala` = p_sala)
   ORDER BY h.`DiaDaSemana`, h.`Inicio`, h.`ID`;
END$$
-- HorarioList.DeleteAll: every live timetable line marked deleted; the rows changed.
CREATE PROCEDURE `propHorario_DeleteAll`()
BEGIN
  UPDATE `tblHorario` SET `deleted` = 1, `UPD` = NOW(3) WHERE `deleted` <> 1;
  SELECT ROW_COUNT();
END$$
-- Horario_DeleteByTurma: the class's live timetable lines marked deleted; the rows changed.
CREATE PROCEDURE `propHorario_DeleteByTurma`(p_turma BIGINT)
BEGIN
  UPDATE `tblHorario` SET `deleted` = 1, `UPD` = NOW(3) WHERE `deleted` <> 1 AND `refTurma` = p_turma;
  SELECT ROW_COUNT();
END$$
-- HorarioSalaList.SelectAll: the live room bookings.
CREATE PROCEDURE `tblHorarioSala_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblHorarioSala` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- HorarioSalaProfessorList.SelectAll: the live teacher links of room bookings.
CREATE PROCEDURE `tblHorarioSalaProfessor_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblHorarioSalaProfessor` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- HorarioSalaProfessorList.SelectBySala: the live teacher links of the room's live bookings.
CREATE PROCEDURE `tblHorarioSalaProfessor_clist_SelectRowBySala`(p_sala BIGINT)
BEGIN
  SELECT p.* FROM `r_tblHorarioSalaProfessor` p JOIN `tblHorarioSala` hs ON hs.`ID` = p.`refHorarioSala`
   WHERE p.`deleted` <> 1 AND hs.`deleted` <> 1 AND hs.`refSala` = p_sala ORDER BY p.`ID`;
END$$
-- HorarioSalaProfessorList.SelectByExternalID (timetable import): the live teacher links with that external ID.
CREATE PROCEDURE `tblHorarioSalaProfessor_clist_SelectRowExternalID`(p_ExternalID LONGTEXT)
BEGIN
  SELECT * FROM `r_tblHorarioSalaProfessor` WHERE `deleted` <> 1 AND `ExternalID` = p_ExternalID ORDER BY `ID`;
END$$
-- FaltasTipoList.SelectAll: the live kinds of absence.
CREATE PROCEDURE `tblFaltasTipo_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblFaltasTipo` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- FaltasUtilizadorList.SelectAll: the live absences.
CREATE PROCEDURE `tblFaltasUtilizador_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblFaltasUtilizador` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- FaltasUtilizadorList (a pupil's absences in a school year): the user's live absences recorded on their live
-- row of that year.
CREATE PROCEDURE `tblFaltasUtilizador_clist_SelectByUtilizadorAnoLectivo`(p_utilizador BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT f.* FROM `r_tblFaltasUtilizador` f JOIN `tblUtilizadorAnoLectivo` a ON a.`ID` = f.`refUtilizadorAnoLectivo`
   WHERE f.`deleted` <> 1 AND a.`deleted` <> 1 AND a.`refUtilizador` = p_utilizador AND a.`refAnoLectivo` = p_anolectivo
   ORDER BY f.`HoraDisciplina`, f.`ID`;
END$$
-- NotasUtilizadorList.SelectAll: the live grades.
CREATE PROCEDURE `tblNotasUtilizador_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblNotasUtilizador` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- NotasUtilizadorList (a pupil's grades in a school year): the live grades on the user's live row of that year.
CREATE PROCEDURE `tblNotasUtilizador_clist_SelectByUtilizador`(p_utilizador BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT n.* FROM `r_tblNotasUtilizador` n JOIN `tblUtilizadorAnoLectivo` a ON a.`ID` = n.`refUtilizadorAnoLectivo`
   WHERE n.`deleted` <> 1 AND a.`deleted` <> 1 AND a.`refUtilizador` = p_utilizador AND a.`refAnoLectivo` = p_anolectivo
   ORDER BY n.`refNotasPeriodo`, n.`Disciplina`, n.`ID`;
END$$
-- NotasUtilizadorList (by the year's number, e.g. 2024): the live grades on the user's live row of the live
-- school year with that number.
CREATE PROCEDURE `tblNotasUtilizador_clist_SelectByUtilizadorAnoLectivo`(p_utilizador BIGINT, p_ano INT)
BEGIN
  SELECT n.* FROM `r_tblNotasUtilizador` n JOIN `tblUtilizadorAnoLectivo` a ON a.`ID` = n.`refUtilizadorAnoLectivo`
    JOIN `tblAnoLectivo` al ON al.`ID` = a.`refAnoLectivo`
   WHERE n.`deleted` <> 1 AND a.`deleted` <> 1 AND al.`deleted` <> 1 AND a.`refUtilizador` = p_utilizador AND al.`Ano` = p_ano
   ORDER BY n.`refNotasPeriodo`, n.`Disciplina`, n.`ID`;
END$$
-- NotasPeriodoList (the periods a pupil has grades in): the live periods with a live grade on the user's live
-- row of that school year.
CREATE PROCEDURE `tblNotasPeriodo_clist_SelectByUtilizador`(p_utilizador BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT p.* FROM `r_tblNotasPeriodo` p
   WHERE p.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblNotasUtilizador` n JOIN `tblUtilizadorAnoLectivo` a ON a.`ID` = n.`refUtilizadorAnoLectivo`
      WHERE n.`refNotasPeriodo` = p.`ID` AND n.`deleted` <> 1 AND a.`deleted` <> 1
        AND a.`refUtilizador` = p_utilizador AND a.`refAnoLectivo` = p_anolectivo)
   ORDER BY p.`ID`;
END$$
-- NotasPublicacaoList.SelectAll: the live grade publications.
CREATE PROCEDURE `tblNotasPublicacao_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblNotasPublicacao` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- UtilizadorAnoLectivoList.SelectAll: the live user rows of school years.
CREATE PROCEDURE `tblUtilizadorAnoLectivo_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblUtilizadorAnoLectivo` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- UpdatePostosList (installed versions): the live installation records, the latest first.
CREATE PROCEDURE `tblUpdatePostos_clist_SelectAllOrderByDataDesc`()
BEGIN
  SELECT * FROM `r_tblUpdatePostos` WHERE `deleted` <> 1 ORDER BY `Data` DESC, `ID` DESC;
END$$
-- UpdatesDisponiveisList.SelectAll (by date): the live available updates, the oldest first.
CREATE PROCEDURE `tblUpdatesDisponiveis_clist_SelectAllOrderByData`()
BEGIN
  SELECT * FROM `r_tblUpdatesDisponiveis` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- UpdatesDisponiveisList.GetUpdatesDisponiveis: the live updates allowed to install, the oldest first (as
-- Sige3Updater reads them).
CREATE PROCEDURE `tblUpdatesDisponiveis_clist_SelectNewUpdates`()
BEGIN
  SELECT * FROM `r_tblUpdatesDisponiveis` WHERE `deleted` <> 1 AND `AllowUpdate` = 1 ORDER BY `Data`, `ID`;
END$$
-- ClsImportacaoProdesis.GetLastData: the date of the last Prodesis import (the live tblImportacaoProdesis
-- row's); NULL before the first import (the caller's cast then throws, as it says).
CREATE PROCEDURE `propImportacaoProdesisGetData`()
BEGIN
  DECLARE r DATETIME(3);
  SELECT `UltimaData` INTO r FROM `tblImportacaoProdesis` WHERE `deleted` <> 1 ORDER BY `ID` DESC LIMIT 1;
  SELECT r;
END$$
-- ClsImportacaoProdesis.SetLastData: stores the date of the last import on the live row (made on the first
-- import); the date stored.
CREATE PROCEDURE `propImportacaoProdesisSetData`(p_data DATETIME(3))
BEGIN
  UPDATE `tblImportacaoProdesis` SET `UltimaData` = p_data, `UPD` = NOW(3) WHERE `deleted` <> 1;
  IF ROW_COUNT() = 0 THEN
    INSERT INTO `tblImportacaoProdesis` (`UPD`, `deleted`, `UltimaData`) VALUES (NOW(3), 0, p_data);
  END IF;
  SELECT p_data;
END$$
-- MensagemRegraEnvioDestinatario (to whom a class may write): the live recipient rows of the message rules
-- whose live sender row names the class.
CREATE PROCEDURE `tblMensagemRegraEnvioDestinatario_clist_SelectByRemetenteTurmaID`(p_turma BIGINT)
BEGIN
  SELECT d.* FROM `r_tblMensagemRegraEnvioDestinatario` d
   WHERE d.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblMensagemRegraEnvioRemetente` r
      WHERE r.`refMensagemRegraEnvio` = d.`refMensagemRegraEnvio` AND r.`refTurma` = p_turma AND r.`deleted` <> 1)
   ORDER BY d.`ID`;
END$$
DELIMITER ;
