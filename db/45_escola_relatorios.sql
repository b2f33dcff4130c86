-- Reports: the report definitions (rpt* tables: reports, groups, fields, drawings, filters, queries,
-- contexts) and the fixed reports' rows, from their names, arguments and callers. A reference 0 is stored
-- as NULL. The fixed reports read documents that are live and not cancelled (Anulado) and the account
-- movements of users (tblUtilizadorConta -> tblPlanoCC); a plan's sum is negative while money is available
-- (UtilizadorConta.GetSaldo), so the reports show it negated, as SaldoInv does. A meal line of a document
-- names its canteen (DocumentoLinha.Marcacao.Refeitorio -> refRefeitorio).
DELIMITER $$
-- RelatorioList.SelectByDesenhoList: the live reports in their order.
CREATE PROCEDURE `rptRelatorio_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_rptRelatorio` WHERE `deleted` <> 1 ORDER BY `Ordem`, `Nome`, `ID`;
END$$
-- GrupoRelatorio.Relatorios: the group's live top-level reports for the running edition (FinalRelatorioTipos
-- in TipoRelatorio: the Unicard edition, 0, has its own reports and the base ones; the base edition, 1, the
-- base ones).
CREATE PROCEDURE `rptRelatorio_clist_SelectRowByGrupoRelatorioNotSub`(p_grupo BIGINT, p_tipo INT)
BEGIN
  SELECT * FROM `r_rptRelatorio`
   WHERE `deleted` <> 1 AND `refGrupoRelatorio` = p_grupo AND `refRelatorio` IS NULL
     AND (p_tipo = 0 OR `TipoRelatorio` = p_tipo)
   ORDER BY `Ordem`, `Nome`, `ID`;
END$$
-- RelatorioList (a screen's reports): the live reports with a live context at the screen location (rptRelatorioLocal.Local).
CREATE PROCEDURE `rptRelatorio_clist_SelectRowByLocal`(p_local LONGTEXT)
BEGIN
  SELECT r.* FROM `r_rptRelatorio` r
   WHERE r.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `rptRelatorioContexto` c JOIN `rptRelatorioLocal` l ON l.`ID` = c.`refRelatorioLocal`
      WHERE c.`refRelatorio` = r.`ID` AND c.`deleted` <> 1 AND l.`deleted` <> 1 AND l.`Local` = p_local)
   ORDER BY r.`Ordem`, r.`Nome`, r.`ID`;
END$$
-- RelatorioList (by number): the live reports with that number.
CREATE PROCEDURE `rptRelatorio_clist_SelectRowByNumero`(p_numero INT)
BEGIN
  SELECT * FROM `r_rptRelatorio` WHERE `deleted` <> 1 AND `NumeroRelatorio` = p_numero ORDER BY `VersaoRelatorio` DESC, `ID`;
END$$
-- RelatorioList.SelectByRelatorioPai / GetByRelatorioPai: the report's live sub-reports.
CREATE PROCEDURE `rptRelatorio_clist_SelectRowByRelatorioPai`(p_relatorio BIGINT)
BEGIN
  SELECT * FROM `r_rptRelatorio` WHERE `deleted` <> 1 AND `refRelatorio` = p_relatorio ORDER BY `Ordem`, `ID`;
END$$
-- RelatorioList (top-level): the live reports that are not sub-reports.
CREATE PROCEDURE `rptRelatorio_clist_SelectRowWithoutSub`()
BEGIN
  SELECT * FROM `r_rptRelatorio` WHERE `deleted` <> 1 AND `refRelatorio` IS NULL ORDER BY `Ordem`, `Nome`, `ID`;
