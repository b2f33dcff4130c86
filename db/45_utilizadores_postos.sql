-- Workstations, applications, operators' permissions and canteens: list and scalar procedures, from their names,
-- arguments and callers. A workstation serves access points as a porter station (corPostoPontoPorteiro) and canteens
-- (corConfigRefeitorioPostoLocal); an access point or canteen is served by terminals linked in tblAcessoTerminal
-- (biometric, CAN card reader, Ethernet reader, MX reader).
DELIMITER $$
-- AplicacaoList.SelectByPosto: the live applications installed on the workstation (corPostoAplicacao).
CREATE PROCEDURE `corAplicacao_clist_SelectRowByPosto`(p_Posto BIGINT)
BEGIN
  SELECT a.* FROM `r_corAplicacao` a
   WHERE a.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `corPostoAplicacao` pa WHERE pa.`refAplicacao` = a.`ID` AND pa.`refPosto` = p_Posto AND pa.`deleted` <> 1)
   ORDER BY a.`Nome`, a.`ID`;
END$$
-- ConfigPorteiroPostoLocal: the workstation's live porter rows (those naming a local) / canteen rows (naming a canteen).
CREATE PROCEDURE `corConfigPorteiroPostoLocal_clist_SelectRowByPostoPorteiro`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_corConfigPorteiroPostoLocal` WHERE `refPosto` = p_ID AND `deleted` <> 1 AND IFNULL(`refLocal`, 0) <> 0 ORDER BY `ID`;
END$$
CREATE PROCEDURE `corConfigPorteiroPostoLocal_clist_SelectRowByPostoRefeitorio`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_corConfigPorteiroPostoLocal` WHERE `refPosto` = p_ID AND `deleted` <> 1 AND IFNULL(`refRefeitorio`, 0) <> 0 ORDER BY `ID`;
END$$
-- ConfigRefeitorioPostoLocalList.SelectByPosto / SelectByRefeitorio: the live workstation-canteen links.
CREATE PROCEDURE `corConfigRefeitorioPostoLocal_clist_SelectRowAllByPosto`(p_Posto BIGINT)
BEGIN
  SELECT * FROM `r_corConfigRefeitorioPostoLocal` WHERE `refPosto` = p_Posto AND `deleted` <> 1 ORDER BY `ID`;
END$$
CREATE PROCEDURE `corConfigRefeitorioPostoLocal_clist_SelectRowAllByRefeitorio`(p_Refeitorio BIGINT)
BEGIN
  SELECT * FROM `r_corConfigRefeitorioPostoLocal` WHERE `refRefeitorio` = p_Refeitorio AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- The workstation's live porter points.
CREATE PROCEDURE `corPostoPontoPorteiro_clist_SelectRowByPostoRefeitorio`(p_PostoID BIGINT)
BEGIN
  SELECT * FROM `r_corPostoPontoPorteiro` WHERE `refPosto` = p_PostoID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- GestorTopList.SelectByOperador / Save: the operator's manager shortcuts (stamped with his ID as USR), in order.
CREATE PROCEDURE `corGestorTop_clist_SelectByOperador`(p_OperadorID BIGINT)
BEGIN
  SELECT * FROM `r_corGestorTop` WHERE `USR` = p_OperadorID AND `deleted` <> 1 ORDER BY `ordem`, `ID`;
END$$
-- POSPaginaProdutoList.SelectByProduto: the product's live places on POS pages.
CREATE PROCEDURE `corPOSPaginaProduto_clist_SelectRowByProdutoID`(p_ProdutoID BIGINT)
BEGIN
  SELECT * FROM `r_corPOSPaginaProduto` WHERE `refProduto` = p_ProdutoID AND `deleted` <> 1 ORDER BY `Ordem`, `ID`;
END$$
-- POSPaginaList.SelectByPosto: the live POS pages shown at the workstation, in its order.
CREATE PROCEDURE `corPOSPagina_clist_SelectRowByPosto`(p_PostoID BIGINT)
BEGIN
  SELECT pg.* FROM `r_corPOSPagina` pg JOIN `corPOSPaginaPosto` l ON l.`refPOSPagina` = pg.`ID` AND l.`refPosto` = p_PostoID AND l.`deleted` <> 1
   WHERE pg.`deleted` <> 1 ORDER BY l.`Ordem`, pg.`ID`;
