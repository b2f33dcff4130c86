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
DELIMITER ;
