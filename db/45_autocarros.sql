-- Buses: list and scalar procedures, from their names, arguments and callers.
-- Conventions the code shows: a bus product is a product of type BilheteAutocarro (5, a ticket) or
-- PasseAutocarro (6, a pass; PasseMensalBus names it), ProdutoTipos; a boarding or an exit is a
-- logAcesso row (TipoAcesso AccessTypes Entrada 5 / Saida 6, ValidacaoAcesso AccessValidation Ok 5
-- when let through) that a logAcessoBus row ties to the bus, the stop and the trip (Bus.GravarLog,
-- LogAcessoBus.Save); a user is on a bus when his last let-through passage of the day on it is a
-- boarding. A pending bus sale (tblVendaPendenteBUS) holds trips from Inicio (when InicioActivo) to
-- Fim (when FimActivo) plus Tolerancia days (Bus.IsInTolerancia). "SelectRowAll1" is every live row.
-- Who is on each bus now: the user's last let-through passage of the day on the bus is a boarding.
CREATE VIEW `vBusDentro` AS
SELECT b.`refAutocarroID` AS `refAutocarro`, a.`refUtilizador`, a.`ID` AS `refLogAcesso` FROM `logAcesso` a
  JOIN `logAcessoBus` b ON b.`refLogAcessoID` = a.`ID` AND b.`deleted` <> 1
 WHERE a.`deleted` <> 1 AND a.`TipoAcesso` = 5 AND a.`ValidacaoAcesso` = 5 AND DATE(a.`Data`) = CURDATE()
   AND a.`ID` = (SELECT a2.`ID` FROM `logAcesso` a2
        JOIN `logAcessoBus` b2 ON b2.`refLogAcessoID` = a2.`ID` AND b2.`refAutocarroID` = b.`refAutocarroID` AND b2.`deleted` <> 1
       WHERE a2.`refUtilizador` = a.`refUtilizador` AND a2.`deleted` <> 1 AND a2.`ValidacaoAcesso` = 5 AND DATE(a2.`Data`) = CURDATE()
       ORDER BY a2.`Data` DESC, a2.`ID` DESC LIMIT 1);
DELIMITER $$
-- BusZona.Paragens, BusParagem.GetZonaID, Bus.VerificaParagem (BusZonaParagemList.SelectByZona/ByParagem
-- filter these in memory): every live zone-stop link.
CREATE PROCEDURE `tblBusZonaParagem_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblBusZonaParagem` WHERE `deleted` <> 1 ORDER BY `refZona`, `ID`;
END$$
-- BusPrecurso.Paragens (BusPrecursoParagemList.SelectByPrecurso/ByParagem filter in memory): every live route-stop link.
CREATE PROCEDURE `tblBusPrecursoParagem_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblBusPrecursoParagem` WHERE `deleted` <> 1 ORDER BY `refPrecurso`, `Ordem`, `ID`;
END$$
-- BusPeriodoPasseList.SelectAll/ByPeriodo/ByPasse (filtered in memory): every live pass-period link.
CREATE PROCEDURE `tblBusPeriodoPasse_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblBusPeriodoPasse` WHERE `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblBusTipoVoltaList.SelectRowAll1: the live trip kinds.
CREATE PROCEDURE `tblBusTipoVolta_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblBusTipoVolta` WHERE `deleted` <> 1 ORDER BY `Designacao`, `ID`;
END$$
-- tblBusVoltaList.SelectRowAll1: the live trips, by hour.
CREATE PROCEDURE `tblBusVolta_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblBusVolta` WHERE `deleted` <> 1 ORDER BY `Hora`, `ID`;
END$$
-- tblBusZonaList.SelectRowAll1: the live zones, in their order.
CREATE PROCEDURE `tblBusZona_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblBusZona` WHERE `deleted` <> 1 ORDER BY `Ordem`, `ID`;
END$$
-- BusPrecursoParagemList.SelectRowByPercurso: the route's live stops, in their order.
CREATE PROCEDURE `tblBusPrecursoParagem_clist_SelectRowByPercurso`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblBusPrecursoParagem` WHERE `refPrecurso` = p_ID AND `deleted` <> 1 ORDER BY `Ordem`, `ID`;
END$$
-- tblBusVoltaList.SelectRowByRefBusAutocarro: the bus's live trips that run on the date's weekday, by hour.
CREATE PROCEDURE `tblBusVolta_clist_SelectRowByRefBusAutocarro`(p_RefBusAutocarro BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblBusVolta`
   WHERE `refBusAutocarro` = p_RefBusAutocarro AND `deleted` <> 1
     AND ELT(DAYOFWEEK(p_data), `Dom`, `Seg`, `Ter`, `Qua`, `Qui`, `Sex`, `Sab`) = 1
   ORDER BY TIME(`Hora`), `ID`;
END$$
-- BusZonaGrupoList (zone groups of a zone): the live groups that hold the zone.
CREATE PROCEDURE `tblBusZonaGrupo_clist_SelectRowByZona`(p_ZonaID BIGINT)
BEGIN
  SELECT g.* FROM `r_tblBusZonaGrupo` g
   WHERE g.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblBusZonaGrupoZona` gz
     WHERE gz.`refZonaGrupo` = g.`ID` AND gz.`refZona` = p_ZonaID AND gz.`deleted` <> 1)
   ORDER BY g.`Nome`, g.`ID`;