END$$
-- PostoList.SelectClientesAcessos* / SelectClientesRefeitorios* (who to tell when a terminal changes): the live
-- workstations that are porter stations of the access points, or serve the canteens, that the terminal serves.
CREATE PROCEDURE `aux_PostosClientes`(p_acessos TINYINT(1), p_bio BIGINT, p_can BIGINT, p_eth BIGINT, p_mx BIGINT)
BEGIN
  SELECT p.* FROM `r_corPosto` p
   WHERE p.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblAcessoTerminal` t
      WHERE t.`deleted` <> 1 AND (t.`refBioterminal` = p_bio OR t.`refRedeCanCard` = p_can OR t.`refRedeEthernet` = p_eth OR t.`refMxReader` = p_mx)
        AND (CASE WHEN p_acessos = 1 THEN EXISTS (SELECT 1 FROM `corPostoPontoPorteiro` pp WHERE pp.`refPosto` = p.`ID` AND pp.`refAcessoPonto` = t.`refAcessoPonto` AND pp.`deleted` <> 1)
                  ELSE EXISTS (SELECT 1 FROM `corConfigRefeitorioPostoLocal` cr WHERE cr.`refPosto` = p.`ID` AND cr.`refRefeitorio` = t.`refRefeitorio` AND cr.`deleted` <> 1) END))
   ORDER BY p.`Nome`, p.`ID`;
END$$
CREATE PROCEDURE `corPosto_clist_SelectRowByClientesAcessosBio`(p_redeID BIGINT)
BEGIN
  CALL `aux_PostosClientes`(1, p_redeID, -1, -1, -1);
END$$
CREATE PROCEDURE `corPosto_clist_SelectRowByClientesAcessosCAN`(p_RedeCanID BIGINT)
BEGIN
  CALL `aux_PostosClientes`(1, -1, p_RedeCanID, -1, -1);
END$$
CREATE PROCEDURE `corPosto_clist_SelectRowByClientesAcessosETHERNET`(p_redeID BIGINT)
BEGIN
  CALL `aux_PostosClientes`(1, -1, -1, p_redeID, -1);
END$$
CREATE PROCEDURE `corPosto_clist_SelectRowByClientesAcessosMxReader`(p_redeID BIGINT)
BEGIN
  CALL `aux_PostosClientes`(1, -1, -1, -1, p_redeID);
END$$
CREATE PROCEDURE `corPosto_clist_SelectRowByClientesRefeitoriosBio`(p_redeID BIGINT)
BEGIN
  CALL `aux_PostosClientes`(0, p_redeID, -1, -1, -1);
END$$
CREATE PROCEDURE `corPosto_clist_SelectRowByClientesRefeitoriosCAN`(p_RedeCanID BIGINT)
BEGIN
  CALL `aux_PostosClientes`(0, -1, p_RedeCanID, -1, -1);
END$$
CREATE PROCEDURE `corPosto_clist_SelectRowByClientesRefeitoriosETHERNET`(p_redeID BIGINT)
BEGIN
  CALL `aux_PostosClientes`(0, -1, -1, p_redeID, -1);
END$$
CREATE PROCEDURE `corPosto_clist_SelectRowByClientesRefeitoriosMxReader`(p_redeID BIGINT)
BEGIN
  CALL `aux_PostosClientes`(0, -1, -1, -1, p_redeID);
END$$
-- PostoList.SelectClientesAcessosPonto: the live porter stations of the access point.
CREATE PROCEDURE `corPosto_clist_SelectRowByClientesAcessosPonto`(p_PontoID BIGINT)
BEGIN
  SELECT p.* FROM `r_corPosto` p
   WHERE p.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `corPostoPontoPorteiro` pp WHERE pp.`refPosto` = p.`ID` AND pp.`refAcessoPonto` = p_PontoID AND pp.`deleted` <> 1)
   ORDER BY p.`Nome`, p.`ID`;
END$$
-- PostoList.GetPostoDestinoByUtilizador (an escort's call about a pupil): the live porter stations of the pupil's
-- establishment in the school year.
CREATE PROCEDURE `corPosto_clist_SelectRowByDestinoByUtilizador`(p_userid BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT p.* FROM `r_corPosto` p
   WHERE p.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `corPostoPontoPorteiro` pp WHERE pp.`refPosto` = p.`ID` AND pp.`deleted` <> 1)
     AND p.`refEstablecimento` IN (SELECT a.`refEstabelecimento` FROM `tblUtilizadorAnoLectivo` a
          WHERE a.`refUtilizador` = p_userid AND a.`deleted` <> 1 AND (p_anolectivo = 0 OR a.`refAnoLectivo` = p_anolectivo))
   ORDER BY p.`Nome`, p.`ID`;
END$$
-- PostoList.SelectDisponiveisByOperador: the live workstations the operator may work at: those linked to him
-- (corOperadorPosto) when his workstation filter is on, every one otherwise.
CREATE PROCEDURE `corPosto_clist_SelectRowByDisponiveisOperador`(p_OperadorID BIGINT)
BEGIN
  SELECT p.* FROM `r_corPosto` p
   WHERE p.`deleted` <> 1 AND (NOT EXISTS (SELECT 1 FROM `corOperador` o WHERE o.`ID` = p_OperadorID AND o.`PostoFilterActive` = 1)
      OR EXISTS (SELECT 1 FROM `corOperadorPosto` op WHERE op.`refOperador` = p_OperadorID AND op.`refPosto` = p.`ID` AND op.`deleted` <> 1))
   ORDER BY p.`Nome`, p.`ID`;
END$$
-- Posto.Delete: deletes the workstation's own settings; gives how many.
CREATE PROCEDURE `propCorConfigParam_DeleteByPosto`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  UPDATE `corConfigParam` SET `deleted` = 1, `UPD` = NOW(3) WHERE `refPosto` = p_ID AND `deleted` <> 1;
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- The cost centre of a sale (read as long; NULL: none): the product's, else the user's (his own row, or his group's,
-- class's or class grade's), else the workstation's.
CREATE PROCEDURE `propGetCentroCusto`(p_UtilizadorID BIGINT, p_ProdutoID BIGINT, p_PostoID BIGINT)
BEGIN
  DECLARE r BIGINT;
  SELECT COALESCE(
    (SELECT MIN(`refCentroCusto`) FROM `tblCentroCustoProdutos` WHERE `refProduto` = p_ProdutoID AND `deleted` <> 1),
    (SELECT MIN(c.`refcentrocusto`) FROM `tblCentroCustoUtilizadores` c WHERE c.`deleted` <> 1 AND (c.`refUTilizador` = p_UtilizadorID
        OR `aux_NoGrupo`(p_UtilizadorID, c.`refUtilizadorGrupo`) OR `aux_NaTurma`(p_UtilizadorID, c.`refTurma`)
        OR EXISTS (SELECT 1 FROM `tblTurmaUtilizador` tu JOIN `tblTurma` t ON t.`ID` = tu.`refTurma` AND t.`deleted` <> 1
                    WHERE tu.`refUtilizador` = p_UtilizadorID AND tu.`deleted` <> 1 AND t.`refAno` = c.`refAno` AND IFNULL(c.`refAno`, 0) <> 0))),
    (SELECT MIN(`refCentroCusto`) FROM `tblCentroCustoPosto` WHERE `refPosto` = p_PostoID AND `deleted` <> 1)) INTO r;
  SELECT r;
END$$
-- CentroCustos (a workstation's): the live cost centres linked to the workstation.
CREATE PROCEDURE `tblCentroCusto_clist_SelectByPosto`(p_postoid BIGINT)
BEGIN
  SELECT c.* FROM `r_tblCentroCusto` c
   WHERE c.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblCentroCustoPosto` l WHERE l.`refCentroCusto` = c.`ID` AND l.`refPosto` = p_postoid AND l.`deleted` <> 1)
   ORDER BY c.`Codigo`, c.`ID`;
