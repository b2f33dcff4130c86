-- Access control, attendance and spaces. List (clist) and scalar (prop) procedures, written
-- from their names, arguments and callers. Conventions the code shows: AccessTypes Entrada = 5,
-- Saida = 6; a passage (tblUtilizadorAcesso) was let through when Manual or when TipoAcesso holds
-- AccessValidation.Invalid (5), as UtilizadorAcesso.Permit and RegisterAcesso read and write it.
DELIMITER $$
-- AnoLectivo.GetActivo: the live active school years, the latest first.
CREATE PROCEDURE `tblAnoLectivo_clist_SelectRowByActivo`()
BEGIN
  SELECT * FROM `r_tblAnoLectivo` WHERE `deleted` <> 1 AND `Activo` = 1 ORDER BY `Inicio` DESC, `ID` DESC;
END$$
-- Utilizador.UtilizadorAnoLectivo: the user's live row for that school year (0 = none, stored as NULL).
CREATE PROCEDURE `tblUtilizadorAnoLectivo_clist_SelectUtilizadorAnoLectivo`(p_UtilizadorID BIGINT, p_AnoLectivoID BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAnoLectivo`
   WHERE `deleted` <> 1 AND `refUtilizador` = p_UtilizadorID AND IFNULL(`refAnoLectivo`, 0) = p_AnoLectivoID
   ORDER BY `ID` DESC;
END$$
-- Utilizador.GetForcedRegras (CanAcess): the live rules the user holds today, directly or through a
-- live group membership; a link with UtilizaValidade counts from ValidadeInicio up to ValidadeFim
-- (when ValidadeFimActiva). Direct links first, then by the link's Ordem.
CREATE PROCEDURE `tblAcessoRegra_clist_SelectRowByUtilizador`(p_utilizadorID BIGINT)
BEGIN
  SELECT r.* FROM `r_tblAcessoRegra` r
    JOIN (SELECT u.`regra`, MIN(u.`k`) AS `k` FROM (
      SELECT ru.`refAcessoRegra` AS `regra`, IFNULL(ru.`Ordem`, 0) AS `k` FROM `tblAcessoRegraUtilizador` ru
       WHERE ru.`refUtilizador` = p_utilizadorID AND ru.`deleted` <> 1
         AND (IFNULL(ru.`UtilizaValidade`, 0) = 0 OR (DATE(ru.`ValidadeInicio`) <= CURDATE()
              AND (IFNULL(ru.`ValidadeFimActiva`, 0) = 0 OR DATE(ru.`ValidadeFim`) >= CURDATE())))
      UNION ALL
      SELECT rg.`refAcessoRegra`, 1000000 + IFNULL(rg.`Ordem`, 0) FROM `tblAcessoRegraUtilizadorGrupo` rg
        JOIN `tblUtilizadorGrupos` g ON g.`refUtilizadorGrupo` = rg.`refUtilizadorGrupo` AND g.`refUtilizador` = p_utilizadorID AND g.`deleted` <> 1
       WHERE rg.`deleted` <> 1
         AND (IFNULL(rg.`UtilizaValidade`, 0) = 0 OR (DATE(rg.`ValidadeInicio`) <= CURDATE()
              AND (IFNULL(rg.`ValidadeFimActiva`, 0) = 0 OR DATE(rg.`ValidadeFim`) >= CURDATE())))) u
      GROUP BY u.`regra`) l ON l.`regra` = r.`ID`
   WHERE r.`deleted` <> 1 ORDER BY l.`k`, r.`ID`;
END$$
-- AcessoRegraList(UtilizadorGrupo) / UtilizadorGrupo.Regras: the group's live rules valid today.
CREATE PROCEDURE `tblAcessoRegra_clist_SelectRowByGrupoUtilizador`(p_grupoID BIGINT)
BEGIN
  SELECT r.* FROM `r_tblAcessoRegra` r
   WHERE r.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblAcessoRegraUtilizadorGrupo` rg
     WHERE rg.`refAcessoRegra` = r.`ID` AND rg.`refUtilizadorGrupo` = p_grupoID AND rg.`deleted` <> 1
       AND (IFNULL(rg.`UtilizaValidade`, 0) = 0 OR (DATE(rg.`ValidadeInicio`) <= CURDATE()
            AND (IFNULL(rg.`ValidadeFimActiva`, 0) = 0 OR DATE(rg.`ValidadeFim`) >= CURDATE()))))
   ORDER BY r.`ID`;
