-- Hand-written: the procedures the data-access base uses itself, and the rows a new database needs.
DELIMITER $$
-- Database.GetNextID(table): the ID the next row inserted into the table will get.
CREATE PROCEDURE `GetNextID`(p_table VARCHAR(64))
BEGIN
  SELECT CAST(IFNULL(`AUTO_INCREMENT`, 1) AS SIGNED) FROM information_schema.`TABLES`
   WHERE `TABLE_SCHEMA` = DATABASE() AND `TABLE_NAME` = p_table;
END$$
DELIMITER ;

-- The database version the application checks at start (Sige3AppBase.AfterUpdate: Versao.Revisao = 1.64.5).
INSERT INTO `corVersao` (`Data`, `deleted`, `EmActualizacao`, `PC`, `Revisao`, `USR`, `Versao`, `UPD`)
VALUES (NOW(3), 0, 0, 0, '5', 0, '1.64', NOW(3));

-- The application row of the started programs that have no type of their own (AplicacaoTipos.SEM_TIPO = 26):
-- MioApplication.Aplicacao looks it up by type when the web-service, Navision and server programs start.
INSERT INTO `corAplicacao` (`deleted`, `Nome`, `PC`, `Tipo`, `USR`, `UPD`) VALUES (0, 'Sem tipo', 0, 26, 0, NOW(3));
-- The web-service program's own (SIGE3WebServiceApp.Aplicacao = AplicacaoTipos.WebApi = 35), so that its settings
-- and series single it out.
INSERT INTO `corAplicacao` (`deleted`, `Nome`, `PC`, `Tipo`, `USR`, `UPD`) VALUES (0, 'Web service', 0, 35, 0, NOW(3));