END$$
-- FechoCaixaDetalheList.SelectByPosto: the product lines of the cash close's live documents issued at the
-- workstation (0: at any, tblFechoCaixaDetalhe_clist_SelectByFechoCaixa), in FechoCaixaDetalhe.InitFromReader
-- order: Preco1 (net of the first price), Preco2 (net of the second), the product's family name and ID, the
-- product, the line's description, IVA1 and IVA2 (their VAT), the product's VAT rate (ID and rate as text), the
-- document's type, the quantity and whether the line books meals.
CREATE PROCEDURE `tblFechoCaixaDetalhe_clist_SelectByPosto`(p_FechoCaixaID BIGINT, p_PostoID BIGINT)
BEGIN
  SELECT IFNULL(l.`TotalSemIva`, 0) AS `Preco1`, IFNULL(l.`Total2SemIva`, 0) AS `Preco2`, IFNULL(f.`Nome`, '') AS `Familia`,
         IFNULL(p.`refFamilia`, 0) AS `FamiliaID`, l.`refProduto` AS `ProdutoID`, IFNULL(l.`Descricao`, '') AS `Descricao`,
         IFNULL(l.`TotalIva`, 0) AS `IVA1`, CAST(ROUND(IFNULL(l.`Total2SemIva`, 0) * IFNULL(l.`IvaTaxa`, 0), 2) AS DECIMAL(19,6)) AS `IVA2`,
         IFNULL(p.`refIva`, 0) AS `IvaID`, CONCAT(ROUND(IFNULL(l.`IvaTaxa`, 0) * 100), '%') AS `TaxaIva`,
         d.`TipoDocumentoTipo`, IFNULL(l.`Quant`, 0) AS `Quant`, IFNULL(l.`MarcacaoActiva`, 0) AS `MarcacaoActiva`
    FROM `tblDocumentoLinha` l JOIN `tblDocumento` d ON d.`ID` = l.`refDocumento`
    JOIN `tblProduto` p ON p.`ID` = l.`refProduto` LEFT JOIN `tblFamilia` f ON f.`ID` = p.`refFamilia`
   WHERE d.`refFechoCaixa` = p_FechoCaixaID AND (p_PostoID = 0 OR d.`refPosto` = p_PostoID) AND d.`deleted` <> 1 AND l.`deleted` <> 1
   ORDER BY d.`Data`, l.`ID`;