END$$
-- RelatorioContextoList.GetByLocal (a screen's report menu): the live contexts of the screen location whose
-- report is live, in the reports' order.
CREATE PROCEDURE `rptRelatorioContexto_clist_SelectByLocal`(p_local LONGTEXT)
BEGIN
  SELECT c.* FROM `r_rptRelatorioContexto` c JOIN `rptRelatorioLocal` l ON l.`ID` = c.`refRelatorioLocal`
    JOIN `rptRelatorio` r ON r.`ID` = c.`refRelatorio`
   WHERE c.`deleted` <> 1 AND l.`deleted` <> 1 AND r.`deleted` <> 1 AND l.`Local` = p_local
   ORDER BY r.`Ordem`, r.`Nome`, c.`ID`;
END$$
-- RelatorioClienteList: the report's live customer rows.
CREATE PROCEDURE `rptRelatorioCliente_clist_SelectRowbyRelatorio`(p_relatorio BIGINT)
BEGIN
  SELECT * FROM `r_rptRelatorioCliente` WHERE `deleted` <> 1 AND `refRelatorio` = p_relatorio ORDER BY `ID`;
END$$
-- RelatorioFiltroList.SelectAll: the live report filters in their order.
CREATE PROCEDURE `rptRelatorioFiltro_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_rptRelatorioFiltro` WHERE `deleted` <> 1 ORDER BY `Ordem`, `ID`;
END$$
-- GrupoRelatorioList.SelectAll: the live report groups.
CREATE PROCEDURE `rptGrupoRelatorio_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_rptGrupoRelatorio` WHERE `deleted` <> 1 ORDER BY `Designacao`, `ID`;
END$$
-- GrupoRelatorioList (the menu's groups): the live report groups that hold a live top-level report.
CREATE PROCEDURE `rptGrupoRelatorio_clist_SelectRowByVisiveis`()
BEGIN
  SELECT g.* FROM `r_rptGrupoRelatorio` g
   WHERE g.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `rptRelatorio` r
      WHERE r.`refGrupoRelatorio` = g.`ID` AND r.`deleted` <> 1 AND r.`refRelatorio` IS NULL)
   ORDER BY g.`Designacao`, g.`ID`;
END$$
-- GrupoList.SelectByrefRelatorioNivel: the report's live groups (sections) of that level.
CREATE PROCEDURE `rptGrupo_clist_SelectByrefRelatorioNivel`(p_relatorio BIGINT, p_nivel INT)
BEGIN
  SELECT * FROM `r_rptGrupo` WHERE `deleted` <> 1 AND `refRelatorio` = p_relatorio AND `Nivel` = p_nivel ORDER BY `ID`;
END$$
-- GrupoOrdenacaoList.SelectByGrupo: the group's live sort keys in their order.
CREATE PROCEDURE `rptGrupoOrdenacao_clist_SelectRowByGrupo`(p_grupo BIGINT)
BEGIN
  SELECT * FROM `r_rptGrupoOrdenacao` WHERE `deleted` <> 1 AND `refGrupo` = p_grupo ORDER BY `Ordem`, `ID`;
END$$
-- GrupoOrdenacaoList (a report's sort keys): the live sort keys of the report's live groups, by level and order.
CREATE PROCEDURE `rptGrupoOrdenacao_clist_SelectRowByRelatorio`(p_relatorio BIGINT)
BEGIN
  SELECT o.* FROM `r_rptGrupoOrdenacao` o JOIN `rptGrupo` g ON g.`ID` = o.`refGrupo`
   WHERE o.`deleted` <> 1 AND g.`deleted` <> 1 AND g.`refRelatorio` = p_relatorio ORDER BY g.`Nivel`, o.`Ordem`, o.`ID`;
END$$
-- CampoList.SelectAll: the live report fields in their order.
CREATE PROCEDURE `rptCampo_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_rptCampo` WHERE `deleted` <> 1 ORDER BY `Ordem`, `ID`;
END$$
-- DesenhoList.SelectAll: the live drawings.
CREATE PROCEDURE `rptDesenho_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_rptDesenho` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- Desenho (GetByTipoRefID): the live drawings of that kind that stand for the row refID.
CREATE PROCEDURE `rptDesenho_clist_SelectRowByTipoRefID`(p_tipo INT, p_refID BIGINT)
BEGIN
  SELECT * FROM `r_rptDesenho` WHERE `deleted` <> 1 AND `Tipo` = p_tipo AND `refID` = p_refID ORDER BY `ID`;
END$$
-- DesenhoGrupoList: the drawing's live group links.
CREATE PROCEDURE `rptDesenhoGrupo_clist_SelectRowByDesenho`(p_desenho BIGINT)
BEGIN
  SELECT * FROM `r_rptDesenhoGrupo` WHERE `deleted` <> 1 AND `refDesenhoID` = p_desenho ORDER BY `ID`;
END$$
-- DesenhoGrupoList: the live links of that drawing and group.
CREATE PROCEDURE `rptDesenhoGrupo_clist_SelectRowByDesenhoGrupo`(p_desenho BIGINT, p_grupo BIGINT)
BEGIN
  SELECT * FROM `r_rptDesenhoGrupo` WHERE `deleted` <> 1 AND `refDesenhoID` = p_desenho AND `refGrupoID` = p_grupo ORDER BY `ID`;
END$$
-- DesenhoGrupoList: the group's live drawing links.
CREATE PROCEDURE `rptDesenhoGrupo_clist_SelectRowByGrupo`(p_grupo BIGINT)
BEGIN
  SELECT * FROM `r_rptDesenhoGrupo` WHERE `deleted` <> 1 AND `refGrupoID` = p_grupo ORDER BY `ID`;
END$$
-- EspacamentoList.SelectAll: the live spacings.
CREATE PROCEDURE `rptEspacamento_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_rptEspacamento` WHERE `deleted` <> 1 ORDER BY `PosicaoY`, `ID`;
END$$
-- FonteList.SelectAll: the live fonts.
CREATE PROCEDURE `rptFont_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_rptFont` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- FiltroSubReportList.SelectAll: the live sub-report filters.
CREATE PROCEDURE `rptFiltroSubRelatorio_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_rptFiltroSubRelatorio` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- FiltroList (a filter group's filters): the live filters with a live link to the filter group.
CREATE PROCEDURE `rptFiltro_clist_SelectRowByGrupo`(p_grupo BIGINT)
BEGIN
  SELECT f.* FROM `r_rptFiltro` f JOIN `rptFiltroGrupos` g ON g.`refFiltro` = f.`ID`
   WHERE f.`deleted` <> 1 AND g.`deleted` <> 1 AND g.`refFiltroGrupo` = p_grupo ORDER BY g.`ID`;
END$$
-- FiltroGruposList: the filter group's live filter links.
CREATE PROCEDURE `rptFiltroGrupos_clist_SelectRowByGrupo`(p_grupo BIGINT)
BEGIN
  SELECT * FROM `r_rptFiltroGrupos` WHERE `deleted` <> 1 AND `refFiltroGrupo` = p_grupo ORDER BY `ID`;
END$$
-- QueryList.SelectAll: the live report queries.
CREATE PROCEDURE `rptQuery_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_rptQuery` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- QueryList.SelectByTipo: the live report queries of that type (QueryTipos).
CREATE PROCEDURE `rptQuery_clist_SelectRowbyTipo`(p_tipo INT)
BEGIN
  SELECT * FROM `r_rptQuery` WHERE `deleted` <> 1 AND `Tipo` = p_tipo ORDER BY `Nome`, `ID`;
END$$
-- Query.FiltrosExtra, QueryFiltroExtraList.GetByRelatorio: the query's live extra filters.
CREATE PROCEDURE `rptQueryFiltroExtra_clist_SelectRowByQuery`(p_query BIGINT)
BEGIN
  SELECT * FROM `r_rptQueryFiltroExtra` WHERE `deleted` <> 1 AND `refQuery` = p_query ORDER BY `ID`;
END$$
-- repContaCorrenteList.Select (account statement): each live movement of a user's live account dated from the
-- day of datai to the day of dataf: the user, the movement, the workstation of its document, its value and the
-- account's balance after it.
CREATE PROCEDURE `rptcontacorrente_clist_Select`(p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT u.`ID` AS `UtilizadorID`, u.`Codigo`, cc.`ID` AS `PlanoCCID`, cc.`Data`, IFNULL(p.`Nome`, '') AS `local`, cc.`Descricao`,
         -cc.`Valor` AS `Valor`,
         -(SELECT SUM(x.`Valor`) FROM `tblPlanoCC` x WHERE x.`refPlano` = cc.`refPlano` AND x.`deleted` <> 1
            AND (x.`Data` < cc.`Data` OR (x.`Data` = cc.`Data` AND x.`ID` <= cc.`ID`))) AS `Saldo`,
         u.`NomeCompleto`, IFNULL(cc.`refDocumento`, 0) AS `DocumentoID`
    FROM `tblPlanoCC` cc JOIN `tblUtilizadorConta` c ON c.`refPlano` = cc.`refPlano` AND c.`deleted` <> 1
    JOIN `tblUtilizador` u ON u.`ID` = c.`refUtilizador`
    LEFT JOIN `tblDocumento` d ON d.`ID` = cc.`refDocumento` LEFT JOIN `corPosto` p ON p.`ID` = d.`refPosto`
   WHERE cc.`deleted` <> 1 AND DATE(cc.`Data`) BETWEEN DATE(p_datai) AND DATE(p_dataf)
   ORDER BY u.`NomeCompleto`, u.`ID`, cc.`Data`, cc.`ID`;
END$$
-- repContaCorrenteDetalhadaList.Select: the statement's rows, one per live line of the movement's document
-- (a movement with no document gives one row with no line).
CREATE PROCEDURE `rptcontacorrentedetalhada_clist_Select`(p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT u.`ID` AS `UtilizadorID`, u.`Codigo`, cc.`ID` AS `PlanoCCID`, cc.`Data`, IFNULL(p.`Nome`, '') AS `local`, cc.`Descricao`,
         -cc.`Valor` AS `Valor`,
         -(SELECT SUM(x.`Valor`) FROM `tblPlanoCC` x WHERE x.`refPlano` = cc.`refPlano` AND x.`deleted` <> 1
            AND (x.`Data` < cc.`Data` OR (x.`Data` = cc.`Data` AND x.`ID` <= cc.`ID`))) AS `Saldo`,
         u.`NomeCompleto`, IFNULL(cc.`refDocumento`, 0) AS `DocumentoID`,
         IFNULL(l.`Descricao`, '') AS `LinhaDescricao`, IFNULL(l.`Quant`, 0) AS `Quant`, IFNULL(l.`PrecoUnitario`, 0) AS `PrecoUnitario`,
         IFNULL(l.`PrecoUnitario2`, 0) AS `PrecoUnitario2`, IFNULL(l.`ID`, 0) AS `ID`,
         IFNULL(l.`TotalSemIva` + l.`TotalIva`, 0) AS `ValorLinha`
    FROM `tblPlanoCC` cc JOIN `tblUtilizadorConta` c ON c.`refPlano` = cc.`refPlano` AND c.`deleted` <> 1
    JOIN `tblUtilizador` u ON u.`ID` = c.`refUtilizador`
    LEFT JOIN `tblDocumento` d ON d.`ID` = cc.`refDocumento` LEFT JOIN `corPosto` p ON p.`ID` = d.`refPosto`
    LEFT JOIN `tblDocumentoLinha` l ON l.`refDocumento` = d.`ID` AND l.`deleted` <> 1
   WHERE cc.`deleted` <> 1 AND DATE(cc.`Data`) BETWEEN DATE(p_datai) AND DATE(p_dataf)
   ORDER BY u.`NomeCompleto`, u.`ID`, cc.`Data`, cc.`ID`, l.`Ordem`, l.`ID`;
END$$
-- repContaCorrenteSaldoList.Select: each user's balance at the end of the day of datai, over the user's live
-- accounts (users with a movement by then).
CREATE PROCEDURE `rptcontacorrenteSaldo_clist_Select`(p_data DATETIME(3))
BEGIN
  SELECT u.`ID` AS `UtilizadorID`, u.`NomeCompleto`, -SUM(cc.`Valor`) AS `saldo`
    FROM `tblPlanoCC` cc JOIN `tblUtilizadorConta` c ON c.`refPlano` = cc.`refPlano` AND c.`deleted` <> 1
    JOIN `tblUtilizador` u ON u.`ID` = c.`refUtilizador`
   WHERE cc.`deleted` <> 1 AND DATE(cc.`Data`) <= DATE(p_data)
   GROUP BY u.`ID`, u.`NomeCompleto` ORDER BY u.`NomeCompleto`, u.`ID`;
END$$
-- rptUtilizadorList.SelectComSaldoNegativo: the live users' live accounts whose balance at the end of the day
-- of dataf is negative (owing), with that balance.
CREATE PROCEDURE `rptUtilizador_clist_SelectRowSaldosNegativos`(p_data DATETIME(3))
BEGIN
  SELECT c.`ID` AS `ContaUtilizadorID`, u.`Processo`, u.`NomeCompleto`, u.`ID` AS `UtilizadorID`, -SUM(cc.`Valor`) AS `Saldo`
    FROM `tblUtilizadorConta` c JOIN `tblUtilizador` u ON u.`ID` = c.`refUtilizador`
    JOIN `tblPlanoCC` cc ON cc.`refPlano` = c.`refPlano` AND cc.`deleted` <> 1 AND DATE(cc.`Data`) <= DATE(p_data)
   WHERE c.`deleted` <> 1 AND u.`deleted` <> 1
   GROUP BY c.`ID`, u.`Processo`, u.`NomeCompleto`, u.`ID`
  HAVING SUM(cc.`Valor`) > 0
   ORDER BY u.`NomeCompleto`, c.`ID`;
END$$
-- repDocumentoCarregamentoList.Select (top-ups): the documents of that type (TiposDocumento) dated from the day
-- of datai to the day of dataf: workstation, operator, number, total, the user's balance after it and the user.
CREATE PROCEDURE `rptDocumentoCarregamento_clist_Select`(p_datai DATETIME(3), p_dataf DATETIME(3), p_tipo INT)
BEGIN
  SELECT d.`ID` AS `DocumentoID`, d.`Data`, IFNULL(p.`Nome`, '') AS `local`,
         IFNULL(NULLIF(ou.`NomeCompleto`, ''), IFNULL(o.`usern`, '')) AS `funcionario`, CAST(IFNULL(d.`Num`, 0) AS INT) AS `Recibo`,
         d.`Total` AS `Valor`, d.`Saldo`, IFNULL(u.`NomeCompleto`, '') AS `NomeCompleto`, IFNULL(d.`refUtilizador`, 0) AS `UtilizadorID`
    FROM `tblDocumento` d LEFT JOIN `corPosto` p ON p.`ID` = d.`refPosto`
    LEFT JOIN `corOperador` o ON o.`ID` = d.`refOperador` LEFT JOIN `tblUtilizador` ou ON ou.`ID` = o.`refUtilizador`
    LEFT JOIN `tblUtilizador` u ON u.`ID` = d.`refUtilizador`
   WHERE d.`deleted` <> 1 AND IFNULL(d.`Anulado`, 0) = 0 AND d.`TipoDocumentoTipo` = p_tipo
     AND DATE(d.`Data`) BETWEEN DATE(p_datai) AND DATE(p_dataf)
   ORDER BY d.`Data`, d.`ID`;
END$$
-- rptDocumentoCarregamentoOperadorList.Select: the total of those documents per operator and day.
CREATE PROCEDURE `rptDocumentoCarregamentoOperador_clist_Select`(p_datai DATETIME(3), p_dataf DATETIME(3), p_tipo INT)
BEGIN
  SELECT IFNULL(NULLIF(MAX(ou.`NomeCompleto`), ''), IFNULL(MAX(o.`usern`), '')) AS `NomeCompleto`, DATE(d.`Data`) AS `Data`,
         IFNULL(d.`refOperador`, 0) AS `refOperador`, SUM(d.`Total`) AS `Valor`
    FROM `tblDocumento` d LEFT JOIN `corOperador` o ON o.`ID` = d.`refOperador` LEFT JOIN `tblUtilizador` ou ON ou.`ID` = o.`refUtilizador`
   WHERE d.`deleted` <> 1 AND IFNULL(d.`Anulado`, 0) = 0 AND d.`TipoDocumentoTipo` = p_tipo
     AND DATE(d.`Data`) BETWEEN DATE(p_datai) AND DATE(p_dataf)
   GROUP BY IFNULL(d.`refOperador`, 0), DATE(d.`Data`) ORDER BY `NomeCompleto`, `Data`;
END$$
-- rptDocumentoMapaMovimentosList.SelectMapa: per day, document type and product type, the total (with VAT) of
-- the live lines of the documents dated from the day of datai to the day of dataf.
CREATE PROCEDURE `rptDocumentoMapaMovimentos_clist_SelectRowMapa`(p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT IFNULL(pr.`Tipo`, 0) AS `Vendas`, d.`TipoDocumentoTipo` AS `Tipo`, SUM(l.`TotalSemIva` + l.`TotalIva`) AS `Valor`,
         DATE(d.`Data`) AS `Data`
    FROM `tblDocumento` d JOIN `tblDocumentoLinha` l ON l.`refDocumento` = d.`ID` AND l.`deleted` <> 1
    LEFT JOIN `tblProduto` pr ON pr.`ID` = l.`refProduto`
   WHERE d.`deleted` <> 1 AND IFNULL(d.`Anulado`, 0) = 0 AND DATE(d.`Data`) BETWEEN DATE(p_datai) AND DATE(p_dataf)
   GROUP BY DATE(d.`Data`), d.`TipoDocumentoTipo`, IFNULL(pr.`Tipo`, 0) ORDER BY `Data`, `Tipo`, `Vendas`;
END$$
-- rptDocumentoRefeicoesSubcidioList.SelectSubcidio: the meals sold at a subsidy tier (escalão) from the day of
-- datai to the day of dataf, counted per day, product, tier, cycle, fine and price.
CREATE PROCEDURE `rptDocumentoRefeicoes_clist_SelectRowBySubcidio`(p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT DATE(d.`Data`) AS `Data`, l.`refProduto` AS `ProdutoID`, IFNULL(pr.`Descricao`, l.`Descricao`) AS `Descricao`,
         l.`refEscalao` AS `EscaloesID`, IFNULL(e.`Nome`, '') AS `Escaloes`, IFNULL(l.`refCiclo`, 0) AS `CicloID`,
         IFNULL(c.`Nome`, '') AS `Ciclo`, IFNULL(l.`IsMulta`, 0) AS `Ismulta`, l.`PrecoUnitario`, IFNULL(l.`Multa`, 0) AS `Multa`,
         CAST(SUM(l.`Quant`) AS INT) AS `Quantidade`
    FROM `tblDocumento` d JOIN `tblDocumentoLinha` l ON l.`refDocumento` = d.`ID` AND l.`deleted` <> 1
    LEFT JOIN `tblProduto` pr ON pr.`ID` = l.`refProduto` LEFT JOIN `tblEscaloes` e ON e.`ID` = l.`refEscalao`
    LEFT JOIN `tblTurmaCiclo` c ON c.`ID` = l.`refCiclo`
   WHERE d.`deleted` <> 1 AND IFNULL(d.`Anulado`, 0) = 0 AND l.`refRefeitorio` IS NOT NULL AND l.`refEscalao` IS NOT NULL
     AND DATE(d.`Data`) BETWEEN DATE(p_datai) AND DATE(p_dataf)
   GROUP BY DATE(d.`Data`), l.`refProduto`, IFNULL(pr.`Descricao`, l.`Descricao`), l.`refEscalao`, IFNULL(e.`Nome`, ''),
         IFNULL(l.`refCiclo`, 0), IFNULL(c.`Nome`, ''), IFNULL(l.`IsMulta`, 0), l.`PrecoUnitario`, IFNULL(l.`Multa`, 0)
   ORDER BY `Data`, `Descricao`, `Escaloes`, `Ciclo`;
END$$
-- rptRefeicoesMapaVendasList.Select: the meals sold from the day of datai to the day of dataf, per workstation,
-- day and reversal: how many and their total (with VAT).
CREATE PROCEDURE `rptRefeicoesMapaVendas_clist_Select`(p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT IFNULL(p.`Nome`, '') AS `Nome`, IFNULL(d.`Extorno`, 0) AS `Extorno`, IFNULL(d.`refPosto`, 0) AS `refPosto`,
         DATE(d.`Data`) AS `Data`, CAST(SUM(l.`Quant`) AS INT) AS `Quantidade`, SUM(l.`TotalSemIva` + l.`TotalIva`) AS `Valor`
    FROM `tblDocumento` d JOIN `tblDocumentoLinha` l ON l.`refDocumento` = d.`ID` AND l.`deleted` <> 1
    LEFT JOIN `corPosto` p ON p.`ID` = d.`refPosto`
   WHERE d.`deleted` <> 1 AND IFNULL(d.`Anulado`, 0) = 0 AND l.`refRefeitorio` IS NOT NULL
     AND DATE(d.`Data`) BETWEEN DATE(p_datai) AND DATE(p_dataf)
   GROUP BY IFNULL(d.`refPosto`, 0), IFNULL(p.`Nome`, ''), DATE(d.`Data`), IFNULL(d.`Extorno`, 0)
   ORDER BY `Nome`, `Data`, `Extorno`;
END$$
-- repvendaprodutoescalaoList.Select: the meals sold from the day of datai to the day of dataf, per reversal,
-- subsidy tier, product and prices: quantity and total (with VAT).
CREATE PROCEDURE `rptvendaprodutoescalao_clist_Select`(p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT IFNULL(d.`Extorno`, 0) AS `Estorno`, IFNULL(e.`Nome`, '') AS `Nome`, IFNULL(l.`refEscalao`, 0) AS `refEscalao`,
         l.`refProduto` AS `ProdutoID`, IFNULL(pr.`Codigo`, '') AS `Codigo`, IFNULL(pr.`Descricao`, l.`Descricao`) AS `Descricao`,
         l.`PrecoUnitario`, IFNULL(l.`PrecoUnitario2`, 0) AS `Preco2`, SUM(l.`Quant`) AS `Quantidade`,
         SUM(l.`TotalSemIva` + l.`TotalIva`) AS `Valor`
    FROM `tblDocumento` d JOIN `tblDocumentoLinha` l ON l.`refDocumento` = d.`ID` AND l.`deleted` <> 1
    LEFT JOIN `tblProduto` pr ON pr.`ID` = l.`refProduto` LEFT JOIN `tblEscaloes` e ON e.`ID` = l.`refEscalao`
   WHERE d.`deleted` <> 1 AND IFNULL(d.`Anulado`, 0) = 0 AND l.`refRefeitorio` IS NOT NULL
     AND DATE(d.`Data`) BETWEEN DATE(p_datai) AND DATE(p_dataf)
   GROUP BY IFNULL(d.`Extorno`, 0), IFNULL(e.`Nome`, ''), IFNULL(l.`refEscalao`, 0), l.`refProduto`, IFNULL(pr.`Codigo`, ''),
         IFNULL(pr.`Descricao`, l.`Descricao`), l.`PrecoUnitario`, IFNULL(l.`PrecoUnitario2`, 0)
   ORDER BY `Nome`, `Descricao`, `Estorno`;
END$$
DELIMITER ;