END$$
-- BusZonaGrupoList (price of a product in a zone): the live groups that hold the zone and price the
-- product (a live product-zone link to the group).
CREATE PROCEDURE `tblBusZonaGrupo_clist_SelectRowByZonaProduto`(p_ZonaID BIGINT, p_produtoid BIGINT)
BEGIN
  SELECT g.* FROM `r_tblBusZonaGrupo` g
   WHERE g.`deleted` <> 1
     AND EXISTS (SELECT 1 FROM `tblBusZonaGrupoZona` gz WHERE gz.`refZonaGrupo` = g.`ID` AND gz.`refZona` = p_ZonaID AND gz.`deleted` <> 1)
     AND EXISTS (SELECT 1 FROM `tblBusProdutoZona` pz WHERE pz.`refGrupoZona` = g.`ID` AND pz.`refProduto` = p_produtoid AND pz.`deleted` <> 1)
   ORDER BY g.`Nome`, g.`ID`;
END$$
-- BusParagem.Zonas (BusZonaList.SelectByParagem): the live zones that hold the stop.
CREATE PROCEDURE `tblBusZona_clist_SelectRowByParagem`(p_ID BIGINT)
BEGIN
  SELECT z.* FROM `r_tblBusZona` z
   WHERE z.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblBusZonaParagem` zp
     WHERE zp.`refZona` = z.`ID` AND zp.`refParagem` = p_ID AND zp.`deleted` <> 1)
   ORDER BY z.`Ordem`, z.`ID`;
END$$
-- PosBus.GetZonasList (BusZonaList.SelectByPasse): the live zones the pass is sold for, named by a live
-- product-zone link or through its zone group.
CREATE PROCEDURE `tblBusZona_clist_SelectRowByPasse`(p_PasseID BIGINT)
BEGIN
  SELECT z.* FROM `r_tblBusZona` z
   WHERE z.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblBusProdutoZona` pz
     WHERE pz.`refProduto` = p_PasseID AND pz.`deleted` <> 1
       AND (pz.`refZona` = z.`ID` OR EXISTS (SELECT 1 FROM `tblBusZonaGrupoZona` gz
            WHERE gz.`refZonaGrupo` = pz.`refGrupoZona` AND gz.`refZona` = z.`ID` AND gz.`deleted` <> 1)))
   ORDER BY z.`Ordem`, z.`ID`;
