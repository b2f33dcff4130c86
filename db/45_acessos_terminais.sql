-- Readers and terminals: card-reader sync (MxReaderUPD), readers and terminals of a local, from their
-- names, arguments and callers. A reader (tblMxReader, BioTerminal, an Ethernet board) serves the access
-- points its live terminals (tblAcessoTerminal) name; a rule applies at a point through a profile
-- (tblAcessoRegraProfiles) that names the point or a group of it (tblAcessoPontoGrupos).
DELIMITER $$
-- True when a profile of the rule (live or not, p_live 0; live, p_live 1) names a point a live terminal of the Mx reader serves.
CREATE FUNCTION `fnRegraNoMxReader`(p_regra BIGINT, p_reader BIGINT, p_live INT) RETURNS TINYINT(1) READS SQL DATA
BEGIN
  RETURN EXISTS (SELECT 1 FROM `tblAcessoRegraProfiles` rp JOIN `tblAcessoTerminal` t ON t.`refMxReader` = p_reader AND t.`deleted` <> 1
     WHERE rp.`refAcessoRegra` = p_regra AND (p_live = 0 OR rp.`deleted` <> 1)
       AND (rp.`refAcessoPonto` = t.`refAcessoPonto` OR EXISTS (SELECT 1 FROM `tblAcessoPontoGrupos` pg
            WHERE pg.`refAcessoPontoGrupo` = rp.`refAcessoPontoGrupo` AND pg.`refAcessoPonto` = t.`refAcessoPonto` AND pg.`deleted` <> 1)));
END$$
-- MxReaderUPD.GetByReader: the reader's live sync row.
CREATE PROCEDURE `tblMxReaderUPD_clist_SelectRowByReader`(p_readerID BIGINT)
BEGIN
  SELECT * FROM `r_tblMxReaderUPD` WHERE `deleted` <> 1 AND `refMxReader` = p_readerID ORDER BY `ID`;
END$$
-- UtilizadorList.SelectByDateComCartao (MxReaderUPD.CheckUsersTerminal): the users, removed ones too, changed
-- after p_UPD up to p_datalimite that have a card.
CREATE PROCEDURE `tblUtilizador_clist_GetUpdatesComCartao`(p_UPD DATETIME(3), p_datalimite DATETIME(3))
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u
   WHERE u.`UPD` > p_UPD AND u.`UPD` <= p_datalimite AND EXISTS (SELECT 1 FROM `tblCartao` c WHERE c.`refUtilizador` = u.`ID`)
   ORDER BY u.`ID`;
