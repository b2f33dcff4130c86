-- Configuration, security, languages, network, sync and housekeeping: list and scalar procedures whose
-- data-class method no business code was found to call, from their names, arguments and tables.
-- Exists* answer a count (INT, as the other Exists* callers unbox it); HaveChanges* a TINYINT(1) flag.
DELIMITER $$
-- corAplicacaoKeyList.SelectRowByAplicacaoTipoCod: the live keys of that application type and code.
CREATE PROCEDURE `corAplicacaoKey_clist_SelectRowByAplicacaoTipoCod`(p_Tipo INT, p_Cod INT)
BEGIN
  SELECT * FROM `r_corAplicacaoKey` WHERE `deleted` <> 1 AND `AplicacaoTipo` = p_Tipo AND `Cod` = p_Cod ORDER BY `ID`;
END$$
-- corConfigParamList.SelectRowbyChave2: the live settings of that key, of every scope.
CREATE PROCEDURE `corConfigParam_clist_SelectRowbyChave2`(p_Chave LONGTEXT)
BEGIN
  SELECT * FROM `r_corConfigParam` WHERE `deleted` <> 1 AND `Chave` = p_Chave ORDER BY `ID`;
END$$
-- corConfigParamList.SelectRowbyChave, the older loader: the same rows.
CREATE PROCEDURE `corConfigParam_clist_SelectRowbyChave`(p_Chave LONGTEXT)
BEGIN
  CALL `corConfigParam_clist_SelectRowbyChave2`(p_Chave);
END$$
-- corLanguageTranslateKeyList.SelectByLanguage: every live key with its live translation in the language
-- (none yet: no text, not confirmed, translation 0). Columns in corLanguageTranslateKey.InitFromReader order.
CREATE PROCEDURE `corLanguageTranslateKey_clist_SelectByLanguage`(p_ID BIGINT)
BEGIN
  SELECT IFNULL(t.`Confirmada`, 0) AS `Confirmada`, IFNULL(t.`ID`, 0) AS `LanguageTranslateID`, p_ID AS `refLanguage`,
         k.`ID` AS `refLanguageKey`, IFNULL(t.`Txt`, '') AS `Txt`, k.`Chave`
    FROM `corLanguageKey` k
    LEFT JOIN `corLanguageTranslate` t ON t.`ID` = (SELECT MAX(x.`ID`) FROM `corLanguageTranslate` x
         WHERE x.`refLanguageKey` = k.`ID` AND x.`refLanguage` = p_ID AND x.`deleted` <> 1)
   WHERE k.`deleted` <> 1 ORDER BY k.`Chave`, k.`ID`;
END$$
-- corOperadorList.SelectRowByAplicacaoKey: the live operators excepted for that key (a live corAplicacaoKeyExcept row).
CREATE PROCEDURE `corOperador_clist_SelectRowByAplicacaoKey`(p_AplicacaoKeyID BIGINT)
BEGIN
  SELECT o.* FROM `r_corOperador` o
   WHERE o.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `corAplicacaoKeyExcept` e
      WHERE e.`refOperador` = o.`ID` AND e.`refAplicacaoKey` = p_AplicacaoKeyID AND e.`deleted` <> 1)
   ORDER BY o.`usern`, o.`ID`;
END$$
-- corRedeEthernetDetailsList.SelectRowByRedeID: the live detail rows of that Ethernet network.
CREATE PROCEDURE `corRedeEthernetDetails_clist_SelectRowByRedeID`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_corRedeEthernetDetails` WHERE `deleted` <> 1 AND `refRedeEthernet` = p_ID ORDER BY `ID`;
END$$
-- ActionList.SelectActivas (Securities.Refresh, for an unrestricted operator): the live actions, available or
-- not (CheckSecurity itself answers ErrorDisable for one not Disponivel).
CREATE PROCEDURE `secAction_clist_SelectActivas`()
BEGIN
  SELECT * FROM `r_secAction` WHERE `deleted` <> 1 ORDER BY `ParentName`, `Name`, `ID`;
END$$
-- tblEntidadeSyncList.SelectParent: the live synchronised tables whose parent table is ID (0: the top-level ones).
CREATE PROCEDURE `tblEntidadeSync_clist_SelectParent`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblEntidadeSync` WHERE `deleted` <> 1 AND IFNULL(`refParentTable`, 0) = p_ID ORDER BY `ID`;
END$$
-- PropertiesProvider.EscolaID (read as long; NULL = none): the school, the first live corEscola row.
CREATE PROCEDURE `propEscolaID`()
BEGIN
  DECLARE r BIGINT;
  SELECT MIN(`ID`) INTO r FROM `corEscola` WHERE `deleted` <> 1;
  SELECT r;
