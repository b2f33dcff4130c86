-- Operator alerts, a user's groups, imported photos and the central balance: list and scalar
-- procedures, from their names, arguments and callers.
DELIMITER $$
-- AlertaSistemaList.SelectInfoSistema (AlertaSistema.GetTop, OperadorAlerta.IsInAlertaEspacoBD): one row on the
-- database server: its host name, version, edition, the database's size cap in MB (the InnoDB system
-- tablespace's ":max:" when the server sets one, else empty: no cap) and the database's size in MB.
CREATE PROCEDURE `Alertas_clist_SelectInfoSistema`()
BEGIN
  DECLARE maxmb LONGTEXT DEFAULT '';
  DECLARE m LONGTEXT;
  SET m = SUBSTRING_INDEX(@@innodb_data_file_path, ':max:', -1);
  IF m <> @@innodb_data_file_path THEN
    SET m = UPPER(SUBSTRING_INDEX(m, ';', 1));
    SET maxmb = CAST(CAST(m AS UNSIGNED) * CASE RIGHT(m, 1) WHEN 'G' THEN 1024 WHEN 'T' THEN 1048576 WHEN 'K' THEN 1 / 1024 ELSE 1 END AS UNSIGNED);
  END IF;
  SELECT @@hostname AS `sqlservername`, VERSION() AS `sqlversion`, @@version_comment AS `sqledicao`, maxmb AS `MaxSizeDataBase`,
         CAST(IFNULL(SUM(`DATA_LENGTH` + `INDEX_LENGTH`), 0) / 1048576 AS SIGNED) AS `Totaldiskspace`
    FROM information_schema.`TABLES` WHERE `TABLE_SCHEMA` = DATABASE();
END$$
-- ProdutoList.SelectRowUnderStockMinimo (OperadorAlerta.IsInAlertaStock): the warehouse's live, active products
-- (those with movements in it) that control stock and have a minimum, whose stock there (as propProduto_Stock
-- counts it: sales and outward regularisations out, the rest in) is below that minimum.
CREATE PROCEDURE `tblProduto_clist_SelectRowUnderStockMinimo`(p_Armazem BIGINT)
BEGIN
  SELECT p.* FROM `r_tblProduto` p
   WHERE p.`deleted` <> 1 AND p.`Activo` = 1 AND p.`ControlaStock` = 1 AND p.`StockMinimo` > 0
     AND (SELECT SUM(CASE WHEN io.`Tipo` IN (2, 4) THEN -io.`Quant` ELSE io.`Quant` END) FROM `tblProdutoIO` io
           WHERE io.`refProduto` = p.`ID` AND io.`refArmazem` = p_Armazem AND io.`deleted` <> 1) < p.`StockMinimo`
   ORDER BY p.`Descricao`, p.`ID`;