END$$
-- BusPasse periods (BusPeriodoList.SelectByPasse): the live periods the pass is linked to.
CREATE PROCEDURE `tblBusPeriodo_clist_SelectRowByPasse`(p_ID BIGINT)
BEGIN
  SELECT p.* FROM `r_tblBusPeriodo` p
   WHERE p.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblBusPeriodoPasse` pp
     WHERE pp.`refBusPeriodo` = p.`ID` AND pp.`refProduto` = p_ID AND pp.`deleted` <> 1)
   ORDER BY p.`Inicio`, p.`ID`;
END$$
-- BusPeriodoList.SelectByPasseActivo: the same, only the active periods.
CREATE PROCEDURE `tblBusPeriodo_clist_SelectRowByPasseActivo`(p_ID BIGINT)
BEGIN
  SELECT p.* FROM `r_tblBusPeriodo` p
   WHERE p.`deleted` <> 1 AND p.`Activo` = 1 AND EXISTS (SELECT 1 FROM `tblBusPeriodoPasse` pp
     WHERE pp.`refBusPeriodo` = p.`ID` AND pp.`refProduto` = p_ID AND pp.`deleted` <> 1)
   ORDER BY p.`Inicio`, p.`ID`;
END$$
-- DocumentoLinhaBusiness.GetBusPeriodoPasse (posting of a pass sale, IntegrarVenda.IntegarBus): the live
-- link of the pass to the period.
CREATE PROCEDURE `tblBusPeriodoPasse_clist_SelectRowByProdutoPeriodo`(p_ProdutoID BIGINT, p_PeriodoID BIGINT)
BEGIN
  SELECT * FROM `r_tblBusPeriodoPasse`
   WHERE `refProduto` = p_ProdutoID AND `refBusPeriodo` = p_PeriodoID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- PosBus.GetPassesList (BusPasseList.SelectActivos): the live bus products on sale.
CREATE PROCEDURE `tblProduto_clist_SelectRowByBusActivo`()
BEGIN
  SELECT * FROM `r_tblProduto` WHERE `deleted` <> 1 AND `PodeVender` = 1 AND `Tipo` IN (5, 6) ORDER BY `Descricao`, `ID`;
END$$
-- PosBus.GetPassesListUtilizador (BusPasseList.SelectActivosUtilizador): those the user may buy in the
-- school year: unless retirarestricoes, a product with its restriction on needs a live permission row
-- that names the user, his class, his escalão of the year, or the cycle, year or class of one of his
-- classes of the year; with retira100, a product with a live discount of 100 % for everyone or for the
-- cycle of one of his classes is left out.
CREATE PROCEDURE `tblProduto_clist_SelectRowByBusActivoUtilizador`(p_UtilizadorID BIGINT, p_retira100 TINYINT(1), p_retirarestricoes TINYINT(1), p_anolectivo BIGINT)
BEGIN
  SELECT p.* FROM `r_tblProduto` p
   WHERE p.`deleted` <> 1 AND p.`PodeVender` = 1 AND p.`Tipo` IN (5, 6)
     AND (p_retirarestricoes = 1 OR IFNULL(p.`ResticaoActiva`, 0) = 0 OR EXISTS (SELECT 1 FROM `tblProdutoRestricao` r
          JOIN `tblUtilizador` u ON u.`ID` = p_UtilizadorID
         WHERE r.`refProduto` = p.`ID` AND r.`deleted` <> 1 AND r.`IsPermissao` = 1
           AND (r.`refUtilizador` = u.`ID` OR (r.`refClasse` > 0 AND r.`refClasse` = u.`refUtilizadorClasse`)
             OR EXISTS (SELECT 1 FROM `tblUtilizadorAnoLectivo` ua WHERE ua.`refUtilizador` = u.`ID` AND ua.`refAnoLectivo` = p_anolectivo
                         AND ua.`deleted` <> 1 AND r.`refEscalao` > 0 AND ua.`refEscalao` = r.`refEscalao`)
             OR EXISTS (SELECT 1 FROM `tblTurmaUtilizador` tu JOIN `tblTurma` t ON t.`ID` = tu.`refTurma` AND t.`refAnoLectivo` = p_anolectivo AND t.`deleted` <> 1
                         WHERE tu.`refUtilizador` = u.`ID` AND tu.`deleted` <> 1
                           AND ((r.`refTurma` > 0 AND r.`refTurma` = t.`ID`) OR (r.`refCiclo` > 0 AND r.`refCiclo` = t.`refCiclo`) OR (r.`refAno` > 0 AND r.`refAno` = t.`refAno`))))))
     AND (p_retira100 = 0 OR NOT EXISTS (SELECT 1 FROM `tblBusProdutoDesconto` d
         WHERE d.`refProduto` = p.`ID` AND d.`deleted` <> 1 AND d.`Desconto` >= 100
           AND (IFNULL(d.`refCiclo`, 0) = 0 OR EXISTS (SELECT 1 FROM `tblTurmaUtilizador` tu
                JOIN `tblTurma` t ON t.`ID` = tu.`refTurma` AND t.`refAnoLectivo` = p_anolectivo AND t.`deleted` <> 1
               WHERE tu.`refUtilizador` = p_UtilizadorID AND tu.`deleted` <> 1 AND t.`refCiclo` = d.`refCiclo`))))
   ORDER BY p.`Descricao`, p.`ID`;
END$$
-- BusPeriodoPasseBusinessBase.CanBuy (passes the user bought): the user's live pending bus sales whose
-- document line sells a product of the type.
CREATE PROCEDURE `tblVendaPendenteBUS_clist_SelectRowByUtilizadorProdutoTipo`(p_Utilizador BIGINT, p_Tipo INT)
BEGIN
  SELECT v.* FROM `r_tblVendaPendenteBUS` v
    JOIN `tblDocumentoLinha` l ON l.`ID` = v.`refDocumentoLinha`
    JOIN `tblProduto` p ON p.`ID` = l.`refProduto` AND p.`Tipo` = p_Tipo
   WHERE v.`refUtilizador` = p_Utilizador AND v.`deleted` <> 1 ORDER BY v.`ID`;
END$$
-- tblVendaPendenteList.SelectRowByUtilizadorProdutoTipo: the live pending sales of the user's document
-- lines that sell a product of the type.
CREATE PROCEDURE `tblVendaPendente_clist_SelectRowByUtilizadorProdutoTipo`(p_Utilizador BIGINT, p_Tipo INT)
BEGIN
  SELECT v.* FROM `r_tblVendaPendente` v
    JOIN `tblDocumentoLinha` l ON l.`ID` = v.`refDocumentoLinha` AND l.`refUtilizador` = p_Utilizador
    JOIN `tblProduto` p ON p.`ID` = l.`refProduto` AND p.`Tipo` = p_Tipo
   WHERE v.`deleted` <> 1 ORDER BY v.`ID`;
END$$
-- Bus.Consumir (VendaPendenteBUSList.SelectByUtilizadorData): the user's live pending bus sales usable on
-- the date, their tolerance days counted (the caller checks the trips left).
CREATE PROCEDURE `tblVendaPendenteBUS_clist_SelectRowByUtilizadorData`(p_Utilizador BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblVendaPendenteBUS`
   WHERE `refUtilizador` = p_Utilizador AND `deleted` <> 1
     AND (IFNULL(`InicioActivo`, 0) = 0 OR DATE(`Inicio`) <= DATE(p_data))
     AND (IFNULL(`FimActivo`, 0) = 0 OR DATE(`Fim`) + INTERVAL GREATEST(IFNULL(`Tolerancia`, 0), 0) DAY >= DATE(p_data))
   ORDER BY `ID`;