END$$
-- AcessoLocal.AcessoRegras: the live rules with a live profile on a live point of the local, named
-- directly or through a point group.
CREATE PROCEDURE `tblAcessoRegra_clist_SelectRowByLocal`(p_localID BIGINT)
BEGIN
  SELECT r.* FROM `r_tblAcessoRegra` r
   WHERE r.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblAcessoRegraProfiles` rp
     JOIN `tblAcessoPonto` p ON p.`deleted` <> 1 AND p.`refAcessoLocal` = p_localID
      AND (p.`ID` = rp.`refAcessoPonto` OR EXISTS (SELECT 1 FROM `tblAcessoPontoGrupos` pg
           WHERE pg.`refAcessoPontoGrupo` = rp.`refAcessoPontoGrupo` AND pg.`refAcessoPonto` = p.`ID` AND pg.`deleted` <> 1))
     WHERE rp.`refAcessoRegra` = r.`ID` AND rp.`deleted` <> 1)
   ORDER BY r.`ID`;
END$$
-- AcessoRegra.AcessoPontos: the live points the rule's live profiles name, directly or through a point group.
CREATE PROCEDURE `tblAcessoPonto_clist_SelectRowByAcessoRegra`(p_acessoRegraID BIGINT)
BEGIN
  SELECT p.* FROM `r_tblAcessoPonto` p
   WHERE p.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblAcessoRegraProfiles` rp
     WHERE rp.`refAcessoRegra` = p_acessoRegraID AND rp.`deleted` <> 1
       AND (rp.`refAcessoPonto` = p.`ID` OR EXISTS (SELECT 1 FROM `tblAcessoPontoGrupos` pg
            WHERE pg.`refAcessoPontoGrupo` = rp.`refAcessoPontoGrupo` AND pg.`refAcessoPonto` = p.`ID` AND pg.`deleted` <> 1)))
   ORDER BY p.`ID`;
END$$
-- AcessoRegra.Profiles: the rule's live profiles.
CREATE PROCEDURE `tblAcessoRegraProfiles_clist_SelectRowByRegra`(p_regraID BIGINT)
BEGIN
  SELECT * FROM `r_tblAcessoRegraProfiles` WHERE `deleted` <> 1 AND `refAcessoRegra` = p_regraID ORDER BY `ID`;
END$$
-- AcessoRegraTimeProfile.RegraProfiles (CanDelete): the live profiles that use the timetable.
CREATE PROCEDURE `tblAcessoRegraProfiles_clist_SelectRowByTimeProfile`(p_timeProfileID BIGINT)
BEGIN
  SELECT * FROM `r_tblAcessoRegraProfiles` WHERE `deleted` <> 1 AND `refAcessoRegraTimeProfile` = p_timeProfileID ORDER BY `ID`;
END$$
-- AcessoRegraTimeProfile.Times: the timetable's live periods.
CREATE PROCEDURE `tblAcessoRegraTime_clist_SelectRowByProfile`(p_profileID BIGINT)
BEGIN
  SELECT * FROM `r_tblAcessoRegraTime` WHERE `deleted` <> 1 AND `refAcessoTimeProfile` = p_profileID ORDER BY `ID`;