END$$
-- The live users of the tier in the school year with at least quantidade meals booked and not eaten on days
-- gone by (RefeicoesMarcadas over RefeicoesConsumidas, the meal's own count, Refeicao.PorConsumir).
CREATE PROCEDURE `aux_RefeicoesNaoConsumidas`(p_ano BIGINT, p_escalao BIGINT, p_quant INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS `aux_naoconsumidas`;
  CREATE TEMPORARY TABLE `aux_naoconsumidas` AS
  SELECT r.`refUtilizador` FROM `tblRefeicao` r
    JOIN `tblUtilizadorAnoLectivo` ua ON ua.`refUtilizador` = r.`refUtilizador` AND ua.`refAnoLectivo` = p_ano AND ua.`deleted` <> 1
    JOIN `tblUtilizador` u ON u.`ID` = r.`refUtilizador` AND u.`deleted` <> 1
   WHERE r.`deleted` <> 1 AND r.`refAnoLectivo` = p_ano AND ua.`refEscalao` = p_escalao AND DATE(r.`DataRefeicao`) < CURDATE()
   GROUP BY r.`refUtilizador`
  HAVING SUM(GREATEST(IFNULL(r.`RefeicoesMarcadas`, 0) - IFNULL(r.`RefeicoesConsumidas`, 0), 0)) >= p_quant;
END$$
-- UtilizadorList.GetUtilizadoresCom3RefeicoesNaoConsumidas: those users.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByXRefeicoesNaoConsumidas`(p_anoLetivoID BIGINT, p_escalaoID BIGINT, p_quantidade INT)
BEGIN
  CALL `aux_RefeicoesNaoConsumidas`(p_anoLetivoID, p_escalaoID, p_quantidade);
  SELECT u.* FROM `r_tblUtilizador` u JOIN `aux_naoconsumidas` n ON n.`refUtilizador` = u.`ID` ORDER BY u.`Nome`, u.`ID`;
END$$
-- OperadorAlertaRefeicoesNaoConsumidas (OperadorAlerta.IsInAlertaRefeicoesNaoConsumidas, read as long): how many.
CREATE PROCEDURE `propOperadorAlertaRefeicoesNaoConsumidas`(p_anoLetivoID BIGINT, p_EscalaoID BIGINT, p_quantidade INT)
BEGIN
  DECLARE r BIGINT;
  CALL `aux_RefeicoesNaoConsumidas`(p_anoLetivoID, p_EscalaoID, p_quantidade);
  SELECT COUNT(*) INTO r FROM `aux_naoconsumidas`;
  SELECT r;
END$$
-- UtilizadorGrupoList.SelectByUtilizador (Utilizador.Grupos, AcessoRegraUtilizadorGrupoList): the live groups the
-- user belongs to (a live tblUtilizadorGrupos row), in the order they were joined.
CREATE PROCEDURE `tblUtilizadorGrupo_clist_SelecRowByUtilizador`(p_UtilizadorID BIGINT)
BEGIN
  SELECT g.* FROM `r_tblUtilizadorGrupo` g JOIN `tblUtilizadorGrupos` l ON l.`refUtilizadorGrupo` = g.`ID`
   WHERE l.`refUtilizador` = p_UtilizadorID AND l.`deleted` <> 1 AND g.`deleted` <> 1
   GROUP BY g.`ID` ORDER BY MIN(l.`ID`);
END$$
-- ImagemList.GetByTipo (photo import): the live pictures (rows of tblImagem) of the kind.
CREATE PROCEDURE `tblImagem2_clist_SelectRowByTipo`(p_Tipo INT)
BEGIN
  SELECT * FROM `r_tblImagem` WHERE `Tipo` = p_Tipo AND `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
CREATE PROCEDURE `tblImagem2_clist_SelectByExternalID`(p_ExternalID LONGTEXT)
BEGIN
  SELECT * FROM `r_tblImagem` WHERE `ExternalID` = p_ExternalID AND `deleted` <> 1 ORDER BY `ID`;
END$$
CREATE PROCEDURE `tblImagem2_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblImagem` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- SaldoplanoList.SelectByConta (Sige3Remoting.GetSaldo, InsertIfNotExists): the central balance row(s) of the account.
CREATE PROCEDURE `destSaldo_clist_SelectRowByConta`(p_contaid BIGINT)
BEGIN
  SELECT * FROM `r_destSaldo` WHERE `refPlano` = p_contaid AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- SetSaldoDestribuido (Sige3Remoting.SetSaldo; NULL: the account has no central row yet, the caller inserts
-- one): sets the account's central balance to valor and gives the row's ID.
CREATE PROCEDURE `propSetSaldoDestribuido`(p_contaid BIGINT, p_valor DECIMAL(19,6))
BEGIN
  DECLARE r BIGINT;
  SELECT MIN(`ID`) INTO r FROM `destSaldo` WHERE `refPlano` = p_contaid AND `deleted` <> 1;
  IF r IS NOT NULL THEN
    UPDATE `destSaldo` SET `saldo` = p_valor, `UPD` = NOW(3) WHERE `ID` = r;
  END IF;
  SELECT r;
END$$
DELIMITER ;
DELIMITER $$
CREATE PROCEDURE `tblUtilizadorAvenca_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblUtilizadorAvenca` WHERE `deleted` <> 1 ORDER BY `refUtilizador`, `Inicio`, `ID`;
END$$
-- The live fees of the type in force on the date (started, and not ended when their end is set).
CREATE PROCEDURE `tblUtilizadorAvenca_clist_SelectRowByDataTipo`(p_data DATETIME(3), p_Tipo INT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAvenca`
   WHERE `deleted` <> 1 AND `Tipo` = p_Tipo AND DATE(`Inicio`) <= DATE(p_data) AND (IFNULL(`FimActive`, 0) = 0 OR DATE(`Fim`) >= DATE(p_data))
   ORDER BY `refUtilizador`, `ID`;
END$$
-- The user's live fees of the type, product and periodicity whose time overlaps Inicio..Fim (open-ended when
-- FimActivo is false; likewise each fee's own end).
CREATE PROCEDURE `tblUtilizadorAvenca_clist_SelectRowByDatasTipoUtilizadorProduto`(p_Inicio DATETIME(3), p_Fim DATETIME(3), p_Tipo INT, p_Utilizador BIGINT, p_Produto BIGINT, p_Periodicidade BIGINT, p_FimActivo TINYINT(1))
BEGIN
  SELECT * FROM `r_tblUtilizadorAvenca`
   WHERE `deleted` <> 1 AND `Tipo` = p_Tipo AND `refUtilizador` = p_Utilizador AND `refProduto` = p_Produto
     AND `refAvencaPeriodicidade` = p_Periodicidade
     AND (p_FimActivo = 0 OR DATE(`Inicio`) <= DATE(p_Fim))
     AND (IFNULL(`FimActive`, 0) = 0 OR DATE(`Fim`) >= DATE(p_Inicio))
   ORDER BY `Inicio`, `ID`;
END$$
CREATE PROCEDURE `tblUtilizadorAvenca_clist_SelectRowByPeriodicidade`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAvenca` WHERE `refAvencaPeriodicidade` = p_ID AND `deleted` <> 1 ORDER BY `refUtilizador`, `ID`;
END$$
DELIMITER ;