END$$
-- The live print jobs' products of the printer (tblImpressoraProduto) as print documents.
CREATE PROCEDURE `tblImpressaoDocumento_clist_SelectByImpressora`(p_ImpressoraID BIGINT)
BEGIN
  SELECT d.* FROM `r_tblImpressaoDocumento` d
   WHERE d.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblImpressoraProduto` ip WHERE ip.`refImpressora` = p_ImpressoraID AND ip.`refProduto` = d.`refProduto` AND ip.`deleted` <> 1)
   ORDER BY d.`Designacao`, d.`ID`;
END$$
-- ImpressoraList.GetByName / Impressora.GetByName: the live printers with that name.
CREATE PROCEDURE `tblImpressora_clist_SelectByName`(p_Nome LONGTEXT)
BEGIN
  SELECT * FROM `r_tblImpressora` WHERE `Nome` = p_Nome AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- RefeitorioList.SelectByMarcacao / SelectByMarcacaoData / (a user's) SelectByMarcacaoUtilizador: the live canteens
-- with meals booked (still booked) on the day for the period (of the product / of the user).
CREATE PROCEDURE `tblRefeitorio_clist_SelectByMarcacao`(p_ProdutoID BIGINT, p_data DATETIME(3), p_Periodo BIGINT)
BEGIN
  SELECT r.* FROM `r_tblRefeitorio` r
   WHERE r.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblRefeicao` m WHERE m.`refRefeitorio` = r.`ID` AND m.`deleted` <> 1 AND m.`refProduto` = p_ProdutoID
      AND m.`refPeriodo` = p_Periodo AND DATE(m.`DataRefeicao`) = DATE(p_data) AND IFNULL(m.`RefeicoesMarcadas`, 0) > 0)
   ORDER BY r.`Nome`, r.`ID`;
END$$
CREATE PROCEDURE `tblRefeitorio_clist_SelectByMarcacaoData`(p_data DATETIME(3), p_Periodo BIGINT)
BEGIN
  SELECT r.* FROM `r_tblRefeitorio` r
   WHERE r.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblRefeicao` m WHERE m.`refRefeitorio` = r.`ID` AND m.`deleted` <> 1
      AND m.`refPeriodo` = p_Periodo AND DATE(m.`DataRefeicao`) = DATE(p_data) AND IFNULL(m.`RefeicoesMarcadas`, 0) > 0)
   ORDER BY r.`Nome`, r.`ID`;
END$$
CREATE PROCEDURE `tblRefeitorio_clist_SelectByMarcacaoUtilizador`(p_UtilizadorID BIGINT, p_data DATETIME(3), p_Periodo BIGINT)
BEGIN
  SELECT r.* FROM `r_tblRefeitorio` r
   WHERE r.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblRefeicao` m WHERE m.`refRefeitorio` = r.`ID` AND m.`deleted` <> 1 AND m.`refUtilizador` = p_UtilizadorID
      AND m.`refPeriodo` = p_Periodo AND DATE(m.`DataRefeicao`) = DATE(p_data) AND IFNULL(m.`RefeicoesMarcadas`, 0) > 0)
   ORDER BY r.`Nome`, r.`ID`;
