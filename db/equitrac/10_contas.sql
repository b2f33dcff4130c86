-- The Equitrac print-accounting database of a sector (tblSectorEquitrac: Server, DatabaseName,
-- Username, Password), as the business layer reaches it (Entidades/EquitracDB): procedures by name,
-- their values by position (p1, p2, p3), each user's print account by the user's code. Not part of
-- the application database: .ci/run loads this folder into a database of its own.
CREATE TABLE `Conta` (
  `Codigo` VARCHAR(100) NOT NULL PRIMARY KEY,
  `Nome` VARCHAR(500) NULL,
  `Saldo` DECIMAL(19,6) NOT NULL DEFAULT 0,
  `Criada` DATETIME(3) NOT NULL,
  `Alterada` DATETIME(3) NOT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
-- One row a document loaded: a document's amount is added to its account once.
CREATE TABLE `Carregamento` (
  `ID` BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Codigo` VARCHAR(100) NOT NULL,
  `Valor` DECIMAL(19,6) NOT NULL,
  `Documento` BIGINT NOT NULL UNIQUE,
  `Data` DATETIME(3) NOT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
DELIMITER $$
-- EquitracBusinessTriggers.NewUser / InsertCard / UpdateCard (EquitracDB.AddUser): opens the user's
-- account with a zero balance; an account that exists keeps its balance and takes the name.
CREATE PROCEDURE `AddUser`(p1 VARCHAR(100), p2 VARCHAR(500))
BEGIN
  INSERT INTO `Conta` (`Codigo`, `Nome`, `Criada`, `Alterada`) VALUES (p1, p2, NOW(3), NOW(3))
    ON DUPLICATE KEY UPDATE `Nome` = p2, `Alterada` = NOW(3);
  SELECT `Saldo` FROM `Conta` WHERE `Codigo` = p1;
END$$
-- EquitracBusinessTriggers.UpdateUser (EquitracDB.UpdateUser): the account's new name; a user with no
-- account is refused.
CREATE PROCEDURE `UpdateUser`(p1 VARCHAR(100), p2 VARCHAR(500))
BEGIN
  UPDATE `Conta` SET `Nome` = p2, `Alterada` = NOW(3) WHERE `Codigo` = p1;
  IF ROW_COUNT() = 0 THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Conta de impressao inexistente';
  END IF;
  SELECT `Saldo` FROM `Conta` WHERE `Codigo` = p1;
END$$
-- EquitracBusinessTriggers.Carregamento (EquitracDB.CarregarConta): adds the document's total to the
-- user's account and gives the new balance. A user with no account is refused (the top-up then
-- waits as pending); a document already loaded is not added again.
CREATE PROCEDURE `CarregarConta`(p1 VARCHAR(100), p2 DECIMAL(19,6), p3 BIGINT)
BEGIN
  IF NOT EXISTS (SELECT 1 FROM `Conta` WHERE `Codigo` = p1) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Conta de impressao inexistente';
  END IF;
  IF NOT EXISTS (SELECT 1 FROM `Carregamento` WHERE `Documento` = p3) THEN
    INSERT INTO `Carregamento` (`Codigo`, `Valor`, `Documento`, `Data`) VALUES (p1, p2, p3, NOW(3));
    UPDATE `Conta` SET `Saldo` = `Saldo` + p2, `Alterada` = NOW(3) WHERE `Codigo` = p1;
  END IF;
  SELECT `Saldo` FROM `Conta` WHERE `Codigo` = p1;
END$$
DELIMITER ;
