-- Users (UtilizadorList's loaders): list procedures, from their names, arguments and callers.
-- A user is in a school year through a live tblUtilizadorAnoLectivo row (tier, establishment, school access rule);
-- a school year argument of 0 means any year. A user is in a class through tblTurmaUtilizador, in a group through
-- tblUtilizadorGrupos. A passage let through is a live tblUtilizadorAcesso row, manual or TipoAcesso 5 (as
-- db/45_acessos.sql reads them), InOut 5 entry / 6 exit.

-- Who is inside: the users whose last passage let through is an entry.
CREATE VIEW `aux_UtilizadorDentro` AS
SELECT a.`refUtilizador` FROM `tblUtilizadorAcesso` a
 WHERE a.`deleted` <> 1 AND a.`InOut` = 5 AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
   AND NOT EXISTS (SELECT 1 FROM `tblUtilizadorAcesso` b WHERE b.`refUtilizador` = a.`refUtilizador` AND b.`deleted` <> 1
        AND b.`InOut` IN (5, 6) AND (b.`Manual` = 1 OR b.`TipoAcesso` = 5) AND (b.`Data` > a.`Data` OR (b.`Data` = a.`Data` AND b.`ID` > a.`ID`)));

-- A user's access rules: his own (tblAcessoRegraUtilizador), his groups' (tblAcessoRegraUtilizadorGrupo) and the
-- school access rule of his school years.
CREATE VIEW `aux_UtilizadorRegra` AS
SELECT r.`refUtilizador`, r.`refAcessoRegra` FROM `tblAcessoRegraUtilizador` r WHERE r.`deleted` <> 1
UNION SELECT g.`refUtilizador`, rg.`refAcessoRegra` FROM `tblAcessoRegraUtilizadorGrupo` rg
  JOIN `tblUtilizadorGrupos` g ON g.`refUtilizadorGrupo` = rg.`refUtilizadorGrupo` AND g.`deleted` <> 1 WHERE rg.`deleted` <> 1
UNION SELECT a.`refUtilizador`, a.`refAcessoRegraEscolar` FROM `tblUtilizadorAnoLectivo` a
 WHERE a.`deleted` <> 1 AND a.`UsaAcessoEscolar` = 1 AND IFNULL(a.`refAcessoRegraEscolar`, 0) <> 0;

DELIMITER $$
CREATE FUNCTION `aux_NoAno`(p_ut BIGINT, p_ano BIGINT) RETURNS TINYINT(1) READS SQL DATA
BEGIN
  RETURN p_ano = 0 OR EXISTS (SELECT 1 FROM `tblUtilizadorAnoLectivo` a WHERE a.`refUtilizador` = p_ut AND a.`refAnoLectivo` = p_ano AND a.`deleted` <> 1);
END$$
CREATE FUNCTION `aux_NaTurma`(p_ut BIGINT, p_turma BIGINT) RETURNS TINYINT(1) READS SQL DATA
BEGIN
  RETURN EXISTS (SELECT 1 FROM `tblTurmaUtilizador` t WHERE t.`refUtilizador` = p_ut AND t.`refTurma` = p_turma AND t.`deleted` <> 1);
END$$
CREATE FUNCTION `aux_NoGrupo`(p_ut BIGINT, p_grupo BIGINT) RETURNS TINYINT(1) READS SQL DATA
BEGIN
  RETURN EXISTS (SELECT 1 FROM `tblUtilizadorGrupos` g WHERE g.`refUtilizador` = p_ut AND g.`refUtilizadorGrupo` = p_grupo AND g.`deleted` <> 1);
END$$
-- Whether the user is in a live class of the school year (0: of any year).
CREATE FUNCTION `aux_TemTurma`(p_ut BIGINT, p_ano BIGINT) RETURNS TINYINT(1) READS SQL DATA
BEGIN
  RETURN EXISTS (SELECT 1 FROM `tblTurmaUtilizador` tu JOIN `tblTurma` t ON t.`ID` = tu.`refTurma` AND t.`deleted` <> 1
    WHERE tu.`refUtilizador` = p_ut AND tu.`deleted` <> 1 AND (p_ano = 0 OR t.`refAnoLectivo` = p_ano));
END$$

-- UtilizadorList (attendance reports): the live pupils of the classes in the timetable of the teacher (by ExternalID)
-- in the school years that overlap inicio..fim.
CREATE PROCEDURE `tblUtilizador_clist_AssiduidadeAlunos`(p_idFuncionario LONGTEXT, p_inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  CALL `tblUtilizador_clist_AssiduidadeAlunosPorTurma`(p_idFuncionario, p_inicio, p_fim, NULL);
END$$
-- The same, of the class with that ExternalID only (NULL: every class).
CREATE PROCEDURE `tblUtilizador_clist_AssiduidadeAlunosPorTurma`(p_idFuncionario LONGTEXT, p_inicio DATETIME(3), p_fim DATETIME(3), p_IdTurma LONGTEXT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND u.`Tipo` = 1 AND EXISTS (SELECT 1 FROM `tblTurmaUtilizador` tu
      JOIN `tblTurma` t ON t.`ID` = tu.`refTurma` AND t.`deleted` <> 1
      JOIN `tblAnoLectivo` al ON al.`ID` = t.`refAnoLectivo` AND DATE(al.`Inicio`) <= DATE(p_fim) AND DATE(al.`Fim`) >= DATE(p_inicio)
      JOIN `tblHorario` h ON h.`refTurma` = t.`ID` AND h.`deleted` <> 1
      JOIN `tblUtilizador` p ON p.`ID` = h.`refUtilizador` AND p.`ExternalID` = p_idFuncionario
     WHERE tu.`refUtilizador` = u.`ID` AND tu.`deleted` <> 1 AND (p_IdTurma IS NULL OR t.`ExternalID` = p_IdTurma))
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectByDateLimited (terminal sync): the users changed after data up to datalimite, deleted ones
-- too (so that their removal reaches the terminals), the oldest change first.
CREATE PROCEDURE `tblUtilizador_clist_GetUpdatesByDateLimited`(p_data DATETIME(3), p_datalimite DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUtilizador` WHERE `UPD` > p_data AND `UPD` <= p_datalimite ORDER BY `UPD`, `ID`;
END$$
-- UtilizadorList.GetStaticUpdatesByTipo / GetUpdatesByGrupoTipo: the users of the type changed after Upd.
CREATE PROCEDURE `tblUtilizador_clist_GetUpdatesByTipo`(p_Upd DATETIME(3), p_Tipo INT)
BEGIN
  SELECT * FROM `r_tblUtilizador` WHERE `UPD` > p_Upd AND `Tipo` = p_Tipo ORDER BY `UPD`, `ID`;
END$$
-- UtilizadorList.SelectByAutoConsumo: the live users with a live self-consumption account (ContaTipos.AutoConsumo 6).
CREATE PROCEDURE `tblUtilizador_clist_SelectByRowAutoConsumo`()
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblUtilizadorConta` c WHERE c.`refUtilizador` = u.`ID` AND c.`Tipo` = 6 AND c.`deleted` <> 1)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectByGrupoTipo / SelectByNotGrupoTipo: the live users of the school year in a live group of the
-- type / in none.
CREATE PROCEDURE `tblUtilizador_clist_SelectByRowGrupoTipo`(p_Tipo INT, p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND `aux_NoAno`(u.`ID`, p_anolectivo) AND EXISTS (SELECT 1 FROM `tblUtilizadorGrupos` l
      JOIN `tblUtilizadorGrupo` g ON g.`ID` = l.`refUtilizadorGrupo` AND g.`deleted` <> 1 AND g.`Tipo` = p_Tipo
     WHERE l.`refUtilizador` = u.`ID` AND l.`deleted` <> 1)
   ORDER BY u.`Nome`, u.`ID`;
END$$
CREATE PROCEDURE `tblUtilizador_clist_SelectByRowNotGrupoTipo`(p_Tipo INT, p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND `aux_NoAno`(u.`ID`, p_anolectivo) AND NOT EXISTS (SELECT 1 FROM `tblUtilizadorGrupos` l
      JOIN `tblUtilizadorGrupo` g ON g.`ID` = l.`refUtilizadorGrupo` AND g.`deleted` <> 1 AND g.`Tipo` = p_Tipo
     WHERE l.`refUtilizador` = u.`ID` AND l.`deleted` <> 1)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- The live users whose terminal user ID (tblCustomUtilizador.ZKTecoID) is uid.
CREATE PROCEDURE `tblUtilizador_clist_SelectByUID`(p_uid BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblCustomUtilizador` c WHERE c.`refUtilizador` = u.`ID` AND c.`ZKTecoID` = p_uid AND c.`deleted` <> 1)
   ORDER BY u.`ID`;
END$$
-- UtilizadorList.GetByRegraAcesso: the live users whose school year row gives them that school access rule.
CREATE PROCEDURE `tblUtilizador_clist_SelectByrefAcessoRegraEscolar`(p_refAcessoRegraEscolar BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblUtilizadorAnoLectivo` a WHERE a.`refUtilizador` = u.`ID` AND a.`deleted` <> 1
      AND a.`refAcessoRegraEscolar` = p_refAcessoRegraEscolar AND (p_anolectivo = 0 OR a.`refAnoLectivo` = p_anolectivo))
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- The live users inside now of the class with that ExternalID.
CREATE PROCEDURE `tblUtilizador_clist_SelectDentroByTurmaExternalID`(p_IdTurma LONGTEXT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND u.`ID` IN (SELECT d.`refUtilizador` FROM `aux_UtilizadorDentro` d)
     AND EXISTS (SELECT 1 FROM `tblTurmaUtilizador` tu JOIN `tblTurma` t ON t.`ID` = tu.`refTurma` AND t.`deleted` <> 1
      WHERE tu.`refUtilizador` = u.`ID` AND tu.`deleted` <> 1 AND t.`ExternalID` = p_IdTurma)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectAcompanhantes: the live users who escort someone (a live tblAcessosAcompanhados row).
CREATE PROCEDURE `tblUtilizador_clist_SelectRowAcompanhantes`()
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblAcessosAcompanhados` a WHERE a.`refUtilizadorAcompanhante` = u.`ID` AND a.`deleted` <> 1)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- The live users of the school year, by name / by process number (UtilizadorList.SelectAllByProcesso) / those
-- not operators (UtilizadorList.SelectNonOperators).
CREATE PROCEDURE `tblUtilizador_clist_SelectRowAll1`(p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u WHERE u.`deleted` <> 1 AND `aux_NoAno`(u.`ID`, p_anolectivo) ORDER BY u.`Nome`, u.`ID`;
END$$
CREATE PROCEDURE `tblUtilizador_clist_SelectRowAllByProcesso`(p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u WHERE u.`deleted` <> 1 AND `aux_NoAno`(u.`ID`, p_anolectivo) ORDER BY u.`Processo`, u.`ID`;
END$$
CREATE PROCEDURE `tblUtilizador_clist_SelectRowAllNotOperador`(p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND `aux_NoAno`(u.`ID`, p_anolectivo)
     AND NOT EXISTS (SELECT 1 FROM `corOperador` o WHERE o.`refUtilizador` = u.`ID` AND o.`deleted` <> 1)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectRowAllToNewOperador (a new operator's user): the live users not yet an operator.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowAllToNewOperador`()
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND NOT EXISTS (SELECT 1 FROM `corOperador` o WHERE o.`refUtilizador` = u.`ID` AND o.`deleted` <> 1)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.GetByTerminalAssiduidade: the live users enrolled on the biometric terminal.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByBioTerminalAssiduidade`(p_TerminalID BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `BioUtilizadorAcessoTerminal` t WHERE t.`refUtilizadorID` = u.`ID` AND t.`refTerminalID` = p_TerminalID AND t.`deleted` <> 1)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- The live users with a positive points balance that expires from datai up to (not including) dataf
-- (as propGetPontosToExpire counts it).
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByBonificacaoToExpirar`(p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND u.`ID` IN (SELECT c.`refUtilizador` FROM `tblBonificacaoUtilizadorCC` c
      WHERE c.`deleted` <> 1 AND c.`Validade` >= p_datai AND c.`Validade` < p_dataf
      GROUP BY c.`refUtilizador`, c.`refBonificacao`, c.`refPeriodo`, c.`Validade` HAVING SUM(c.`Pontos`) > 0)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- The live users of the tier in the school year who are in a class of the cycle.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByCicloEscalao`(p_refCiclo BIGINT, p_refEscalo BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblUtilizadorAnoLectivo` a WHERE a.`refUtilizador` = u.`ID` AND a.`deleted` <> 1
      AND a.`refEscalao` = p_refEscalo AND (p_anolectivo = 0 OR a.`refAnoLectivo` = p_anolectivo))
     AND EXISTS (SELECT 1 FROM `tblTurmaUtilizador` tu JOIN `tblTurma` t ON t.`ID` = tu.`refTurma` AND t.`deleted` <> 1
      WHERE tu.`refUtilizador` = u.`ID` AND tu.`deleted` <> 1 AND t.`refCiclo` = p_refCiclo AND (p_anolectivo = 0 OR t.`refAnoLectivo` = p_anolectivo))
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectByEscalao: the live users whose school year row has the tier.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByEscalao`(p_ID BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblUtilizadorAnoLectivo` a WHERE a.`refUtilizador` = u.`ID` AND a.`deleted` <> 1
      AND a.`refEscalao` = p_ID AND (p_anolectivo = 0 OR a.`refAnoLectivo` = p_anolectivo))
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- Utilizador.GetByExternalIDStart: the live users whose ExternalID starts with the value.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByExternalIDStart`(p_ExternalID LONGTEXT)
BEGIN
  SELECT * FROM `r_tblUtilizador` WHERE `deleted` <> 1 AND LEFT(`ExternalID`, CHAR_LENGTH(p_ExternalID)) = p_ExternalID ORDER BY `ExternalID`, `ID`;
END$$
-- UtilizadorList.SelectByGrupoSemTurma / SelectByGrupoTurma: the group's live users of the school year in no class
-- of that year / in the class.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByGrupoSemTurma`(p_ID BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND `aux_NoGrupo`(u.`ID`, p_ID) AND `aux_NoAno`(u.`ID`, p_anolectivo) AND NOT `aux_TemTurma`(u.`ID`, p_anolectivo)
   ORDER BY u.`Nome`, u.`ID`;
END$$
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByGrupoTurma`(p_Grupo BIGINT, p_Turma BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND `aux_NoGrupo`(u.`ID`, p_Grupo) AND `aux_NaTurma`(u.`ID`, p_Turma) AND `aux_NoAno`(u.`ID`, p_anolectivo)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectByNomes / SelectByNomesGrupo / SelectByNomesTurma (search; the caller makes the LIKE pattern,
-- "Ana Silva" -> "%Ana%Silva%"): the live users whose name or full name matches, of the group, and of the class in
-- the school year.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByNomes`(p_valor LONGTEXT)
BEGIN
  SELECT * FROM `r_tblUtilizador`
   WHERE `deleted` <> 1 AND (`Nome` LIKE p_valor OR `NomeCompleto` LIKE p_valor) ORDER BY `Nome`, `ID`;
END$$
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByNomesGrupo`(p_valor LONGTEXT, p_grupo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND (u.`Nome` LIKE p_valor OR u.`NomeCompleto` LIKE p_valor) AND `aux_NoGrupo`(u.`ID`, p_grupo)
   ORDER BY u.`Nome`, u.`ID`;
END$$
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByNomesTurma`(p_valor LONGTEXT, p_grupo BIGINT, p_turma BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND (u.`Nome` LIKE p_valor OR u.`NomeCompleto` LIKE p_valor)
     AND `aux_NoGrupo`(u.`ID`, p_grupo) AND `aux_NaTurma`(u.`ID`, p_turma) AND `aux_NoAno`(u.`ID`, p_anolectivo)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.GetByNumero (search): the live users with that process number or a live card of that number.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByNumeros`(p_valor BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND (u.`Processo` = p_valor OR EXISTS (SELECT 1 FROM `tblCartao` c
      WHERE c.`refUtilizador` = u.`ID` AND c.`CardNumber` = p_valor AND c.`deleted` <> 1))
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectByNotEstado / SelectByNotTipo: the live users of another state / type.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByNotEstado`(p_Estado INT)
BEGIN
  SELECT * FROM `r_tblUtilizador` WHERE `deleted` <> 1 AND IFNULL(`Estado`, 0) <> p_Estado ORDER BY `Nome`, `ID`;
END$$
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByNotTipo`(p_Tipo INT)
BEGIN
  SELECT * FROM `r_tblUtilizador` WHERE `deleted` <> 1 AND IFNULL(`Tipo`, 0) <> p_Tipo ORDER BY `Nome`, `ID`;
END$$
-- Utilizador.GetByProcessoTipo: the live users of the type with that process number.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByProcessoTipo`(p_Processo BIGINT, p_tipo INT)
BEGIN
  SELECT * FROM `r_tblUtilizador` WHERE `deleted` <> 1 AND `Processo` = p_Processo AND `Tipo` = p_tipo ORDER BY `ID`;
END$$
-- UtilizadorList.GetProfessoresBySala: the live teachers of the room's timetable (tblHorarioSalaProfessor).
CREATE PROCEDURE `tblUtilizador_clist_SelectRowBySala`(p_SalaID BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblHorarioSalaProfessor` hp
      JOIN `tblHorarioSala` hs ON hs.`ID` = hp.`refHorarioSala` AND hs.`deleted` <> 1 AND hs.`refSala` = p_SalaID
     WHERE hp.`refProfessor` = u.`ID` AND hp.`deleted` <> 1)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectBySemGrupo / SelectBySemTurma: the live users in no live group / of the school year in no class.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowBySemGrupo`()
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND NOT EXISTS (SELECT 1 FROM `tblUtilizadorGrupos` l JOIN `tblUtilizadorGrupo` g ON g.`ID` = l.`refUtilizadorGrupo` AND g.`deleted` <> 1
      WHERE l.`refUtilizador` = u.`ID` AND l.`deleted` <> 1)
   ORDER BY u.`Nome`, u.`ID`;
END$$
CREATE PROCEDURE `tblUtilizador_clist_SelectRowBySemTurma`(p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND `aux_NoAno`(u.`ID`, p_anolectivo) AND NOT `aux_TemTurma`(u.`ID`, p_anolectivo)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectByTRPerfil (the TR2000 attendance clock): the live users of the clock profile, themselves or
-- through a group of theirs.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByTRPerfil`(p_perfil BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblTR2000Utilizador` t WHERE t.`refTR2000Perfil` = p_perfil AND t.`deleted` <> 1
      AND (t.`refUtilizador` = u.`ID` OR `aux_NoGrupo`(u.`ID`, t.`refUtilizadorGrupo`)))
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- Terceiro.Dependentes: the client's live dependants (tblTerceiroDependente).
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByTerceiro`(p_TerceiroID BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblTerceiroDependente` d WHERE d.`refUtilizador` = u.`ID` AND d.`refTerceiro` = p_TerceiroID AND d.`deleted` <> 1)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.GetListaByTerminalV2: the live users with an access rule whose profile covers the access point.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByTerminalV2`(p_AcessoPontoID BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND u.`ID` IN (SELECT ur.`refUtilizador` FROM `aux_UtilizadorRegra` ur
      JOIN `tblAcessoRegraProfiles` rp ON rp.`refAcessoRegra` = ur.`refAcessoRegra` AND rp.`deleted` <> 1 AND rp.`refAcessoPonto` = p_AcessoPontoID)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.GetListaByTerminalV2Assiduidade: the live users linked to the access point for attendance
-- (tblAcessosUtilizador); none: the caller takes everyone.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByTerminalV2Assiduidade`(p_AcessoPontoID BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblAcessosUtilizador` a WHERE a.`refUtilizador` = u.`ID` AND a.`refAcessoPonto` = p_AcessoPontoID AND a.`deleted` <> 1)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectbyTipoConta: the live users with a live account of the type.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByTipoConta`(p_TipoConta INT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblUtilizadorConta` c WHERE c.`refUtilizador` = u.`ID` AND c.`Tipo` = p_TipoConta AND c.`deleted` <> 1)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectByGrupoTipoTurma / SelectAlunosByTurma / SelectByTurma: the class's live users (of the type).
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByTipoTurma`(p_Tipo INT, p_Turma BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u WHERE u.`deleted` <> 1 AND u.`Tipo` = p_Tipo AND `aux_NaTurma`(u.`ID`, p_Turma) ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectByTurno: the live users of the school year on the meal shift.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByTurno`(p_Turno BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u WHERE u.`deleted` <> 1 AND u.`refTurno` = p_Turno AND `aux_NoAno`(u.`ID`, p_anolectivo) ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectByUPD: the live users changed after the date.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByUPD`(p_UPD DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUtilizador` WHERE `deleted` <> 1 AND `UPD` > p_UPD ORDER BY `UPD`, `ID`;
END$$
-- UtilizadorList.SelectComCartao / SelectComCartaoByTipo / SelectSemCartao: the live users (of the type / of the
-- school year) with a live card / with none.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowComCartao`()
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblCartao` c WHERE c.`refUtilizador` = u.`ID` AND c.`deleted` <> 1) ORDER BY u.`Nome`, u.`ID`;
END$$
CREATE PROCEDURE `tblUtilizador_clist_SelectRowComCartaoByTipo`(p_Tipo INT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND u.`Tipo` = p_Tipo AND EXISTS (SELECT 1 FROM `tblCartao` c WHERE c.`refUtilizador` = u.`ID` AND c.`deleted` <> 1)
   ORDER BY u.`Nome`, u.`ID`;
END$$
CREATE PROCEDURE `tblUtilizador_clist_SelectRowSemCartao`(p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND `aux_NoAno`(u.`ID`, p_anolectivo) AND NOT EXISTS (SELECT 1 FROM `tblCartao` c WHERE c.`refUtilizador` = u.`ID` AND c.`deleted` <> 1)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectComCredito: the live users with money on their accounts (the live movements of their
-- accounts' plans sum below zero).
CREATE PROCEDURE `tblUtilizador_clist_SelectRowComCredito`()
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND (SELECT SUM(cc.`Valor`) FROM `tblPlanoCC` cc JOIN `tblUtilizadorConta` c ON c.`refPlano` = cc.`refPlano` AND c.`deleted` <> 1
      WHERE c.`refUtilizador` = u.`ID` AND cc.`deleted` <> 1) < 0
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.SelectDentroByTipo (SelectVisitantesDentro): the live users of the type inside now.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowDentroByTipo`(p_Tipo INT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND u.`Tipo` = p_Tipo AND u.`ID` IN (SELECT d.`refUtilizador` FROM `aux_UtilizadorDentro` d) ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList.GetNewToMB (AgendaProcessamentoMB.CheckNovosClientes, which gives each one a reference through
-- Utilizador.UpdateReferencia): the live users with no Multibanco reference (tblMBReferencia) yet.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowNewToMB`()
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`deleted` <> 1 AND NOT EXISTS (SELECT 1 FROM `tblMBReferencia` r WHERE r.`refUtilizador` = u.`ID`)
   ORDER BY u.`ID`;
END$$
DELIMITER ;
