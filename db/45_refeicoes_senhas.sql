-- Meal tickets (senhas): list and scalar procedures, from their names, arguments and callers.
DELIMITER $$
-- SenhaNumeroList.NewNum (Senha.Insert/Update): reserves the next number of the ticket type and returns
-- the type's counter row. One counter a type (numbering runs on across years); Ano is the year of its last number.
CREATE PROCEDURE `tblSenhaNumero_clist_NewNumero`(p_tipo INT)
BEGIN
  DECLARE v_id BIGINT DEFAULT NULL;
  SELECT `ID` INTO v_id FROM `tblSenhaNumero` WHERE `Tipo` = p_tipo AND `deleted` <> 1 ORDER BY `ID` LIMIT 1 FOR UPDATE;
  IF v_id IS NULL THEN
    INSERT INTO `tblSenhaNumero` (`Ano`, `deleted`, `Numero`, `PC`, `Tipo`, `USR`, `UPD`)
      VALUES (YEAR(NOW()), 0, 1, 0, p_tipo, 0, NOW(3));
    SET v_id = LAST_INSERT_ID();
  ELSE
    UPDATE `tblSenhaNumero` SET `Numero` = IFNULL(`Numero`, 0) + 1, `Ano` = YEAR(NOW()), `UPD` = NOW(3) WHERE `ID` = v_id;
  END IF;
  SELECT * FROM `r_tblSenhaNumero` WHERE `ID` = v_id;
END$$
-- Senha.GetByCodigo: the live tickets whose barcode is the code, the first issued first.
CREATE PROCEDURE `tblSenha_clist_SelectRowByCodigo`(p_codigo LONGTEXT)
BEGIN
  SELECT * FROM `r_tblSenha` WHERE `CodigoBarras` = p_codigo AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- Senha.Insert (GetCodigoBarras, read as string): a new 13-digit barcode that no ticket carries yet.
CREATE PROCEDURE `propGetSenhaCodigoBarras`()
BEGIN
  DECLARE r VARCHAR(13);
  REPEAT
    SET r = LPAD(FLOOR(RAND() * 10000000000000), 13, '0');
  UNTIL NOT EXISTS (SELECT 1 FROM `tblSenha` WHERE `CodigoBarras` = r) END REPEAT;
  SELECT r;
END$$
DELIMITER ;
DELIMITER $$
-- tblCustomSenhaList.SelectRowByCodigoDataPeriodo: the live custom tickets with that code for the period on
-- the day of p_data.
CREATE PROCEDURE `tblCustomSenha_clist_SelectRowByCodigoDataPeriodo`(p_codigo LONGTEXT, p_data DATETIME(3), p_periodo BIGINT)
BEGIN
  SELECT * FROM `r_tblCustomSenha`
   WHERE `deleted` <> 1 AND `Codigo` = p_codigo AND DATE(`Data`) = DATE(p_data) AND `refProdPeriodo` = p_periodo ORDER BY `ID`;
END$$
DELIMITER ;
DELIMITER $$
-- SenhaList.SelectByEstadoTipos: the live tickets of the processing type (SenhaTipos) in the state, issued
-- from the day of p_datai to that of p_dataf.
CREATE PROCEDURE `tblSenha_clist_SelectRowByEstadoTipos`(p_tipo INT, p_estado INT, p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT s.* FROM `r_tblSenha` s JOIN `tblSenhaProcessamento` p ON p.`ID` = s.`refSenhaProcessamento` AND p.`Tipo` = p_tipo
   WHERE s.`deleted` <> 1 AND s.`Estado` = p_estado AND DATE(s.`DataEmissao`) BETWEEN DATE(p_datai) AND DATE(p_dataf)
   ORDER BY s.`Numero`, s.`ID`;
END$$
DELIMITER ;