END$$
-- RefeitorioList.GetByBTerminal: the live canteens the biometric terminal serves (its own or linked in tblAcessoTerminal).
CREATE PROCEDURE `tblRefeitorio_clist_SelectRowByBTerminal`(p_ID BIGINT)
BEGIN
  SELECT r.* FROM `r_tblRefeitorio` r
   WHERE r.`deleted` <> 1 AND (EXISTS (SELECT 1 FROM `BioTerminal` b WHERE b.`ID` = p_ID AND b.`refRefeitorio` = r.`ID` AND b.`deleted` <> 1)
      OR EXISTS (SELECT 1 FROM `tblAcessoTerminal` t WHERE t.`refBioterminal` = p_ID AND t.`refRefeitorio` = r.`ID` AND t.`deleted` <> 1))
   ORDER BY r.`Nome`, r.`ID`;
END$$
-- RefeitorioList.SelectByPosto (Posto.Refeitorios): the live canteens the workstation serves.
CREATE PROCEDURE `tblRefeitorio_clist_SelectRowByPosto`(p_postoID BIGINT)
BEGIN
  SELECT r.* FROM `r_tblRefeitorio` r
   WHERE r.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `corConfigRefeitorioPostoLocal` c WHERE c.`refRefeitorio` = r.`ID` AND c.`refPosto` = p_postoID AND c.`deleted` <> 1)
   ORDER BY r.`Nome`, r.`ID`;
END$$
-- RefeitorioList.SelectByUtilizador (the canteens a user may eat at): his canteen and those linked to him.
CREATE PROCEDURE `tblRefeitorio_clist_SelectRowByUtilizador`(p_ID BIGINT)
BEGIN
  SELECT r.* FROM `r_tblRefeitorio` r
   WHERE r.`deleted` <> 1 AND (EXISTS (SELECT 1 FROM `tblUtilizador` u WHERE u.`ID` = p_ID AND u.`refRefeitorio` = r.`ID`)
      OR EXISTS (SELECT 1 FROM `tblUtilizadorRefeitorio` ur WHERE ur.`refUtilizador` = p_ID AND ur.`refRefeitorio` = r.`ID` AND ur.`deleted` <> 1))
   ORDER BY r.`Nome`, r.`ID`;
END$$
-- The live rooms of the restaurants linked to the workstation (tblRestaurantePosto).
CREATE PROCEDURE `tblRestauranteSala_clist_SelectRowByPosto`(p_postoid BIGINT)
BEGIN
  SELECT s.* FROM `r_tblRestauranteSala` s
   WHERE s.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblRestaurantePosto` rp WHERE rp.`refRestaurante` = s.`refRestaurante` AND rp.`refPosto` = p_postoid AND rp.`deleted` <> 1)
   ORDER BY s.`Sigla`, s.`ID`;
END$$
CREATE PROCEDURE `tblRestricaoAcessoAplicacao_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblRestricaoAcessoAplicacao` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- RestricaoAcessoAplicacaoList.SelectByAplicacaoPosto: the live access restrictions of the application at the
-- workstation.
CREATE PROCEDURE `tblRestricaoAcessoAplicacao_clist_SelectRowByAplicacaoPosto`(p_Aplicacao BIGINT, p_Posto BIGINT)
BEGIN
  SELECT * FROM `r_tblRestricaoAcessoAplicacao` WHERE `refAplicacao` = p_Aplicacao AND `refPosto` = p_Posto AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- TerminalTPAPostoList / MoneySession (card payments at a kiosk): the live card terminals of the workstation.
CREATE PROCEDURE `tblTerminalTPA_clist_SelectByPosto`(p_PostoID BIGINT)
BEGIN
  SELECT t.* FROM `r_tblTerminalTPA` t
   WHERE t.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblTerminalTPAPosto` l WHERE l.`refTerminalTPA` = t.`ID` AND l.`refPosto` = p_PostoID AND l.`deleted` <> 1)
   ORDER BY t.`Nome`, t.`ID`;
