-- Locals, points, rules' profiles and translations, escort calls, occurrences, timetables: list and
-- scalar procedures, from their names, arguments and callers. Passage conventions as in 45_acessos.sql
-- (Entrada 5, Saida 6; let through when Manual or TipoAcesso 5).
DELIMITER $$
-- UtilizadoresDentroList.GetAll / GetByUtilizadorTipo: each live local with how many users (of the type;
-- NULL: any) are inside it: their last passage let through there was an entry (refAcessoLocal, Nome, count).
CREATE PROCEDURE `clsUtilizadoresDentro_Rows`(p_tipo INT)
BEGIN
  SELECT l.`ID` AS `refAcessoLocal`, IFNULL(l.`Nome`, '') AS `Nome`,
         CAST((SELECT COUNT(*) FROM `tblUtilizador` u WHERE u.`deleted` <> 1 AND (p_tipo IS NULL OR u.`Tipo` = p_tipo)
           AND (SELECT a.`InOut` FROM `tblUtilizadorAcesso` a
                 WHERE a.`deleted` <> 1 AND a.`refLocal` = l.`ID` AND a.`refUtilizador` = u.`ID` AND a.`InOut` IN (5, 6)
                   AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
                 ORDER BY a.`Data` DESC, a.`ID` DESC LIMIT 1) = 5) AS INT) AS `UtilizadoresDentro`
    FROM `tblAcessoLocal` l WHERE l.`deleted` <> 1 ORDER BY l.`Nome`, l.`ID`;
END$$
CREATE PROCEDURE `clsUtilizadoresDentro_clist_SelectAll`()
BEGIN
  CALL `clsUtilizadoresDentro_Rows`(NULL);
END$$
CREATE PROCEDURE `clsUtilizadoresDentro_clist_SelectByUtilizadorTipo`(p_utilizadorTipo INT)
BEGIN
  CALL `clsUtilizadoresDentro_Rows`(p_utilizadorTipo);
END$$
-- AcessoLocal.VerificaAcessoZona (read as AccessTypes; NULL = none): the direction of the card's last passage
-- let through at a live local of the zone.
CREATE PROCEDURE `propGetLastMovimentoZona`(p_Zona BIGINT, p_cartao BIGINT)
BEGIN
  DECLARE r INT;
  SELECT a.`InOut` INTO r FROM `tblUtilizadorAcesso` a JOIN `tblAcessoLocal` l ON l.`ID` = a.`refLocal` AND l.`deleted` <> 1 AND l.`refAcessoZona` = p_Zona
   WHERE a.`deleted` <> 1 AND a.`refCartao` = p_cartao AND a.`InOut` IN (5, 6) AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
   ORDER BY a.`Data` DESC, a.`ID` DESC LIMIT 1;
  SELECT r;
END$$
-- regAcessoLocalUtilizadorList.SelectRowByUtilizadorPosto: the user's movements (as regAcessoLocalUtilizador_clist_
-- SelectRowByUtilizador) at the points the workstation's gatekeeper shows (corPostoPontoPorteiro), the newest first.
CREATE PROCEDURE `regAcessoLocalUtilizador_clist_SelectRowByUtilizadorPosto`(p_UtilizadorID BIGINT, p_PostoID BIGINT)
BEGIN
  SELECT a.`InOut` AS `AcessoTipo`, a.`ContaLotacao`, a.`Data`, a.`deleted`, a.`ID`, a.`PC`, a.`refLocal` AS `refAcessoLocal`,
         a.`refAcessoRegra`, a.`refGrupoUtilizador`, a.`refUtilizador`, a.`ID` AS `refUtilizadorAcesso`, a.`UPD`, a.`USR`
    FROM `tblUtilizadorAcesso` a
   WHERE a.`deleted` <> 1 AND a.`refUtilizador` = p_UtilizadorID AND a.`InOut` IN (5, 6) AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
     AND EXISTS (SELECT 1 FROM `corPostoPontoPorteiro` pp WHERE pp.`refPosto` = p_PostoID AND pp.`refAcessoPonto` = a.`refPontoAcesso` AND pp.`deleted` <> 1)
   ORDER BY a.`Data` DESC, a.`ID` DESC;