END$$
-- AcessoLocal.Filhos: the live locals directly under the local.
CREATE PROCEDURE `tblAcessoLocal_clist_SelectFilhosRowbyID`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblAcessoLocal` WHERE `deleted` <> 1 AND `refParentLocalID` = p_ID AND `ID` <> p_ID ORDER BY `ID`;
END$$
-- AcessoRegraList.AddUtilizadorPontos: the user's live usage quotas whose period holds this moment, by Ordem.
CREATE PROCEDURE `tblAcessoTimeUtilizador_clist_SelectRowByUtilizadorAces_960ce164`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblAcessoTimeUtilizador`
   WHERE `deleted` <> 1 AND `refutilizador` = p_ID AND NOW() BETWEEN `DataInicio` AND `DataFim`
   ORDER BY `Ordem`, `ID`;
END$$
-- The user's movements at locals (AcessoLocalUtilizador: AcessoTipo = the direction), read from the
-- passages let through, the newest first.
CREATE PROCEDURE `regAcessoLocalUtilizador_clist_SelectRowByUtilizadorLocal`(p_UtilizadorID BIGINT, p_LocalID BIGINT)
BEGIN
  SELECT a.`InOut` AS `AcessoTipo`, a.`ContaLotacao`, a.`Data`, a.`deleted`, a.`ID`, a.`PC`, a.`refLocal` AS `refAcessoLocal`,
         a.`refAcessoRegra`, a.`refGrupoUtilizador`, a.`refUtilizador`, a.`ID` AS `refUtilizadorAcesso`, a.`UPD`, a.`USR`
    FROM `tblUtilizadorAcesso` a
   WHERE a.`deleted` <> 1 AND a.`refUtilizador` = p_UtilizadorID AND a.`refLocal` = p_LocalID
     AND a.`InOut` IN (5, 6) AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
   ORDER BY a.`Data` DESC, a.`ID` DESC;
END$$
CREATE PROCEDURE `regAcessoLocalUtilizador_clist_SelectRowByUtilizador`(p_value BIGINT)
BEGIN
  SELECT a.`InOut` AS `AcessoTipo`, a.`ContaLotacao`, a.`Data`, a.`deleted`, a.`ID`, a.`PC`, a.`refLocal` AS `refAcessoLocal`,
         a.`refAcessoRegra`, a.`refGrupoUtilizador`, a.`refUtilizador`, a.`ID` AS `refUtilizadorAcesso`, a.`UPD`, a.`USR`
    FROM `tblUtilizadorAcesso` a
   WHERE a.`deleted` <> 1 AND a.`refUtilizador` = p_value
     AND a.`InOut` IN (5, 6) AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
   ORDER BY a.`Data` DESC, a.`ID` DESC;
END$$
-- CanAcess.GetLastMovimento (read as AccessTypes; NULL = none): the direction of the card's last
-- passage let through at the local.
CREATE PROCEDURE `propGetLastMovimento`(p_Local BIGINT, p_cartao BIGINT)
BEGIN
  DECLARE r INT;
  SELECT a.`InOut` INTO r FROM `tblUtilizadorAcesso` a
   WHERE a.`deleted` <> 1 AND a.`refLocal` = p_Local AND a.`refCartao` = p_cartao
     AND a.`InOut` IN (5, 6) AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
   ORDER BY a.`Data` DESC, a.`ID` DESC LIMIT 1;
  SELECT r;
END$$
-- AcessoRegraList.GetLastMovimentoUser (read as AccessTypes; NULL = none): the direction of the
-- user's last passage let through at the local up to data.
CREATE PROCEDURE `propGetLastMovimentoUser`(p_Local BIGINT, p_utilizador BIGINT, p_data DATETIME(3))
BEGIN
  DECLARE r INT;
  SELECT a.`InOut` INTO r FROM `tblUtilizadorAcesso` a
   WHERE a.`deleted` <> 1 AND a.`refLocal` = p_Local AND a.`refUtilizador` = p_utilizador AND a.`Data` <= p_data
     AND a.`InOut` IN (5, 6) AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
   ORDER BY a.`Data` DESC, a.`ID` DESC LIMIT 1;
  SELECT r;
