-- Pre-enrolment: applicants (tblPIUtilizador), registrations (tblPIInscricao), their states, runs and
-- places, from their names, arguments and callers. A reference 0 is stored as NULL (PIEstados.PreInscrito
-- is 0, so an applicant's refEstado compares through IFNULL). PIEstados: 0 pre-enrolled, 1 renewal,
-- 2 withdrew, 3 selected, 4 enrolled.
-- The state a registration is in: that of its latest live state row (tblPIInscricaoEstado).
CREATE VIEW `tblPIInscricaoEstadoActual` AS
  SELECT e.`refPIInscricao`, e.`Estado` FROM `tblPIInscricaoEstado` e
   WHERE e.`deleted` <> 1 AND e.`ID` = (SELECT MAX(x.`ID`) FROM `tblPIInscricaoEstado` x
      WHERE x.`refPIInscricao` = e.`refPIInscricao` AND x.`deleted` <> 1);
DELIMITER $$
-- PIUtilizadorList.SelectByEstadoAnosEscolarELectivo: the live applicants in that state, for that grade and school year.
CREATE PROCEDURE `tblPIUtilizador_clist_SelectRowByEstadoAnosEscolarELectivo`(p_estado INT, p_ano BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblPIUtilizador`
   WHERE `deleted` <> 1 AND IFNULL(`refEstado`, 0) = p_estado AND `refAnoEscolaridade` = p_ano
     AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo
   ORDER BY `NumeroOrdem`, `ID`;
END$$
-- PIProcessamentoList.GetNextProcessamento: the latest run number of the school year (an int, as the caller
-- unboxes it); NULL when the year has no run yet.
CREATE PROCEDURE `propNextPIProcessamento`(p_anolectivo BIGINT)
BEGIN
  DECLARE n INT;
  SELECT MAX(`NumeroProcessamento`) INTO n FROM `tblPIProcessamento`
   WHERE `deleted` <> 1 AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo;
  SELECT n;
END$$
-- PIUtilizador.GetNumero: the order number an applicant keeps in the school year: the number asked for when no
-- other live applicant of that year holds it (nor a reserved number, tblPINumero), else the next free one.
CREATE PROCEDURE `propGetPINumeroByAnoLectivo`(p_anolectivo BIGINT, p_numero INT, p_piutilizador BIGINT)
BEGIN
  DECLARE n INT;
  IF p_numero > 0 AND NOT EXISTS (SELECT 1 FROM `tblPIUtilizador` WHERE `deleted` <> 1 AND `ID` <> p_piutilizador
        AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo AND `NumeroOrdem` = p_numero)
      AND NOT EXISTS (SELECT 1 FROM `tblPINumero` WHERE `deleted` <> 1 AND IFNULL(`refAnoLEctivo`, 0) = p_anolectivo
        AND `numero` = p_numero) THEN
    SET n = p_numero;
  ELSE
    SELECT GREATEST(
        IFNULL((SELECT MAX(`NumeroOrdem`) FROM `tblPIUtilizador` WHERE `deleted` <> 1 AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo), 0),
        IFNULL((SELECT MAX(`numero`) FROM `tblPINumero` WHERE `deleted` <> 1 AND IFNULL(`refAnoLEctivo`, 0) = p_anolectivo), 0)) + 1
      INTO n;
  END IF;
  SELECT n;
END$$
-- PINumer_Insert: reserves an order number of the school year (a tblPINumero row, arguments in its insert
-- order); the new row's ID.
CREATE PROCEDURE `propPINumer_Insert`(p_deleted INT, p_numero INT, p_PC BIGINT, p_refAnoLEctivo BIGINT, p_USR BIGINT)
BEGIN
  INSERT INTO `tblPINumero` (`UPD`, `deleted`, `numero`, `PC`, `refAnoLEctivo`, `USR`)
  VALUES (NOW(3), p_deleted, p_numero, p_PC, NULLIF(p_refAnoLEctivo, 0), p_USR);
  SELECT LAST_INSERT_ID();
END$$
-- GetPIInscricaoEstado: the state the registration is in (an int); NULL when it has no state row.
CREATE PROCEDURE `propGetPIInscricaoEstado`(p_inscricao BIGINT)
BEGIN
  DECLARE r INT;
  SELECT `Estado` INTO r FROM `tblPIInscricaoEstadoActual` WHERE `refPIInscricao` = p_inscricao;
  SELECT r;
END$$
-- ProcessaOfuscamentoPI (data protection): the personal data of the live applicants that never became pupils
-- and were last changed more than p_meses months ago is blanked; how many applicants (an int).
CREATE PROCEDURE `propProcessaOfuscamentoPI`(p_meses INT)
BEGIN
  UPDATE `tblPIUtilizador` SET `Nome` = CONCAT('PI ', `ID`), `BI` = '', `NIF` = '', `DataNascimento` = NULL, `Rua` = '.',
         `CodigoPostal` = '.', `CodigoPostalExtencao` = '.', `CodigoPostalDesignacao` = '.', `Localidade` = '.',
         `Naturalidade` = '', `Mae` = '', `Pai` = '', `NIFMae` = '', `NIFPai` = '', `MoradaMae` = '', `MoradaPai` = '',
         `CodigoPostalMae` = '', `CodigoPostalPai` = '', `LocalidadeMae` = '', `LocalidadePai` = '', `EmailMae` = '', `EmailPai` = '',
         `TelefoneMae` = '', `TelefonePai` = '', `TelemovelMae` = '', `TelemovelPai` = '', `TelTrabalhoMae` = '', `TelTrabalhoPai` = '',
         `NomeOutros1` = '', `NomeOutros2` = '', `NomeOutros3` = '', `NomeOutros4` = '',
         `ContactoOutros1` = '', `ContactoOutros2` = '', `ContactoOutros3` = '', `ContactoOutros4` = '', `Obs` = '', `UPD` = NOW(3)
   WHERE `deleted` <> 1 AND `refUtilizadorCriado` IS NULL AND `UPD` < DATE_SUB(NOW(3), INTERVAL p_meses MONTH);
  SELECT CAST(ROW_COUNT() AS INT);
END$$
-- PIInscricao lists by state: the school year's live registrations in that state.
CREATE PROCEDURE `tblPIInscricao_clist_SelectRowByEstado`(p_estado INT, p_anolectivo BIGINT)
BEGIN
  SELECT i.* FROM `r_tblPIInscricao` i JOIN `tblPIInscricaoEstadoActual` e ON e.`refPIInscricao` = i.`ID`
   WHERE i.`deleted` <> 1 AND e.`Estado` = p_estado AND IFNULL(i.`refAnoLectivo`, 0) = p_anolectivo
   ORDER BY i.`DataInscricao`, i.`ID`;
END$$
-- The live registrations in that state, of every school year.
CREATE PROCEDURE `tblPIInscricao_clist_SelectRowByOnlyEstado`(p_estado INT)
BEGIN
  SELECT i.* FROM `r_tblPIInscricao` i JOIN `tblPIInscricaoEstadoActual` e ON e.`refPIInscricao` = i.`ID`
   WHERE i.`deleted` <> 1 AND e.`Estado` = p_estado ORDER BY i.`DataInscricao`, i.`ID`;
END$$
-- The live registrations of a run (a live tblPIProcessamentoInscricao link).
CREATE PROCEDURE `tblPIInscricao_clist_SelectRowByProcessamento`(p_processamento BIGINT)
BEGIN
  SELECT i.* FROM `r_tblPIInscricao` i
   WHERE i.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblPIProcessamentoInscricao` p
      WHERE p.`refPInscricao` = i.`ID` AND p.`refPIProcessamento` = p_processamento AND p.`deleted` <> 1)
   ORDER BY i.`DataInscricao`, i.`ID`;
END$$
-- The live registrations of a run for that grade.
CREATE PROCEDURE `tblPIInscricao_clist_SelectRowByProcessamentoAno`(p_processamento BIGINT, p_ano BIGINT)
BEGIN
  SELECT i.* FROM `r_tblPIInscricao` i
   WHERE i.`deleted` <> 1 AND i.`refAno` = p_ano AND EXISTS (SELECT 1 FROM `tblPIProcessamentoInscricao` p
      WHERE p.`refPInscricao` = i.`ID` AND p.`refPIProcessamento` = p_processamento AND p.`deleted` <> 1)
   ORDER BY i.`DataInscricao`, i.`ID`;
END$$
-- The live registrations made from that one (refPIInscricao: renewals).
CREATE PROCEDURE `tblPIInscricao_clist_SelectRowByRefInscricao`(p_inscricao BIGINT)
BEGIN
  SELECT * FROM `r_tblPIInscricao` WHERE `deleted` <> 1 AND `refPIInscricao` = p_inscricao ORDER BY `DataInscricao`, `ID`;
END$$
-- A user's registrations: the live registrations of the applicant that became the user, or recorded for him
-- (a live tblPIRegisto row).
CREATE PROCEDURE `tblPIInscricao_clist_SelectRowByUtilizador`(p_utilizador BIGINT)
BEGIN
  SELECT i.* FROM `r_tblPIInscricao` i
   WHERE i.`deleted` <> 1 AND (EXISTS (SELECT 1 FROM `tblPIUtilizador` u WHERE u.`ID` = i.`refPIUtilizador` AND u.`refUtilizadorCriado` = p_utilizador)
      OR EXISTS (SELECT 1 FROM `tblPIRegisto` r WHERE r.`refPIInscricao` = i.`ID` AND r.`refUtilizador` = p_utilizador AND r.`deleted` <> 1))
   ORDER BY i.`DataInscricao`, i.`ID`;
END$$
-- A user's active registrations: those of the user's registrations still valid today (no validity date, or one
-- not past) that were not withdrawn.
CREATE PROCEDURE `tblPIInscricao_clist_SelectRowActivaByUtilizador`(p_utilizador BIGINT)
BEGIN
  SELECT i.* FROM `r_tblPIInscricao` i LEFT JOIN `tblPIInscricaoEstadoActual` e ON e.`refPIInscricao` = i.`ID`
   WHERE i.`deleted` <> 1 AND IFNULL(e.`Estado`, 0) <> 2 AND (i.`DataValidade` IS NULL OR DATE(i.`DataValidade`) >= CURDATE())
     AND (EXISTS (SELECT 1 FROM `tblPIUtilizador` u WHERE u.`ID` = i.`refPIUtilizador` AND u.`refUtilizadorCriado` = p_utilizador)
      OR EXISTS (SELECT 1 FROM `tblPIRegisto` r WHERE r.`refPIInscricao` = i.`ID` AND r.`refUtilizador` = p_utilizador AND r.`deleted` <> 1))
   ORDER BY i.`DataInscricao`, i.`ID`;
END$$
-- The school year's live registrations in that state that no live run holds yet.
CREATE PROCEDURE `tblPIInscricao_clist_SelectRowForProcessamento`(p_estado INT, p_anolectivo BIGINT)
BEGIN
  SELECT i.* FROM `r_tblPIInscricao` i JOIN `tblPIInscricaoEstadoActual` e ON e.`refPIInscricao` = i.`ID`
   WHERE i.`deleted` <> 1 AND e.`Estado` = p_estado AND IFNULL(i.`refAnoLectivo`, 0) = p_anolectivo
     AND NOT EXISTS (SELECT 1 FROM `tblPIProcessamentoInscricao` p JOIN `tblPIProcessamento` r ON r.`ID` = p.`refPIProcessamento`
      WHERE p.`refPInscricao` = i.`ID` AND p.`deleted` <> 1 AND r.`deleted` <> 1)
   ORDER BY i.`DataInscricao`, i.`ID`;
END$$
-- PIProcessar (a run's candidates): the registrations ForProcessamento gives, with the applicant's best (lowest
-- order) active rule (Regra, 0 when none); those with a rule first, by rule, then by date.
CREATE PROCEDURE `tblPIProcessar_clist_SelectRowForProcessamento`(p_estado INT, p_anolectivo BIGINT)
BEGIN
  SELECT i.`ID`, i.`refPIUtilizador`, i.`DataInscricao`, i.`refAno`,
         IFNULL((SELECT MIN(g.`Ordem`) FROM `tblPIUtilizadorRegra` ur JOIN `tblPIRegra` g ON g.`ID` = ur.`refPIRegra`
           WHERE ur.`refPIUtilizador` = i.`refPIUtilizador` AND ur.`deleted` <> 1 AND g.`deleted` <> 1 AND g.`Activa` = 1), 0) AS `Regra`
    FROM `tblPIInscricao` i JOIN `tblPIInscricaoEstadoActual` e ON e.`refPIInscricao` = i.`ID`
   WHERE i.`deleted` <> 1 AND e.`Estado` = p_estado AND IFNULL(i.`refAnoLectivo`, 0) = p_anolectivo
     AND NOT EXISTS (SELECT 1 FROM `tblPIProcessamentoInscricao` p JOIN `tblPIProcessamento` r ON r.`ID` = p.`refPIProcessamento`
      WHERE p.`refPInscricao` = i.`ID` AND p.`deleted` <> 1 AND r.`deleted` <> 1)
   ORDER BY (`Regra` = 0), `Regra`, i.`DataInscricao`, i.`ID`;
END$$
-- PIRegisto lists: the registration's live records.
CREATE PROCEDURE `tblPIRegisto_clist_SelectRowByInscricao`(p_inscricao BIGINT)
BEGIN
  SELECT * FROM `r_tblPIRegisto` WHERE `deleted` <> 1 AND `refPIInscricao` = p_inscricao ORDER BY `DataRegisto`, `ID`;
END$$
-- PIRegraList.SelectAll: the live rules in their order.
CREATE PROCEDURE `tblPIRegra_clist_SelectRowByOrdem`()
BEGIN
  SELECT * FROM `r_tblPIRegra` WHERE `deleted` <> 1 ORDER BY `Ordem`, `ID`;
END$$
-- PICartaAnoList.SelectByCarta: the letter's live grade links.
CREATE PROCEDURE `tblPICartaAno_clist_SelectRowByCarta`(p_carta BIGINT)
BEGIN
  SELECT * FROM `r_tblPICartaAno` WHERE `deleted` <> 1 AND `refPICarta` = p_carta ORDER BY `ID`;
END$$
-- PIUtilizadorIrmaosList.SelectByPIUtilizador: the live sibling links of the applicant (its base).
CREATE PROCEDURE `tblPIUtilizadorIrmaos_clist_SelectRowByBase`(p_base BIGINT)
BEGIN
  SELECT * FROM `r_tblPIUtilizadorIrmaos` WHERE `deleted` <> 1 AND `refPIUtilizadorBase` = p_base ORDER BY `ID`;
END$$
-- PIUtilizadorIrmaosList.GetByPreInscrito (PIUtilizador.PIUtilizadorIrmaoss, IrmaosPreIncritos, Delete): the
-- applicant's live sibling links, to a pupil or to another applicant (the callers tell them apart).
CREATE PROCEDURE `tblPIUtilizadorIrmaos_clist_SelectUtilizadorRowByPreInscrito`(p_base BIGINT)
BEGIN
  CALL `tblPIUtilizadorIrmaos_clist_SelectRowByBase`(p_base);
END$$
-- PIVagasList.SelectByVagas: the live place settings that offer places, by school year and grade.
CREATE PROCEDURE `tblPIVagas_clist_SelectRowByVagas`()
BEGIN
  SELECT * FROM `r_tblPIVagas` WHERE `deleted` <> 1 AND `Vagas` > 0 ORDER BY `refAnoLectivo`, `refAno`, `ID`;
END$$
-- PIVaga (places left): per grade of the school year, the places set (tblPIVagas) less the live applicants of
-- that grade and year already selected or enrolled (refAno, Vagas).
CREATE PROCEDURE `tblPIVaga_clist_SelectRowVagas`(p_anolectivo BIGINT)
BEGIN
  SELECT v.`refAno`, CAST(SUM(v.`Vagas`) - IFNULL((SELECT COUNT(*) FROM `tblPIUtilizador` u
      WHERE u.`deleted` <> 1 AND u.`refAnoEscolaridade` = v.`refAno` AND IFNULL(u.`refAnoLectivo`, 0) = p_anolectivo
        AND u.`refEstado` IN (3, 4)), 0) AS INT) AS `Vagas`
    FROM `tblPIVagas` v WHERE v.`deleted` <> 1 AND IFNULL(v.`refAnoLectivo`, 0) = p_anolectivo
   GROUP BY v.`refAno` ORDER BY v.`refAno`;
END$$
DELIMITER ;