END$$
-- VendaPendenteBUS.Entregas (the trips taken from a pending bus sale): its live deliveries.
CREATE PROCEDURE `tblVendaPendenteEntregaBUS_clist_SelectRowByVendaPendente`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblVendaPendenteEntregaBUS` WHERE `refVendaPendenteBUS` = p_ID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- VendaBUS deliveries (a forced boarding's trips): the live deliveries of the bus sale.
CREATE PROCEDURE `tblVendaPendenteEntregaBUS_clist_SelectRowByVenda`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblVendaPendenteEntregaBUS` WHERE `refVendaBUS` = p_ID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- Utilizador.GetBusUtilizadoresDentro (Bus.Consumir: already on board): 1 when the user is on the bus, else 0.
CREATE PROCEDURE `propLotacaoBusByUtilizadorBus`(p_UtilizadorID BIGINT, p_BusID BIGINT)
BEGIN
  DECLARE r BIGINT;
  SELECT COUNT(*) INTO r FROM `vBusDentro` WHERE `refAutocarro` = p_BusID AND `refUtilizador` = p_UtilizadorID;
  SELECT r;
END$$
-- Utilizador.LastParagem (Bus.GravarLog: no garage entry after the test stop): the stop of the user's last
-- passage on the bus; NULL when none.
CREATE PROCEDURE `propGetLastParagemByUtilizadorBus`(p_UtilizadorID BIGINT, p_BusID BIGINT)
BEGIN
  DECLARE r BIGINT;
  SELECT b.`refParagemID` INTO r FROM `logAcessoBus` b
    JOIN `logAcesso` a ON a.`ID` = b.`refLogAcessoID` AND a.`refUtilizador` = p_UtilizadorID AND a.`deleted` <> 1
   WHERE b.`refAutocarroID` = p_BusID AND b.`deleted` <> 1 ORDER BY a.`Data` DESC, b.`ID` DESC LIMIT 1;
  SELECT r;