END$$
-- The operators' live links to the security profile.
CREATE PROCEDURE `secOperadorProfile_clist_SelectRowByProfile`(p_ProfileID BIGINT)
BEGIN
  SELECT * FROM `r_secOperadorProfile` WHERE `deleted` <> 1 AND `refSecurityProfile` = p_ProfileID ORDER BY `ID`;
END$$
-- AcessoLocal.SelectForGE (space booking): the live locals a live space-management setting names (tblGestaoEspaco).
CREATE PROCEDURE `tblAcessoLocal_clist_SelectLocalForGE`()
BEGIN
  SELECT l.* FROM `r_tblAcessoLocal` l
   WHERE l.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblGestaoEspaco` g WHERE g.`refAcessoLocal` = l.`ID` AND g.`deleted` <> 1)
   ORDER BY l.`Nome`, l.`ID`;
END$$
-- AcessoLocal.GetByAcessoPonto: the live local of the point.
CREATE PROCEDURE `tblAcessoLocal_clist_SelectRowbyAcessoPonto`(p_PontoID BIGINT)
BEGIN
  SELECT l.* FROM `r_tblAcessoLocal` l JOIN `tblAcessoPonto` p ON p.`refAcessoLocal` = l.`ID` AND p.`ID` = p_PontoID
   WHERE l.`deleted` <> 1 ORDER BY l.`ID`;
END$$
-- AcessoPontoList.SelectPontosByRefLocal: the establishment's live locals.
CREATE PROCEDURE `tblAcessoLocal_clist_SelectRowbyEstablecimento`(p_refEstablecimento BIGINT)
BEGIN
  SELECT * FROM `r_tblAcessoLocal` WHERE `deleted` <> 1 AND `refEstablecimento` = p_refEstablecimento ORDER BY `Nome`, `ID`;
END$$
-- AcessoZona.Locais: the zone's live locals.
CREATE PROCEDURE `tblAcessoLocal_clist_SelectRowbyZona`(p_Zona BIGINT)
BEGIN
  SELECT * FROM `r_tblAcessoLocal` WHERE `deleted` <> 1 AND `refAcessoZona` = p_Zona ORDER BY `Nome`, `ID`;
END$$
-- AcessoPontoElevadorPisoList.GetByPontoAutorizado / NotAutorizado: the live floors of the point's live lifts that
-- the rule profile opens (a live tblAcessoRegraElevadorProfiles row), or does not.
CREATE PROCEDURE `tblAcessoPontoElevadorPiso_Rows`(p_refAcessoPonto BIGINT, p_refAcessoRegraProfile BIGINT, p_autorizado INT)
BEGIN
  SELECT f.* FROM `r_tblAcessoPontoElevadorPiso` f JOIN `tblAcessoPontoElevador` e ON e.`ID` = f.`refAcessoPontoElevador` AND e.`deleted` <> 1
   WHERE f.`deleted` <> 1 AND e.`refAcessoPonto` = p_refAcessoPonto
     AND EXISTS (SELECT 1 FROM `tblAcessoRegraElevadorProfiles` x
       WHERE x.`refAcessoPontoElevadorPiso` = f.`ID` AND x.`refAcessoRegraProfiles` = p_refAcessoRegraProfile AND x.`deleted` <> 1) = p_autorizado
   ORDER BY f.`Rele`, f.`ID`;
END$$
CREATE PROCEDURE `tblAcessoPontoElevadorPiso_clist_SelectRowAcessoPontoAutorizado`(p_refAcessoPonto BIGINT, p_refAcessoRegraProfile BIGINT)
BEGIN
  CALL `tblAcessoPontoElevadorPiso_Rows`(p_refAcessoPonto, p_refAcessoRegraProfile, 1);
END$$
CREATE PROCEDURE `tblAcessoPontoElevadorPiso_clist_SelectRowAcessoPontoNo_dd5d4650`(p_refAcessoPonto BIGINT, p_refAcessoRegraProfile BIGINT)
BEGIN
  CALL `tblAcessoPontoElevadorPiso_Rows`(p_refAcessoPonto, p_refAcessoRegraProfile, 0);
END$$
-- AcessoRegraElevadorProfilesList.GetByPonto: the live floor links of the live floors of the point's live lifts.
CREATE PROCEDURE `tblAcessoRegraElevadorProfiles_SelectByAcessoPonto`(p_refAcessoPonto BIGINT)
BEGIN
  SELECT x.* FROM `r_tblAcessoRegraElevadorProfiles` x
    JOIN `tblAcessoPontoElevadorPiso` f ON f.`ID` = x.`refAcessoPontoElevadorPiso` AND f.`deleted` <> 1
    JOIN `tblAcessoPontoElevador` e ON e.`ID` = f.`refAcessoPontoElevador` AND e.`deleted` <> 1 AND e.`refAcessoPonto` = p_refAcessoPonto
   WHERE x.`deleted` <> 1 ORDER BY x.`ID`;
END$$
-- AcessoPontoList.SelectPontosByGrupoRegistosUtilizador: the live points where the user group's attendance
-- timetables register (tblUtilizadorGrupoAcessos of a live tblHorarioUtilizadoresGrupo of the group).
CREATE PROCEDURE `tblAcessoPonto_clist_SelectPontosByGrupoRegistoUtilizador`(p_grupoID BIGINT)
BEGIN
  SELECT p.* FROM `r_tblAcessoPonto` p
   WHERE p.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblUtilizadorGrupoAcessos` ga
     JOIN `tblHorarioUtilizadoresGrupo` h ON h.`ID` = ga.`refHorarioUtilizadoresGrupo` AND h.`deleted` <> 1 AND h.`refUtilizadorGrupo` = p_grupoID
    WHERE ga.`refPontoAcesso` = p.`ID` AND ga.`deleted` <> 1)
   ORDER BY p.`ID`;
