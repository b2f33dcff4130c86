-- P5 clients and suppliers (Terceiros): list and scalar procedures, from their names, arguments
-- and callers. TerceiroTipos: Cliente 0, Fornecedor 1.
DELIMITER $$
-- GetMaxCodigoCliente (Terceiro.GetNewCodigo, read as long; NULL = none yet, then 1): the highest
-- live client code that is a number.
CREATE PROCEDURE `propGetMaxCodigoCliente`()
BEGIN
  DECLARE r BIGINT;
  SELECT MAX(CAST(`Codigo` AS UNSIGNED)) INTO r FROM `tblTerceiro`
   WHERE `deleted` <> 1 AND `Tipo` = 0 AND `Codigo` REGEXP '^[0-9]+$';
  SELECT r;
END$$
-- GetMaxCodigoByPrefix (Terceiro.GetCodigo / TerceiroFornecedor.GetCodigo for a new account's code,
-- read as long; NULL = none yet): the highest number that follows the prefix in a live account code.
CREATE PROCEDURE `propGetMaxCodigoByPrefix`(p_prefix LONGTEXT)
BEGIN
  DECLARE r BIGINT;
  SELECT MAX(CAST(SUBSTRING(`Codigo`, CHAR_LENGTH(p_prefix) + 1) AS UNSIGNED)) INTO r FROM `tblPlano`
   WHERE `deleted` <> 1 AND LEFT(`Codigo`, CHAR_LENGTH(p_prefix)) = p_prefix
     AND SUBSTRING(`Codigo`, CHAR_LENGTH(p_prefix) + 1) REGEXP '^[0-9]+$';
  SELECT r;
END$$
DELIMITER ;
