-- Hand-written scalar procedures (prop<Name>, PropertiesProvider.<Name>), from their names,
-- arguments and callers. Each returns one value typed as the callers cast it
-- (a TINYINT(1) variable reads as bool, INT as int, BIGINT as long).
DELIMITER $$
-- BDIsMulti: whether this database shares its ID space with others (IDs step by more than one,
-- the last two digits naming the database; DocumentoMultibanco then drops them).
CREATE PROCEDURE `propBDIsMulti`()
BEGIN
  DECLARE r TINYINT(1);
  SET r = @@auto_increment_increment > 1;
  SELECT r;
END$$
-- PostoCheckAplicacao (Sige3AppBase.GetConnectPermission, read as int): 2 when the database has no live
-- workstation yet (a first manager may connect), 1 when the live workstation named nomemaquina has a live
-- application of type tipo, else 0 (refused). The database is the entity's own, so entidadeid narrows nothing.
CREATE PROCEDURE `propPostoCheckAplicacao`(p_nomemaquina LONGTEXT, p_entidadeid BIGINT, p_tipo INT)
BEGIN
  DECLARE r INT;
  IF NOT EXISTS (SELECT 1 FROM `corPosto` WHERE `deleted` <> 1) THEN
    SET r = 2;
  ELSEIF EXISTS (SELECT 1 FROM `corPosto` p
      JOIN `corPostoAplicacao` pa ON pa.`refPosto` = p.`ID` AND pa.`deleted` <> 1
      JOIN `corAplicacao` a ON a.`ID` = pa.`refAplicacao` AND a.`deleted` <> 1
     WHERE p.`deleted` <> 1 AND p.`Nome` = p_nomemaquina AND a.`Tipo` = p_tipo) THEN
    SET r = 1;
  ELSE
    SET r = 0;
  END IF;
  SELECT r;
END$$
-- GetSaldoPontos (Utilizador.SaldoPontos, read as int; NULL = no points): the user's unexpired positive balances.
CREATE PROCEDURE `propGetSaldoPontos`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT SUM(s.`Pontos`) INTO r FROM (
    SELECT SUM(c.`Pontos`) AS `Pontos` FROM `tblBonificacaoUtilizadorCC` c
     WHERE c.`refUtilizador` = p_ID AND c.`deleted` <> 1 AND c.`Validade` >= CURDATE()
     GROUP BY c.`refBonificacao`, c.`refPeriodo`, c.`Validade`
    HAVING SUM(c.`Pontos`) > 0) s;
  SELECT r;
END$$
-- GetPontosToExpire (Utilizador.AlertaPontosExpirar, read as int; NULL = none): the user's positive balances
-- that expire from datai up to (not including) dataf.
CREATE PROCEDURE `propGetPontosToExpire`(p_datai DATETIME(3), p_dataf DATETIME(3), p_userid BIGINT)
BEGIN
  DECLARE r INT;
  SELECT SUM(s.`Pontos`) INTO r FROM (
    SELECT SUM(c.`Pontos`) AS `Pontos` FROM `tblBonificacaoUtilizadorCC` c
     WHERE c.`refUtilizador` = p_userid AND c.`deleted` <> 1 AND c.`Validade` >= p_datai AND c.`Validade` < p_dataf
     GROUP BY c.`refBonificacao`, c.`refPeriodo`, c.`Validade`
    HAVING SUM(c.`Pontos`) > 0) s;
  SELECT r;
END$$
DELIMITER ;