END$$
-- AcessoPontoList.GetByTerminalLivre: the live points no other live biometric terminal takes.
CREATE PROCEDURE `tblAcessoPonto_clist_SelectRowByBTerminalLivre`(p_terminalID BIGINT)
BEGIN
  SELECT p.* FROM `r_tblAcessoPonto` p
   WHERE p.`deleted` <> 1 AND NOT EXISTS (SELECT 1 FROM `BioTerminal` b WHERE b.`refAcessoPonto` = p.`ID` AND b.`deleted` <> 1 AND b.`ID` <> p_terminalID)
   ORDER BY p.`Nome`, p.`ID`;
END$$
-- Posto.PontosPorteiro (AcessoPontoList.SelectPontosByPorteiroPosto): the live points the workstation's gatekeeper shows.
CREATE PROCEDURE `tblAcessoPonto_clist_SelectRowPorteiroByPosto`(p_postoID BIGINT)
BEGIN
  SELECT p.* FROM `r_tblAcessoPonto` p
   WHERE p.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `corPostoPontoPorteiro` pp WHERE pp.`refPosto` = p_postoID AND pp.`refAcessoPonto` = p.`ID` AND pp.`deleted` <> 1)
   ORDER BY p.`Nome`, p.`ID`;
END$$
-- AcessoRegraProfilesList.SelectRowByAcessoLocal: the live rule profiles that name a live point of the local, directly
-- or through a point group.
CREATE PROCEDURE `tblAcessoRegraProfiles_clist_SelectRowByAcessoLocal`(p_acessoLocalID BIGINT)
BEGIN
  SELECT rp.* FROM `r_tblAcessoRegraProfiles` rp
   WHERE rp.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblAcessoPonto` p WHERE p.`deleted` <> 1 AND p.`refAcessoLocal` = p_acessoLocalID
     AND (p.`ID` = rp.`refAcessoPonto` OR EXISTS (SELECT 1 FROM `tblAcessoPontoGrupos` pg
          WHERE pg.`refAcessoPontoGrupo` = rp.`refAcessoPontoGrupo` AND pg.`refAcessoPonto` = p.`ID` AND pg.`deleted` <> 1)))
   ORDER BY rp.`ID`;
END$$
-- The terminal-side level numbers (BioV2.SetAccessLevel / SetFloorLevel): an access level translates a rule profile
-- (refAcessoRegraProfiles), a floor level a lift profile (refAcessoRegraElevadorProfiles). The live row with the
-- highest number of its kind (the next one is that plus one), or a removed row of its kind to reuse, the lowest first.
CREATE PROCEDURE `tblAcessoRegraProfilesTranslation_Rows`(p_floor INT, p_deleted INT)
BEGIN
  SELECT * FROM `r_tblAcessoRegraProfilesTranslation`
   WHERE IF(p_floor = 1, IFNULL(`refAcessoRegraElevadorProfiles`, 0), IFNULL(`refAcessoRegraProfiles`, 0)) <> 0
     AND (`deleted` = 1) = (p_deleted = 1)
   ORDER BY IF(p_deleted = 1, `refTerminalID`, -`refTerminalID`), `ID` LIMIT 1;
END$$
-- tblAcessoRegraElevadorProfilesTranslationList: the same two live rows, read through a view that reads no column.
CREATE PROCEDURE `tblAcessoRegraElevadorProfilesTranslation_clist_AccessLevelID`()
BEGIN
  CALL `tblAcessoRegraProfilesTranslation_Rows`(0, 0);
END$$
CREATE PROCEDURE `tblAcessoRegraElevadorProfilesTranslation_clist_FloorLevelID`()
BEGIN
  CALL `tblAcessoRegraProfilesTranslation_Rows`(1, 0);
END$$
-- ChamadaList.GetByPostoActivas: the live escort calls in the state (Finalizado) at the points the workstation's
-- gatekeeper shows, the oldest first.
CREATE PROCEDURE `tblChamadaAcompanhantes_clist_SelectRowByFinalizadoPosto`(p_estado INT, p_postoid BIGINT)
BEGIN
  SELECT c.* FROM `r_tblChamadaAcompanhantes` c
   WHERE c.`deleted` <> 1 AND IFNULL(c.`Finalizado`, 0) = p_estado
     AND EXISTS (SELECT 1 FROM `corPostoPontoPorteiro` pp WHERE pp.`refPosto` = p_postoid AND pp.`refAcessoPonto` = c.`refAcessoPonto` AND pp.`deleted` <> 1)
   ORDER BY c.`DataChamada`, c.`ID`;
END$$
-- ChamadaList: the pupil's live calls not finished yet (Finalizado 0).
CREATE PROCEDURE `tblChamadaAcompanhantes_clist_SelectRowByUtilizadorNotEntregue`(p_refutilizador BIGINT)
BEGIN
  SELECT * FROM `r_tblChamadaAcompanhantes`
   WHERE `deleted` <> 1 AND `refAcompanhado` = p_refutilizador AND IFNULL(`Finalizado`, 0) = 0 ORDER BY `DataChamada`, `ID`;
END$$
-- DocumentoLinhaList.SelectByAcessoRegraUtilizador: the live document lines that sold the user's rule link, the latest first.
CREATE PROCEDURE `tblDocumentoLinha_clist_SelectRowByRegraUtilizador`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblDocumentoLinha` WHERE `deleted` <> 1 AND `refAcessoRegraUtilizador` = p_ID ORDER BY `ID` DESC;
END$$
-- OcorrenciaList.SelectByNomeUtilizador: the live occurrences whose participant or an involved user has a name
-- holding p_UserNome, the latest first.
CREATE PROCEDURE `tblOcorrencia_clist_SelectRowByNomeUtilizador`(p_UserNome LONGTEXT)
BEGIN
  SELECT o.* FROM `r_tblOcorrencia` o
   WHERE o.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblUtilizador` u
     WHERE u.`Nome` LIKE CONCAT('%', p_UserNome, '%')
       AND (u.`ID` = o.`refutilizadorParticipante` OR EXISTS (SELECT 1 FROM `tblOcorrenciaUtilizador` ou
            WHERE ou.`refOcorrencia` = o.`ID` AND ou.`refUtilizador` = u.`ID` AND ou.`deleted` <> 1)))
   ORDER BY o.`DataRegisto` DESC, o.`ID` DESC;
END$$
-- HorariosUtilizadorList.SelectByUtilizador (the door windows of a user's timetable): the user's live timetable rows of
-- the school year, of the live classes the user is in and those the user teaches: start, end (HH:MM) and weekday, by
-- weekday and start.
CREATE PROCEDURE `tblHorariosUtilizador_clist_SelectHorarios`(p_UserID BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT TIME_FORMAT(h.`Inicio`, '%H:%i') AS `horai`, TIME_FORMAT(h.`Fim`, '%H:%i') AS `hora`, IFNULL(h.`DiaDaSemana`, 0) AS `diasemana`
    FROM `tblHorario` h
   WHERE h.`deleted` <> 1 AND (IFNULL(p_anolectivo, 0) = 0 OR h.`refAnoLectivo` = p_anolectivo)
     AND (h.`refUtilizador` = p_UserID OR EXISTS (SELECT 1 FROM `tblTurmaUtilizador` tu WHERE tu.`refTurma` = h.`refTurma` AND tu.`refUtilizador` = p_UserID AND tu.`deleted` <> 1))
   ORDER BY h.`DiaDaSemana`, TIME(h.`Inicio`), h.`ID`;
END$$
-- HorarioSalaList (the rooms of a timetable row): the live rooms its live tblHorarioSala links name.
CREATE PROCEDURE `tblSala_clist_SelectRowByHorario`(p_ID BIGINT)
BEGIN
  SELECT s.* FROM `r_tblSala` s
   WHERE s.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblHorarioSala` hs WHERE hs.`refHorario` = p_ID AND hs.`refSala` = s.`ID` AND hs.`deleted` <> 1)
   ORDER BY s.`Nome`, s.`ID`;
