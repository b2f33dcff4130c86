-- Menus and pre-sale: list procedures, from their names, arguments and callers.
DELIMITER $$
-- MenuAgenda.Pratos/Bebidas/Sopas/Sobremesas/Outros: the live components of one type on the menu agenda.
CREATE PROCEDURE `tblMenuAgendaComponente_clist_SelectRowByTipo`(p_menuAgendaID BIGINT, p_tipo INT)
BEGIN
  SELECT * FROM `r_tblMenuAgendaComponente` WHERE `deleted` <> 1 AND `refMenuAgenda` = p_menuAgendaID AND `Tipo` = p_tipo ORDER BY `ID`;
END$$
-- Menu.Pratos/...: the live components of one type of the menu.
CREATE PROCEDURE `tblMenuComponente_clist_SelectRowByTipo`(p_menuID BIGINT, p_tipo INT)
BEGIN
  SELECT * FROM `r_tblMenuComponente` WHERE `deleted` <> 1 AND `refMenu` = p_menuID AND `Tipo` = p_tipo ORDER BY `ID`;
END$$
-- MenuAgenda.SaveRefeitorios: the live canteen links of the menu agenda.
CREATE PROCEDURE `tblMenuAgendaRefeitorio_clist_SelectRowByAgenda`(p_menuAgendaID BIGINT)
BEGIN
  SELECT * FROM `r_tblMenuAgendaRefeitorio` WHERE `deleted` <> 1 AND `refMenuAgenda` = p_menuAgendaID ORDER BY `ID`;
END$$
-- Menu.PodeVenderRestricao: the menu's live restrictions the user meets; a restriction names an escalão
-- (the user's in a live row of the active school year), a user group (a live membership) and/or a user
-- class, and 0 names any.
CREATE PROCEDURE `tblMenuRestricoes_clist_SelectByMenuEscalaoGrupoClasse`(p_menuID BIGINT, p_utilizadorID BIGINT)
BEGIN
  SELECT m.* FROM `r_tblMenuRestricoes` m
   WHERE m.`deleted` <> 1 AND m.`refMenu` = p_menuID
     AND (IFNULL(m.`refEscalao`, 0) = 0 OR EXISTS (SELECT 1 FROM `tblUtilizadorAnoLectivo` ua
       JOIN `tblAnoLectivo` al ON al.`ID` = ua.`refAnoLectivo` AND al.`deleted` <> 1 AND al.`Activo` = 1
      WHERE ua.`refUtilizador` = p_utilizadorID AND ua.`deleted` <> 1 AND ua.`refEscalao` = m.`refEscalao`))
     AND (IFNULL(m.`refUtilizadorGrupo`, 0) = 0 OR EXISTS (SELECT 1 FROM `tblUtilizadorGrupos` g
      WHERE g.`refUtilizador` = p_utilizadorID AND g.`refUtilizadorGrupo` = m.`refUtilizadorGrupo` AND g.`deleted` <> 1))
     AND (IFNULL(m.`refClasseUtilizador`, 0) = 0 OR EXISTS (SELECT 1 FROM `tblUtilizador` u
      WHERE u.`ID` = p_utilizadorID AND u.`refUtilizadorClasse` = m.`refClasseUtilizador`))
   ORDER BY m.`ID`;
END$$
-- MenuAgenda.PodeVenderPreVenda (pre-sale POS/kiosk): the menu's live restrictions for the user class.
CREATE PROCEDURE `tblMenuRestricoes_clist_SelectByMenuClasse`(p_menuID BIGINT, p_classeID BIGINT)
BEGIN
  SELECT * FROM `r_tblMenuRestricoes` WHERE `deleted` <> 1 AND `refMenu` = p_menuID AND `refClasseUtilizador` = p_classeID ORDER BY `ID`;
END$$
DELIMITER ;
DELIMITER $$
-- MenuDescontoPreVendaList.GetDesconto(menu): the menu's live pre-sale discounts.
CREATE PROCEDURE `tblMenuDescontoPreVenda_clist_SelectByMeny`(p_menuID BIGINT)
BEGIN
  SELECT * FROM `r_tblMenuDescontoPreVenda` WHERE `deleted` <> 1 AND `refMenu` = p_menuID ORDER BY `ID`;
END$$
-- MenuDescontoPreVendaList.GetDesconto(menu, escalão, class) (the pre-sale price at the till and in
-- ProdutoRefeicao): the menu's live discounts for the escalão and the user class, 0 naming any; the one
-- naming both first, then the one naming the escalão.
CREATE PROCEDURE `tblMenuDescontoPreVenda_clist_SelectEscalaoClasse`(p_menuID BIGINT, p_escalaoID BIGINT, p_classeID BIGINT)
BEGIN
  SELECT * FROM `r_tblMenuDescontoPreVenda`
   WHERE `deleted` <> 1 AND `refMenu` = p_menuID
     AND (IFNULL(`refEscalao`, 0) = 0 OR `refEscalao` = p_escalaoID) AND (IFNULL(`refClasse`, 0) = 0 OR `refClasse` = p_classeID)
   ORDER BY (IFNULL(`refEscalao`, 0) <> 0) + (IFNULL(`refClasse`, 0) <> 0) DESC, IFNULL(`refEscalao`, 0) <> 0 DESC, `ID`;
END$$
DELIMITER ;