END$$
-- BLotacaoList.GetLotacao: how many are on the bus now (Qtd), by kind of user (Tipo, UtilizadorTipos).
CREATE PROCEDURE `BusLotacao_clist_GetDentro`(p_BusID BIGINT)
BEGIN
  SELECT CAST(COUNT(*) AS SIGNED) AS `Qtd`, IFNULL(u.`Tipo`, 0) AS `Tipo` FROM `vBusDentro` d
    JOIN `tblUtilizador` u ON u.`ID` = d.`refUtilizador`
   WHERE d.`refAutocarro` = p_BusID GROUP BY u.`Tipo` ORDER BY u.`Tipo`;
END$$
-- PropertiesProvider.LotacaoBus: how many are on the bus now.
CREATE PROCEDURE `propLotacaoBus`(p_BusID BIGINT)
BEGIN
  DECLARE r BIGINT;
  SELECT COUNT(*) INTO r FROM `vBusDentro` WHERE `refAutocarro` = p_BusID;
  SELECT r;
END$$
-- BusAutocarro.GetListaUtilizadores: who is on the bus now (Processo, Nome, UtilizadorID), with the
-- boardings each made on it today (Quantidade).
CREATE PROCEDURE `tblutilizadorbus_clist_SelectDestroByBusID`(p_BusID BIGINT)
BEGIN
  SELECT IFNULL(u.`Processo`, 0) AS `Processo`, u.`Nome`, u.`ID` AS `UtilizadorID`,
         (SELECT COUNT(*) FROM `logAcesso` a
            JOIN `logAcessoBus` b ON b.`refLogAcessoID` = a.`ID` AND b.`refAutocarroID` = p_BusID AND b.`deleted` <> 1
           WHERE a.`refUtilizador` = u.`ID` AND a.`deleted` <> 1 AND a.`TipoAcesso` = 5 AND a.`ValidacaoAcesso` = 5
             AND DATE(a.`Data`) = CURDATE()) AS `Quantidade`
    FROM `vBusDentro` d JOIN `tblUtilizador` u ON u.`ID` = d.`refUtilizador`
   WHERE d.`refAutocarro` = p_BusID ORDER BY u.`Nome`, u.`ID`;
END$$
-- PropertiesProvider.SyncBUSOperador: the bus drivers (live bus-driver links of live buses) the on-bus
-- terminals must hold.
CREATE PROCEDURE `propSyncBUSOperador`()
BEGIN
  DECLARE r INT;
  SELECT COUNT(DISTINCT m.`refUtilizador`) INTO r FROM `tblBusAutocarroMotorista` m
    JOIN `tblBusAutocarro` b ON b.`ID` = m.`refBusAutocarro` AND b.`deleted` <> 1
   WHERE m.`deleted` <> 1;
  SELECT r;
END$$
-- PropertiesProvider.SyncBUSParagem: the live stops the on-bus terminals must hold.
CREATE PROCEDURE `propSyncBUSParagem`()
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblBusParagem` WHERE `deleted` <> 1;
  SELECT r;
END$$
-- PropertiesProvider.SyncBUSUtilizador: the users with a live pending bus sale the on-bus terminals must hold.
CREATE PROCEDURE `propSyncBUSUtilizador`()
BEGIN
  DECLARE r INT;
  SELECT COUNT(DISTINCT `refUtilizador`) INTO r FROM `tblVendaPendenteBUS` WHERE `deleted` <> 1 AND `refUtilizador` > 0;
  SELECT r;
END$$
DELIMITER ;