END$$
-- CanAcess.CheckDuplaPassagem (read as DateTime; NULL = none): when the user last passed the local.
CREATE PROCEDURE `propGetLastDataUser`(p_Local BIGINT, p_utilizador BIGINT)
BEGIN
  DECLARE r DATETIME(3);
  SELECT MAX(a.`Data`) INTO r FROM `tblUtilizadorAcesso` a
   WHERE a.`deleted` <> 1 AND a.`refLocal` = p_Local AND a.`refUtilizador` = p_utilizador
     AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5);
  SELECT r;
END$$
-- AcessoTimeUtilizador.IsAcessoValido (read as int): the user's entries let through under the rule
-- on the day / in the (Monday-first) week / in the month of data.
CREATE PROCEDURE `propGetAcessosDia`(p_data DATETIME(3), p_regra BIGINT, p_userid BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblUtilizadorAcesso` a
   WHERE a.`deleted` <> 1 AND a.`refAcessoRegra` = p_regra AND a.`refUtilizador` = p_userid AND a.`InOut` = 5
     AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5) AND DATE(a.`Data`) = DATE(p_data);
  SELECT r;
END$$
CREATE PROCEDURE `propGetAcessosSemana`(p_data DATETIME(3), p_regra BIGINT, p_userid BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblUtilizadorAcesso` a
   WHERE a.`deleted` <> 1 AND a.`refAcessoRegra` = p_regra AND a.`refUtilizador` = p_userid AND a.`InOut` = 5
     AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5) AND YEARWEEK(a.`Data`, 3) = YEARWEEK(p_data, 3);
  SELECT r;
