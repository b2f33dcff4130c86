-- P6 meal tickets (senhas): list and scalar procedures, from their names, arguments and callers.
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
