-- Hand-written list procedures (<Class>_clist_<Op>), from their names, arguments and callers.
-- Each returns the rows of the class's reader view r_<Class> (columns in InitFromReader order).
DELIMITER $$
-- EscalaoList.SelectAll: the live tiers by name.
CREATE PROCEDURE `tblEscaloes_clist_SelectRowAllOrderByNome`()
BEGIN
  SELECT * FROM `r_tblEscaloes` WHERE `deleted` <> 1 ORDER BY `Nome`;
END$$
DELIMITER ;