END$$
-- AcessosDatasList.SelectByMxReaderNew (MxReaderUPD.CheckUsersTerminal): the users' rule links changed after
-- p_datai up to p_dataf for rules that apply at the reader: the direct links, and a group link (or a membership
-- of its group) for each live member (refAcessoRegra, refUtilizador, validity: AcessosDatas.InitFromReader order).
CREATE PROCEDURE `tblAcessosDatas_clist_SelectByMxReaderNew`(p_readerid BIGINT, p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT ru.`refAcessoRegra`, ru.`refUtilizador`, IFNULL(ru.`UtilizaValidade`, 0) AS `UtilizaValidade`,
         IFNULL(ru.`ValidadeFim`, CAST('1800-01-01' AS DATETIME(3))) AS `ValidadeFim`, IFNULL(ru.`ValidadeFimActiva`, 0) AS `ValidadeFimActiva`,
         IFNULL(ru.`ValidadeInicio`, CAST('1800-01-01' AS DATETIME(3))) AS `ValidadeInicio`
    FROM `tblAcessoRegraUtilizador` ru
   WHERE ru.`UPD` > p_datai AND ru.`UPD` <= p_dataf AND `fnRegraNoMxReader`(ru.`refAcessoRegra`, p_readerid, 0)
  UNION
  SELECT rg.`refAcessoRegra`, g.`refUtilizador`, IFNULL(rg.`UtilizaValidade`, 0), IFNULL(rg.`ValidadeFim`, CAST('1800-01-01' AS DATETIME(3))),
         IFNULL(rg.`ValidadeFimActiva`, 0), IFNULL(rg.`ValidadeInicio`, CAST('1800-01-01' AS DATETIME(3)))
    FROM `tblAcessoRegraUtilizadorGrupo` rg JOIN `tblUtilizadorGrupos` g ON g.`refUtilizadorGrupo` = rg.`refUtilizadorGrupo`
   WHERE ((rg.`UPD` > p_datai AND rg.`UPD` <= p_dataf) OR (g.`UPD` > p_datai AND g.`UPD` <= p_dataf))
     AND `fnRegraNoMxReader`(rg.`refAcessoRegra`, p_readerid, 0)
   ORDER BY 2, 1;
END$$
-- AcessosDatasList.SelectByUserTerminal / SelectByUserTerminalValid: the user's live rule links for rules with a
-- live profile at the reader: direct, through a live group membership, and the user's school access rule of the
-- school year (tblUtilizadorAnoLectivo, when UsaAcessoEscolar) without validity.
CREATE PROCEDURE `tblAcessosDatas_clist_SelectByUtilizadorMxReader`(p_userid BIGINT, p_readerid BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT ru.`refAcessoRegra`, ru.`refUtilizador`, IFNULL(ru.`UtilizaValidade`, 0) AS `UtilizaValidade`,
         IFNULL(ru.`ValidadeFim`, CAST('1800-01-01' AS DATETIME(3))) AS `ValidadeFim`, IFNULL(ru.`ValidadeFimActiva`, 0) AS `ValidadeFimActiva`,
         IFNULL(ru.`ValidadeInicio`, CAST('1800-01-01' AS DATETIME(3))) AS `ValidadeInicio`
    FROM `tblAcessoRegraUtilizador` ru
   WHERE ru.`refUtilizador` = p_userid AND ru.`deleted` <> 1 AND `fnRegraNoMxReader`(ru.`refAcessoRegra`, p_readerid, 1)
  UNION
  SELECT rg.`refAcessoRegra`, g.`refUtilizador`, IFNULL(rg.`UtilizaValidade`, 0), IFNULL(rg.`ValidadeFim`, CAST('1800-01-01' AS DATETIME(3))),
         IFNULL(rg.`ValidadeFimActiva`, 0), IFNULL(rg.`ValidadeInicio`, CAST('1800-01-01' AS DATETIME(3)))
    FROM `tblAcessoRegraUtilizadorGrupo` rg JOIN `tblUtilizadorGrupos` g ON g.`refUtilizadorGrupo` = rg.`refUtilizadorGrupo` AND g.`deleted` <> 1
   WHERE g.`refUtilizador` = p_userid AND rg.`deleted` <> 1 AND `fnRegraNoMxReader`(rg.`refAcessoRegra`, p_readerid, 1)
  UNION
  SELECT ua.`refAcessoRegraEscolar`, ua.`refUtilizador`, 0, CAST('1800-01-01' AS DATETIME(3)), 0, CAST('1800-01-01' AS DATETIME(3))
    FROM `tblUtilizadorAnoLectivo` ua
   WHERE ua.`refUtilizador` = p_userid AND ua.`deleted` <> 1 AND IFNULL(ua.`refAnoLectivo`, 0) = p_anolectivo AND ua.`UsaAcessoEscolar` = 1
     AND `fnRegraNoMxReader`(ua.`refAcessoRegraEscolar`, p_readerid, 1)
   ORDER BY 1;
END$$
-- AcessoRegraList.SelectByDateTerminal (MxReaderUPD.CheckScheduleTerminal): the rules, removed ones too, with a
-- profile at the reader, where the rule or such a profile changed after p_data up to p_dataLimite.
CREATE PROCEDURE `tblAcessoRegra_clist_SelectRowByMxReaderUPD`(p_terminalID BIGINT, p_data DATETIME(3), p_dataLimite DATETIME(3))
BEGIN
  SELECT r.* FROM `r_tblAcessoRegra` r
   WHERE `fnRegraNoMxReader`(r.`ID`, p_terminalID, 0)
     AND ((r.`UPD` > p_data AND r.`UPD` <= p_dataLimite) OR EXISTS (SELECT 1 FROM `tblAcessoRegraProfiles` rp
       WHERE rp.`refAcessoRegra` = r.`ID` AND rp.`UPD` > p_data AND rp.`UPD` <= p_dataLimite))
   ORDER BY r.`ID`;
END$$
-- MxReaderList.SelectByLocal: the live Mx readers with a live terminal at a live point of the local.
CREATE PROCEDURE `tblMxReader_clist_SelectRowByLocal`(p_localID BIGINT)
BEGIN
  SELECT m.* FROM `r_tblMxReader` m
   WHERE m.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblAcessoTerminal` t JOIN `tblAcessoPonto` p ON p.`ID` = t.`refAcessoPonto` AND p.`deleted` <> 1
     WHERE t.`refMxReader` = m.`ID` AND t.`deleted` <> 1 AND p.`refAcessoLocal` = p_localID)
   ORDER BY m.`ID`;
END$$
-- AcessoTerminalList (the terminals of a local): the live terminals at a live point of the local.
CREATE PROCEDURE `tblAcessoTerminal_clist_SelectRowByLocal`(p_ID BIGINT)
BEGIN
  SELECT t.* FROM `r_tblAcessoTerminal` t JOIN `tblAcessoPonto` p ON p.`ID` = t.`refAcessoPonto` AND p.`deleted` <> 1
   WHERE t.`deleted` <> 1 AND p.`refAcessoLocal` = p_ID ORDER BY t.`ID`;
END$$
-- RedeEthernetList.SelectByLocal: the live Ethernet boards with a live terminal at a live point of the local.
CREATE PROCEDURE `corRedeEthernet_clist_SelectRowByLocal`(p_Local BIGINT)
BEGIN
  SELECT e.* FROM `r_corRedeEthernet` e
   WHERE e.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblAcessoTerminal` t JOIN `tblAcessoPonto` p ON p.`ID` = t.`refAcessoPonto` AND p.`deleted` <> 1
     WHERE t.`refRedeEthernet` = e.`ID` AND t.`deleted` <> 1 AND p.`refAcessoLocal` = p_Local)
   ORDER BY e.`ID`;
END$$
-- BTerminalList (the biometric terminals of a local): the live terminals whose point is a live point of the local.
CREATE PROCEDURE `BioTerminal_clist_SelectRowByLocal`(p_localID BIGINT)
BEGIN
  SELECT b.* FROM `r_BioTerminal` b JOIN `tblAcessoPonto` p ON p.`ID` = b.`refAcessoPonto` AND p.`deleted` <> 1
   WHERE b.`deleted` <> 1 AND p.`refAcessoLocal` = p_localID ORDER BY b.`ID`;
END$$
-- BioLogSuprema (the logs already pulled from a terminal): the terminal's log numbers, the latest first.
CREATE PROCEDURE `BioLogSuprema_clist_GetByTerminal`(p_TerminalID BIGINT)
BEGIN
  SELECT `SupremaLogID` AS `SupremaID` FROM `BioLogAcesso`
   WHERE `deleted` <> 1 AND `refTerminal` = p_TerminalID AND `SupremaLogID` IS NOT NULL ORDER BY `SupremaLogID` DESC;
END$$
DELIMITER ;
