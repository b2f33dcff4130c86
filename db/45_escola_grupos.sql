-- Lists of a group's members (the "ByGrupo" procedures), from their names, arguments and
-- callers: each group kind has its own link table.
DELIMITER $$
-- AcessoPontoList.SelectByGrupo: the live access points with a live link to the access-point group.
CREATE PROCEDURE `tblAcessoPonto_clist_SelectRowByGrupo`(p_grupo BIGINT)
BEGIN
  SELECT a.* FROM `r_tblAcessoPonto` a
   WHERE a.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblAcessoPontoGrupos` g
      WHERE g.`refAcessoPonto` = a.`ID` AND g.`refAcessoPontoGrupo` = p_grupo AND g.`deleted` <> 1)
   ORDER BY a.`Nome`, a.`ID`;
END$$
-- AcessoLotacaoGrupoUtilizadorList.GetbyGrupo: the user group's live capacity settings.
CREATE PROCEDURE `tblAcessoLotacaoGrupoUtilizador_clist_SelectRowByGrupo`(p_grupo BIGINT)
BEGIN
  SELECT * FROM `r_tblAcessoLotacaoGrupoUtilizador` WHERE `deleted` <> 1 AND `refGrupoUtilizador` = p_grupo ORDER BY `ID`;
END$$
-- BusZonaList.SelectByGrupo: the live bus zones with a live link to the zone group.
CREATE PROCEDURE `tblBusZona_clist_SelectRowByGrupo`(p_grupo BIGINT)
BEGIN
  SELECT z.* FROM `r_tblBusZona` z
   WHERE z.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblBusZonaGrupoZona` g
      WHERE g.`refZona` = z.`ID` AND g.`refZonaGrupo` = p_grupo AND g.`deleted` <> 1)
   ORDER BY z.`Ordem`, z.`ID`;
END$$
-- CartaoList.SelectByGrupo: the live cards of the live users with a live membership of the user group.
CREATE PROCEDURE `tblCartao_clist_SelectRowByGrupo`(p_grupo BIGINT)
BEGIN
  SELECT c.* FROM `r_tblCartao` c JOIN `tblUtilizador` u ON u.`ID` = c.`refUtilizador`
   WHERE c.`deleted` <> 1 AND u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblUtilizadorGrupos` g
      WHERE g.`refUtilizador` = u.`ID` AND g.`refUtilizadorGrupo` = p_grupo AND g.`deleted` <> 1)
   ORDER BY c.`ID`;
END$$
-- ProdutoGruposList (a product group's links): the live product links of the product group.
CREATE PROCEDURE `tblProdutoGrupos_clist_SelectRowByGrupo`(p_grupo BIGINT)
BEGIN
  SELECT * FROM `r_tblProdutoGrupos` WHERE `deleted` <> 1 AND `refProdutoGrupo` = p_grupo ORDER BY `ID`;
END$$
-- ProdutoList (a product group's products): the live products with a live link to the product group.
CREATE PROCEDURE `tblProduto_clist_SelectRowByGrupo`(p_grupo BIGINT)
BEGIN
  SELECT p.* FROM `r_tblProduto` p
   WHERE p.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblProdutoGrupos` g
      WHERE g.`refProduto` = p.`ID` AND g.`refProdutoGrupo` = p_grupo AND g.`deleted` <> 1)
   ORDER BY p.`Descricao`, p.`ID`;
END$$
-- UtilizadorGrupoArmazemList.SelectByGrupo: the user group's live warehouse links.
CREATE PROCEDURE `tblUtilizadorGrupoArmazem_clist_SelectRowByGrupo`(p_grupo BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorGrupoArmazem` WHERE `deleted` <> 1 AND `refUtilizadorGrupo` = p_grupo ORDER BY `ID`;
END$$
DELIMITER ;