END$$
-- The live user classes with that name / restricted at the cost centre / at the workstation (tblUtilizadorClasseRestricao).
CREATE PROCEDURE `tblUtilizadorClasse_clist_GetByName`(p_Name LONGTEXT)
BEGIN
  SELECT * FROM `r_tblUtilizadorClasse` WHERE `Nome` = p_Name AND `deleted` <> 1 ORDER BY `ID`;
END$$
CREATE PROCEDURE `tblUtilizadorClasse_clist_SelectByCentroCusto`(p_ID BIGINT)
BEGIN
  SELECT c.* FROM `r_tblUtilizadorClasse` c
   WHERE c.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblUtilizadorClasseRestricao` r WHERE r.`refUtilizadorClasse` = c.`ID` AND r.`refCentroCusto` = p_ID AND r.`deleted` <> 1)
   ORDER BY c.`Nome`, c.`ID`;
END$$
CREATE PROCEDURE `tblUtilizadorClasse_clist_SelectByPosto`(p_PostoID BIGINT)
BEGIN
  SELECT c.* FROM `r_tblUtilizadorClasse` c
   WHERE c.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblUtilizadorClasseRestricao` r WHERE r.`refUtilizadorClasse` = c.`ID` AND r.`refPosto` = p_PostoID AND r.`deleted` <> 1)
   ORDER BY c.`Nome`, c.`ID`;
END$$
-- ActionList.GetByParent (the permissions tree): the live actions under the parent ('' : the top ones).
CREATE PROCEDURE `secAction_clist_SelectByParent`(p_ParentName LONGTEXT)
BEGIN
  SELECT * FROM `r_secAction` WHERE `deleted` <> 1 AND IFNULL(`ParentName`, '') = IFNULL(p_ParentName, '') ORDER BY `Name`, `ID`;
END$$
-- The live actions the profile grants (a live secProfileAction by name).
CREATE PROCEDURE `secAction_clist_SelectByProfile`(p_refProfile BIGINT)
BEGIN
  SELECT a.* FROM `r_secAction` a
   WHERE a.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `secProfileAction` pa WHERE pa.`ActionName` = a.`Name` AND pa.`refProfile` = p_refProfile AND pa.`deleted` <> 1)
   ORDER BY a.`Name`, a.`ID`;
END$$
-- Each live action with the highest level the operator's live profiles give it (0: none), in secActionUser's columns.
CREATE PROCEDURE `secActionUser_clist_SelectAll`(p_UserID BIGINT)
BEGIN
  SELECT IFNULL(a.`Description`, '') AS `Description`, a.`ID`, IFNULL(a.`IsCrud`, 0) AS `IsCrud`, IFNULL(a.`IsGroup`, 0) AS `IsGroup`, a.`Name`,
         IFNULL(a.`ParentName`, '') AS `ParentName`,
         CAST(IFNULL((SELECT MAX(pa.`CanRun`) FROM `secProfileAction` pa JOIN `secOperadorProfile` op ON op.`refSecurityProfile` = pa.`refProfile` AND op.`deleted` <> 1
                      JOIN `secProfile` p ON p.`ID` = op.`refSecurityProfile` AND p.`deleted` <> 1
                       WHERE pa.`ActionName` = a.`Name` AND pa.`deleted` <> 1 AND op.`refOperador` = p_UserID), 0) AS SIGNED) AS `CanRun`
    FROM `secAction` a WHERE a.`deleted` <> 1 ORDER BY a.`Name`, a.`ID`;
END$$
-- ProfileActionList.GetByNameProfile: the profile's live rows for the action name.
CREATE PROCEDURE `secProfileAction_clist_SelectRowByActionNameProfile`(p_chave LONGTEXT, p_perfilid BIGINT)
BEGIN
  SELECT * FROM `r_secProfileAction` WHERE `ActionName` = p_chave AND `refProfile` = p_perfilid AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- ProfileList.SelectByOperador (Operador.Profiles): the operator's live profiles (secOperadorProfile).
CREATE PROCEDURE `secProfile_clist_SelectByOperador`(p_OperadorID BIGINT)
BEGIN
  SELECT p.* FROM `r_secProfile` p
   WHERE p.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `secOperadorProfile` op WHERE op.`refSecurityProfile` = p.`ID` AND op.`refOperador` = p_OperadorID AND op.`deleted` <> 1)
   ORDER BY p.`Nome`, p.`ID`;
END$$
DELIMITER ;