END$$
-- tblTR2000UtilizadorList.SelectRowByPerfil: the live user and group links of the TR2000 profile.
CREATE PROCEDURE `tblTR2000Utilizador_clist_SelectRowByPerfil`(p_Perfil BIGINT)
BEGIN
  SELECT * FROM `r_tblTR2000Utilizador` WHERE `deleted` <> 1 AND `refTR2000Perfil` = p_Perfil ORDER BY `ID`;
END$$
-- UtilizadorDisciplinaList.SelectByUtilizadorDisciplina (TurmaDisciplina): the user's live links to the subject.
CREATE PROCEDURE `tblUtilizadorDisciplina_clist_SelectByUtilizadorDisciplina`(p_UtilizadorID BIGINT, p_Disciplina BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorDisciplina` WHERE `deleted` <> 1 AND `refUtilizador` = p_UtilizadorID AND `refDisciplina` = p_Disciplina ORDER BY `ID`;
END$$
-- UtilizadorGrupoAcessosList (attendance: the points an attendance timetable registers at): the live links of the point.
CREATE PROCEDURE `tblUtilizadorGrupoAcessos_clist_SelectByrefAcessoPonto`(p_refAcessoPonto BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorGrupoAcessos` WHERE `deleted` <> 1 AND `refPontoAcesso` = p_refAcessoPonto ORDER BY `ID`;
END$$
-- Likewise, the live links of the attendance timetables that are the user's own or of a group the user is a live member of.
CREATE PROCEDURE `tblUtilizadorGrupoAcessos_clist_SelectByrefUtilizador`(p_refUtilizador BIGINT)
BEGIN
  SELECT ga.* FROM `r_tblUtilizadorGrupoAcessos` ga JOIN `tblHorarioUtilizadoresGrupo` h ON h.`ID` = ga.`refHorarioUtilizadoresGrupo` AND h.`deleted` <> 1
   WHERE ga.`deleted` <> 1 AND (h.`refUtilizador` = p_refUtilizador OR EXISTS (SELECT 1 FROM `tblUtilizadorGrupos` g
      WHERE g.`refUtilizadorGrupo` = h.`refUtilizadorGrupo` AND g.`refUtilizador` = p_refUtilizador AND g.`deleted` <> 1))
   ORDER BY ga.`ID`;
END$$
-- PublishedUpdatesList.SelectLast: the live published update with the highest version (the latest dated first).
CREATE PROCEDURE `corPublishedUpdates_clist_SelectRowLast`()
BEGIN
  SELECT * FROM `r_corPublishedUpdates` WHERE `deleted` <> 1 ORDER BY `Date` DESC, `ID` DESC LIMIT 1;
END$$
DELIMITER ;