END$$
CREATE PROCEDURE `propGetAcessosMensal`(p_data DATETIME(3), p_regra BIGINT, p_userid BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblUtilizadorAcesso` a
   WHERE a.`deleted` <> 1 AND a.`refAcessoRegra` = p_regra AND a.`refUtilizador` = p_userid AND a.`InOut` = 5
     AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5) AND YEAR(a.`Data`) = YEAR(p_data) AND MONTH(a.`Data`) = MONTH(p_data);
  SELECT r;
END$$
DELIMITER ;
DELIMITER $$
-- UtilizadorAcessoList.SelectRowByUtilizadorLast10 (OcorrenciaAlerta.Registar): the user's last ten
-- live passages, the newest first.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByUtilizadorLast10`(p_UtilizadorID BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `deleted` <> 1 AND `refUtilizador` = p_UtilizadorID
   ORDER BY `Data` DESC, `ID` DESC LIMIT 10;
END$$
-- OcorrenciaSemCartaoList.GetLast: the user's latest live card-less entry.
CREATE PROCEDURE `tblOcorrenciaSemCartao_clist_SelectRowLast`(p_userid BIGINT)
BEGIN
  SELECT * FROM `r_tblOcorrenciaSemCartao` WHERE `deleted` <> 1 AND `refutilizador` = p_userid
   ORDER BY `Data` DESC, `ID` DESC LIMIT 1;
END$$
-- The live card-less entries from day di to day df, both included.
CREATE PROCEDURE `tblOcorrenciaSemCartao_clist_SelectRowEntreDatas`(p_di DATETIME(3), p_df DATETIME(3))
BEGIN
  SELECT * FROM `r_tblOcorrenciaSemCartao` WHERE `deleted` <> 1 AND DATE(`Data`) BETWEEN DATE(p_di) AND DATE(p_df)
   ORDER BY `Data`, `ID`;
END$$
-- FeriadoList.SelectAll (the IsFeriado cache): every live holiday.
CREATE PROCEDURE `corFeriado_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_corFeriado` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
CREATE PROCEDURE `corFeriado_clist_SelectRowAllOrderByDataDesc`()
BEGIN
  SELECT * FROM `r_corFeriado` WHERE `deleted` <> 1 ORDER BY `Data` DESC, `ID` DESC;
END$$
-- FeriasPerfil.Ferias: the profile's live vacation periods.
CREATE PROCEDURE `tblFerias_clist_SelectRowByPerfil`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblFerias` WHERE `deleted` <> 1 AND `refFeriasPerfil` = p_ID ORDER BY `Inicio`, `ID`;
END$$
CREATE PROCEDURE `tblFerias_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblFerias` WHERE `deleted` <> 1 ORDER BY `Inicio`, `ID`;
END$$
CREATE PROCEDURE `tblFeriasPerfil_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblFeriasPerfil` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- AcessosAcompanhadosList.GetByUser: the escort's live authorisations / the pupil's live escorts.
CREATE PROCEDURE `tblAcessosAcompanhados_clist_SelectRowByAcompanhante`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblAcessosAcompanhados` WHERE `deleted` <> 1 AND `refUtilizadorAcompanhante` = p_ID ORDER BY `ID`;
END$$
CREATE PROCEDURE `tblAcessosAcompanhados_clist_SelectRowByAcompanhado`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblAcessosAcompanhados` WHERE `deleted` <> 1 AND `refUtilizadorAcompanhado` = p_ID ORDER BY `ID`;
END$$
DELIMITER ;
DELIMITER $$
-- GestaoEspacoHorario.CheckSubreposto / GestaoEspacoHorarioList.ExistsHorario: the local's live
-- booked slots on the days from datai to dataf, both included, by start time.
CREATE PROCEDURE `tblGestaoEspacoHorario_clist_SelectRowByLocalDate`(p_localid BIGINT, p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT * FROM `r_tblGestaoEspacoHorario`
   WHERE `deleted` <> 1 AND `refAcessoLocal` = p_localid AND DATE(`Data`) BETWEEN DATE(p_datai) AND DATE(p_dataf)
   ORDER BY `Data`, TIME(`HoraI`), `ID`;
END$$
-- GestaoEspacoHorarioList.GetHorarioByBaseData: the series' live slot on the day of data starting
-- at data's time of day.
CREATE PROCEDURE `tblGestaoEspacoHorario_clist_SelectRowByBaseData`(p_baseid BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblGestaoEspacoHorario`
   WHERE `deleted` <> 1 AND `refHorarioBase` = p_baseid AND DATE(`Data`) = DATE(p_data) AND TIME(`HoraI`) = TIME(p_data)
   ORDER BY `ID`;
END$$
-- GestaoEspacoHorario.Locais: the slot's live sub-local links.
CREATE PROCEDURE `tblGestaoEspacoHorarioLocais_clist_SelectRowByHorario`(p_id BIGINT)
BEGIN
  SELECT * FROM `r_tblGestaoEspacoHorarioLocais` WHERE `deleted` <> 1 AND `refGestaoEspacoHorario` = p_id ORDER BY `ID`;
END$$
-- GestaoEspacoPagamentoList: the slot's live payment rows.
CREATE PROCEDURE `tblGestaoEspacoPagamento_clist_SelectRowByGestaoHorario`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblGestaoEspacoPagamento` WHERE `deleted` <> 1 AND `refGestaoEspacoHorario` = p_ID ORDER BY `ID`;
END$$
DELIMITER ;
DELIMITER $$
-- Ocorrencia.GetNewNumeroByAnoLectivo (read as long; NULL = none yet): the highest number of the
-- school year's live occurrences.
CREATE PROCEDURE `propNextOcorrencia`(p_anolecivo BIGINT)
BEGIN
  DECLARE r BIGINT;
  SELECT MAX(`Numero`) INTO r FROM `tblOcorrencia` WHERE `deleted` <> 1 AND `refAnolectivo` = p_anolecivo;
  SELECT r;
END$$
DELIMITER ;
DELIMITER $$
-- ChamadaList.GetByUtilizadorData (Acessos.CanAccessOut): the pupil's live escort calls made on the
-- day of data, the newest first.
CREATE PROCEDURE `tblChamadaAcompanhantes_clist_SelectRowByUtilizadorData`(p_userid BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblChamadaAcompanhantes`
   WHERE `deleted` <> 1 AND `refAcompanhado` = p_userid AND DATE(`DataChamada`) = DATE(p_data)
   ORDER BY `DataChamada` DESC, `ID` DESC;
END$$
DELIMITER ;
DELIMITER $$
-- Utilizador.IsSuspenso(tipo) (Acessos.CanAccessIn/Out): the user's live suspensions of that type
-- (the caller checks their dates).
CREATE PROCEDURE `tblUtilizadorSuspensao_clist_SelectRowByUtilizadorTipo`(p_ID BIGINT, p_Tipo INT)
BEGIN
  SELECT * FROM `r_tblUtilizadorSuspensao` WHERE `deleted` <> 1 AND `refUtilizador` = p_ID AND `Tipo` = p_Tipo
   ORDER BY `DataInicio`, `ID`;
END$$
DELIMITER ;
DELIMITER $$
-- Sala.AcessoRegras (CanAccessSalas): the live rules with a live profile naming the room or its block.
CREATE PROCEDURE `tblAcessoRegra_clist_SelectRowBySala`(p_salaID BIGINT)
BEGIN
  SELECT r.* FROM `r_tblAcessoRegra` r
   WHERE r.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblAcessoRegraProfiles` rp
     JOIN `tblSala` s ON s.`ID` = p_salaID
     WHERE rp.`refAcessoRegra` = r.`ID` AND rp.`deleted` <> 1
       AND (rp.`refSala` = s.`ID` OR (IFNULL(rp.`refSala`, 0) = 0 AND rp.`refSalaBloco` = s.`refSalaBloco`)))
   ORDER BY r.`ID`;
END$$
-- AcessoRegra.AcessoSalas: the live rooms the rule's live profiles name, directly or through their block.
CREATE PROCEDURE `tblSala_clist_SelectRowByRegra`(p_regraid BIGINT)
BEGIN
  SELECT s.* FROM `r_tblSala` s
   WHERE s.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblAcessoRegraProfiles` rp
     WHERE rp.`refAcessoRegra` = p_regraid AND rp.`deleted` <> 1
       AND (rp.`refSala` = s.`ID` OR (IFNULL(rp.`refSala`, 0) = 0 AND rp.`refSalaBloco` = s.`refSalaBloco`)))
   ORDER BY s.`ID`;
END$$
-- CanAccessSalas.GetLastMovimento (read as AccessTypes; NULL = none): the direction of the user's
-- last valid passage in the room.
CREATE PROCEDURE `propGetLastMovimentoSala`(p_Sala BIGINT, p_userid BIGINT)
BEGIN
  DECLARE r INT;
  SELECT a.`InOut` INTO r FROM `tblAcessoSala` a
   WHERE a.`deleted` <> 1 AND a.`refSala` = p_Sala AND a.`refUtilizador` = p_userid AND a.`Valid` = 1
   ORDER BY a.`Data` DESC, a.`ID` DESC LIMIT 1;
  SELECT r;
END$$
-- CanAccessSalas.CheckDuplaPassagem (read as DateTime; NULL = none): the user's last passage in the room.
CREATE PROCEDURE `propGetLastDataUserSala`(p_Sala BIGINT, p_utilizador BIGINT)
BEGIN
  DECLARE r DATETIME(3);
  SELECT MAX(a.`Data`) INTO r FROM `tblAcessoSala` a
   WHERE a.`deleted` <> 1 AND a.`refSala` = p_Sala AND a.`refUtilizador` = p_utilizador;
  SELECT r;
END$$
DELIMITER ;
DELIMITER $$
-- rgLotacaoList.SelectByLocal (CanAcess capacity, MxReader.CheckOcupacao): how many people are in the
-- local, one row for everybody (refGrupoUtilizador 0) and one a special group, from each person's
-- last counted passage let through there (an entry = inside).
CREATE PROCEDURE `regLotacao_clist_SelectByLocal`(p_Local BIGINT)
BEGIN
  SELECT CAST(COUNT(*) AS INT) AS `Lotacao`, p_Local AS `refAcessoLocal`, CAST(0 AS SIGNED) AS `refGrupoUtilizador`
    FROM (SELECT IFNULL(a.`refGrupoUtilizador`, 0) AS `g` FROM `tblUtilizadorAcesso` a
     WHERE a.`deleted` <> 1 AND a.`refLocal` = p_Local AND a.`ContaLotacao` = 1 AND a.`InOut` = 5
       AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
       AND NOT EXISTS (SELECT 1 FROM `tblUtilizadorAcesso` b
         WHERE b.`deleted` <> 1 AND b.`refLocal` = p_Local AND b.`refUtilizador` = a.`refUtilizador` AND b.`ContaLotacao` = 1
           AND b.`InOut` IN (5, 6) AND (b.`Manual` = 1 OR b.`TipoAcesso` = 5)
           AND (b.`Data` > a.`Data` OR (b.`Data` = a.`Data` AND b.`ID` > a.`ID`)))) d
  UNION ALL
  SELECT CAST(COUNT(*) AS INT), p_Local, d.`g`
    FROM (SELECT IFNULL(a.`refGrupoUtilizador`, 0) AS `g` FROM `tblUtilizadorAcesso` a
     WHERE a.`deleted` <> 1 AND a.`refLocal` = p_Local AND a.`ContaLotacao` = 1 AND a.`InOut` = 5
       AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
       AND NOT EXISTS (SELECT 1 FROM `tblUtilizadorAcesso` b
         WHERE b.`deleted` <> 1 AND b.`refLocal` = p_Local AND b.`refUtilizador` = a.`refUtilizador` AND b.`ContaLotacao` = 1
           AND b.`InOut` IN (5, 6) AND (b.`Manual` = 1 OR b.`TipoAcesso` = 5)
           AND (b.`Data` > a.`Data` OR (b.`Data` = a.`Data` AND b.`ID` > a.`ID`)))) d WHERE d.`g` <> 0 GROUP BY d.`g`;
END$$
DELIMITER ;
DELIMITER $$
-- AcessoLocal.GetAcessoLotacaoGrupos (CanAcess capacity): the live group capacities linked to the local
-- (tblAcessoLocalLotacao).
CREATE PROCEDURE `tblAcessoLotacaoGrupoUtilizador_clist_SelectRowByAcessoLocal`(p_AcessoLocal BIGINT)
BEGIN
  SELECT g.* FROM `r_tblAcessoLotacaoGrupoUtilizador` g
   WHERE g.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblAcessoLocalLotacao` l
     WHERE l.`refAcessoLotacao` = g.`ID` AND l.`refAcessoLocal` = p_AcessoLocal AND l.`deleted` <> 1)
   ORDER BY g.`ID`;
END$$
DELIMITER ;
DELIMITER $$
-- MxReader.AcessoPontos (CheckOcupacao): the live points the reader serves (live tblAcessoTerminal links).
CREATE PROCEDURE `tblAcessoPonto_clist_SelectRowByMxReader`(p_mxReaderID BIGINT)
BEGIN
  SELECT p.* FROM `r_tblAcessoPonto` p
   WHERE p.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblAcessoTerminal` t
     WHERE t.`refAcessoPonto` = p.`ID` AND t.`refMxReader` = p_mxReaderID AND t.`deleted` <> 1)
   ORDER BY p.`ID`;
END$$
DELIMITER ;