END$$
-- PropertiesProvider.AnoNomeExists: how many live school grades (tblAno) carry that name.
CREATE PROCEDURE `propAnoNomeExists`(p_nome LONGTEXT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblAno` WHERE `deleted` <> 1 AND UPPER(TRIM(`Nome`)) = UPPER(TRIM(p_nome));
  SELECT r;
END$$
-- PropertiesProvider.Posto_CodigoExists: how many other live workstations carry the code.
CREATE PROCEDURE `propPosto_CodigoExists`(p_Codigo INT, p_PostoID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `corPosto` WHERE `deleted` <> 1 AND `Codigo` = p_Codigo AND `ID` <> p_PostoID;
  SELECT r;
END$$
-- PropertiesProvider.UtilizadorExternalExists: how many other live users carry the external ID (none for a blank one).
CREATE PROCEDURE `propUtilizadorExternalExists`(p_UtilizadorID BIGINT, p_ExternalID LONGTEXT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblUtilizador`
   WHERE `deleted` <> 1 AND `ID` <> p_UtilizadorID AND TRIM(IFNULL(p_ExternalID, '')) <> '' AND `ExternalID` = p_ExternalID;
  SELECT r;
END$$
-- PropertiesProvider.UtilizadoresCount: how many live users there are.
CREATE PROCEDURE `propUtilizadoresCount`()
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblUtilizador` WHERE `deleted` <> 1;
  SELECT r;
END$$
-- PropertiesProvider.ContaMaxUtilizadores: the users that count towards a maximum, the live active ones
-- (UtilizadorEstados.Activo = 0).
CREATE PROCEDURE `propContaMaxUtilizadores`()
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblUtilizador` WHERE `deleted` <> 1 AND IFNULL(`Estado`, 0) = 0;
  SELECT r;
END$$
-- PropertiesProvider.UtilizadoresAssociadosSIGA: how many live users are linked to a live SIGA account.
CREATE PROCEDURE `propUtilizadoresAssociadosSIGA`()
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblSIGAUtilizador` s WHERE s.`refUtilizador` = u.`ID` AND s.`deleted` <> 1);
  SELECT r;
END$$
-- PropertiesProvider.UtilizadorMaxProcesso (read as long; NULL = none): the highest live user's process number.
CREATE PROCEDURE `propUtilizadorMaxProcesso`()
BEGIN
  DECLARE r BIGINT;
  SELECT MAX(`Processo`) INTO r FROM `tblUtilizador` WHERE `deleted` <> 1;
  SELECT r;
END$$
-- PropertiesProvider.GetMaxProcessoByHeader (read as long; NULL = none): the highest live user's process
-- number whose digits start with the header.
CREATE PROCEDURE `propGetMaxProcessoByHeader`(p_header LONGTEXT)
BEGIN
  DECLARE r BIGINT;
  SELECT MAX(`Processo`) INTO r FROM `tblUtilizador`
   WHERE `deleted` <> 1 AND LEFT(CAST(`Processo` AS CHAR), CHAR_LENGTH(p_header)) = p_header;
  SELECT r;
END$$
-- PropertiesProvider.CheckTamanhoProcesso: how many live users' process numbers have more digits than tamanho.
CREATE PROCEDURE `propCheckTamanhoProcesso`(p_tamanho INT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblUtilizador` WHERE `deleted` <> 1 AND CHAR_LENGTH(CAST(ABS(IFNULL(`Processo`, 0)) AS CHAR)) > p_tamanho;
  SELECT r;
END$$
-- PropertiesProvider.VerificaCodigoProdutoDuplicado: how many live products share their (non-blank) code
-- with another live product.
CREATE PROCEDURE `propVerificaCodigoProdutoDuplicado`()
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblProduto` p
   WHERE p.`deleted` <> 1 AND TRIM(IFNULL(p.`Codigo`, '')) <> ''
     AND EXISTS (SELECT 1 FROM `tblProduto` o WHERE o.`deleted` <> 1 AND o.`ID` <> p.`ID` AND o.`Codigo` = p.`Codigo`);
  SELECT r;
END$$
-- PropertiesProvider.VerificaCaracteresDescricaoProduto: how many live products have a control character (tab,
-- line break ...) in their description, which printed and exported documents cannot carry.
CREATE PROCEDURE `propVerificaCaracteresDescricaoProduto`()
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblProduto` WHERE `deleted` <> 1 AND `Descricao` REGEXP '[[:cntrl:]]';
  SELECT r;
END$$
-- PropertiesProvider.<X>HaveChanges(LastTime) (sync of terminals and points of sale): whether any row of the table
-- (deleted ones too: a delete stamps UPD) changed after LastTime. Cartoes: cards; Escalao: tiers; Familia:
-- product families; Grupo: user groups; Grupos: users' group memberships; Produtos: products; Regime: teaching
-- regimes; Utilizadores: users. p2HaveChanges asks it of the table its callers name.
CREATE PROCEDURE `p2HaveChanges`(p_tabela VARCHAR(64), p_LastTime DATETIME(3))
BEGIN
  DECLARE r TINYINT(1);
  SET @aux_desde = p_LastTime, @aux_sql = CONCAT('SELECT EXISTS (SELECT 1 FROM `', p_tabela, '` WHERE `UPD` > ?) INTO @aux_r');
  PREPARE s FROM @aux_sql; EXECUTE s USING @aux_desde; DEALLOCATE PREPARE s;
  SET r = @aux_r;
  SELECT r;
END$$
CREATE PROCEDURE `propCartoesHaveChanges`(p_LastTime DATETIME(3)) CALL `p2HaveChanges`('tblCartao', p_LastTime)$$
CREATE PROCEDURE `propEscalaoHaveChanges`(p_LastTime DATETIME(3)) CALL `p2HaveChanges`('tblEscaloes', p_LastTime)$$
CREATE PROCEDURE `propFamiliaHaveChanges`(p_LastTime DATETIME(3)) CALL `p2HaveChanges`('tblFamilia', p_LastTime)$$
CREATE PROCEDURE `propGrupoHaveChanges`(p_LastTime DATETIME(3)) CALL `p2HaveChanges`('tblUtilizadorGrupo', p_LastTime)$$
CREATE PROCEDURE `propGruposHaveChanges`(p_LastTime DATETIME(3)) CALL `p2HaveChanges`('tblUtilizadorGrupos', p_LastTime)$$
CREATE PROCEDURE `propProdutosHaveChanges`(p_LastTime DATETIME(3)) CALL `p2HaveChanges`('tblProduto', p_LastTime)$$
CREATE PROCEDURE `propRegimeHaveChanges`(p_LastTime DATETIME(3)) CALL `p2HaveChanges`('tblRegimeEnsino', p_LastTime)$$
CREATE PROCEDURE `propUtilizadoresHaveChanges`(p_LastTime DATETIME(3)) CALL `p2HaveChanges`('tblUtilizador', p_LastTime)$$
-- PropertiesProvider.ClearLogVending: empties the vending machines' event log; answers the rows removed.
CREATE PROCEDURE `propClearLogVending`()
BEGIN
  DECLARE r INT;
  DELETE FROM `logVending`;
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- PropertiesProvider.CleanLogs: removes for good the log rows already marked deleted (access, canteen, bus,
-- point of sale, vending, coin and note acceptors, laundry, sync); answers the rows removed.
CREATE PROCEDURE `propCleanLogs`()
BEGIN
  DECLARE r INT DEFAULT 0;
  DELETE FROM `logAcesso` WHERE `deleted` = 1; SET r = r + ROW_COUNT();
  DELETE FROM `logAcessoRefeitorio` WHERE `deleted` = 1; SET r = r + ROW_COUNT();
  DELETE FROM `logAcessoBus` WHERE `deleted` = 1; SET r = r + ROW_COUNT();
  DELETE FROM `logPOS` WHERE `deleted` = 1; SET r = r + ROW_COUNT();
  DELETE FROM `logVending` WHERE `deleted` = 1; SET r = r + ROW_COUNT();
  DELETE FROM `logMoedeiro` WHERE `deleted` = 1; SET r = r + ROW_COUNT();
  DELETE FROM `logNoteiro` WHERE `deleted` = 1; SET r = r + ROW_COUNT();
  DELETE FROM `logLavandaria` WHERE `deleted` = 1; SET r = r + ROW_COUNT();
  DELETE FROM `logSync` WHERE `deleted` = 1; SET r = r + ROW_COUNT();
  SELECT r;
END$$
-- PropertiesProvider.Imagem_DeleteUnused: marks deleted the live images that no live user, product, portal
-- notice, POS page or restaurant room shows; answers the rows changed.
CREATE PROCEDURE `propImagem_DeleteUnused`()
BEGIN
  DECLARE r INT;
  UPDATE `tblImagem` i SET i.`deleted` = 1, i.`UPD` = NOW(3)
   WHERE i.`deleted` <> 1
     AND NOT EXISTS (SELECT 1 FROM `tblUtilizador` x WHERE x.`refImagem` = i.`ID` AND x.`deleted` <> 1)
     AND NOT EXISTS (SELECT 1 FROM `tblProduto` x WHERE x.`refImagem` = i.`ID` AND x.`deleted` <> 1)
     AND NOT EXISTS (SELECT 1 FROM `tblPortalInformacao` x WHERE x.`refImagem` = i.`ID` AND x.`deleted` <> 1)
     AND NOT EXISTS (SELECT 1 FROM `corPOSPagina` x WHERE x.`refImagem` = i.`ID` AND x.`deleted` <> 1)
     AND NOT EXISTS (SELECT 1 FROM `tblRestauranteSala` x WHERE x.`refImagem` = i.`ID` AND x.`deleted` <> 1);
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- PropertiesProvider.SyncTable(DB, table, CampoID, LastSync): brings into this database's table the rows of the
-- same table in database DB changed (UPD) after LastSync (text; blank: all), replacing the local rows with the
-- same CampoID; answers the rows brought. Names are quoted as identifiers, the date is a bound value.
CREATE PROCEDURE `propSyncTable`(p_DB LONGTEXT, p_table LONGTEXT, p_CampoID LONGTEXT, p_LastSync LONGTEXT)
BEGIN
  DECLARE r INT;
  SET @aux_src = CONCAT('`', REPLACE(p_DB, '`', '``'), '`.`', REPLACE(p_table, '`', '``'), '`');
  SET @aux_dst = CONCAT('`', REPLACE(p_table, '`', '``'), '`');
  SET @aux_key = CONCAT('`', REPLACE(p_CampoID, '`', '``'), '`');
  SET @aux_since = IF(TRIM(IFNULL(p_LastSync, '')) = '', CAST('1800-01-01' AS DATETIME(3)), CAST(p_LastSync AS DATETIME(3)));
  SET @aux_sql = CONCAT('DELETE FROM ', @aux_dst, ' WHERE ', @aux_key, ' IN (SELECT ', @aux_key, ' FROM ', @aux_src, ' WHERE `UPD` > ?)');
  PREPARE s FROM @aux_sql; EXECUTE s USING @aux_since; DEALLOCATE PREPARE s;
  SET @aux_sql = CONCAT('INSERT INTO ', @aux_dst, ' SELECT * FROM ', @aux_src, ' WHERE `UPD` > ?');
  PREPARE s FROM @aux_sql; EXECUTE s USING @aux_since; SET r = ROW_COUNT(); DEALLOCATE PREPARE s;
  SELECT r;
END$$
DELIMITER ;
