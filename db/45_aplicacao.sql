-- Application framework: list and scalar procedures, from their names, arguments and callers.
DELIMITER $$
-- Sige3AppBase.FPIS (card reads by fingerprint, LerSerial): the live users with fingerprint templates.
CREATE PROCEDURE `tblUtilizador_clist_SelectAtribuidosFPI`()
BEGIN
  SELECT * FROM `r_tblUtilizador` WHERE IFNULL(`FingerPrintNumber`, 0) > 0 AND `FingerPrint` IS NOT NULL AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- Sige3AppBase.EstabelecimentoID: the establishment of the live entity whose database is this one (NULL when none).
CREATE PROCEDURE `propGetEntidadeBD`()
BEGIN
  DECLARE r BIGINT;
  SELECT `refEstabelecimento` INTO r FROM `tblEntidade` WHERE `DatabaseName` = DATABASE() AND `deleted` <> 1 ORDER BY `Principal` DESC, `ID` LIMIT 1;
  SELECT r;
END$$
DELIMITER ;
