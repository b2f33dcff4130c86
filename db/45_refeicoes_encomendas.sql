-- Pre-orders (SIGE3/Encomendas, SIGE3/Books): list procedures, from their names, arguments and callers.
-- An order (tblEncomendaOrder, posted by NotaEncomenda) is pending while what is left of it is above 0: its
-- quantity less its live deliveries (tblEncomendaDeliver, by refEncomendaOrder: a delivery adds its quantity,
-- the reversal of a delivery takes it off) and less its cancellations (the negative order rows NotaEncomendaExtorno
-- posts for a cancel line, whose tblDocumentoLinha.refEncomendaOrder names the order); a reversed order
-- (refExtornado) is not. A schedule (tblEncomendaSchedule) sells its products from Inicio to Fim while Activo,
-- and its orders are handed out once it is marked Entregar.
DELIMITER $$
CREATE FUNCTION `fnEncomendaPorEntregar`(p_order BIGINT) RETURNS INT READS SQL DATA
BEGIN
  RETURN (SELECT CASE WHEN o.`deleted` = 1 OR IFNULL(o.`refExtornado`, 0) <> 0 OR o.`Quant` <= 0 THEN 0 ELSE
            o.`Quant` - (SELECT IFNULL(SUM(d.`Quant`), 0) FROM `tblEncomendaDeliver` d WHERE d.`refEncomendaOrder` = o.`ID` AND d.`deleted` <> 1)
                      + (SELECT IFNULL(SUM(n.`Quant`), 0) FROM `tblEncomendaOrder` n JOIN `tblDocumentoLinha` l ON l.`ID` = n.`refDocumentoLinha`
                          WHERE l.`refEncomendaOrder` = o.`ID` AND n.`Quant` < 0 AND n.`deleted` <> 1) END
            FROM `tblEncomendaOrder` o WHERE o.`ID` = p_order);
END$$
DELIMITER ;
DELIMITER $$
-- EncomendaScheduleProdutoList.SelectByEncomenda: the schedule's live products.
CREATE PROCEDURE `tblEncomendaScheduleProduto_clist_SelectRowByEncomenda`(p_EncomendaID BIGINT)
BEGIN
  SELECT * FROM `r_tblEncomendaScheduleProduto` WHERE `deleted` <> 1 AND `refEncomendaSchedule` = p_EncomendaID ORDER BY `ID`;
END$$
-- EncomendaScheduleEscalao_List.SelectBySheduleID / SelectByShedule (the tier prices of a scheduled product).
CREATE PROCEDURE `tblEncomendaScheduleEscalao_clist_SelectRowByScheduleProduto`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblEncomendaScheduleEscalao` WHERE `deleted` <> 1 AND `refEncomendaScheduleProduto` = p_ID ORDER BY `ID`;
END$$
-- EncomendasForSale (PosEncomendasOrderSession): the live products of the live, active schedules on sale
-- today, but those the user already holds a pending order of.
CREATE PROCEDURE `tblEncomendaScheduleProduto_clist_SelectRowByForSale`(p_UtilizadorID BIGINT)
BEGIN
  SELECT sp.* FROM `r_tblEncomendaScheduleProduto` sp
    JOIN `tblEncomendaSchedule` s ON s.`ID` = sp.`refEncomendaSchedule` AND s.`deleted` <> 1 AND s.`Activo` = 1
         AND CURDATE() BETWEEN DATE(s.`Inicio`) AND DATE(s.`Fim`)
   WHERE sp.`deleted` <> 1 AND NOT EXISTS (SELECT 1 FROM `tblEncomendaOrder` o
      WHERE o.`refUtilizador` = p_UtilizadorID AND o.`refProduto` = sp.`refProduto` AND `fnEncomendaPorEntregar`(o.`ID`) > 0)
   ORDER BY sp.`ID`;
END$$
-- EncomendasForDeliver (PosEncomendasDeliverSession.DeliverOrder / CancelOrder): the user's pending orders;
-- to deliver (p_Cancel 0) only those of a product whose live schedule is marked Entregar.
CREATE PROCEDURE `tblEncomendaOrder_clist_SelectRowByUtilizadorForDeliver`(p_UtilizadorID BIGINT, p_Cancel TINYINT(1))
BEGIN
  SELECT o.* FROM `r_tblEncomendaOrder` o
   WHERE o.`refUtilizador` = p_UtilizadorID AND `fnEncomendaPorEntregar`(o.`ID`) > 0
     AND (p_Cancel = 1 OR EXISTS (SELECT 1 FROM `tblEncomendaScheduleProduto` sp
       JOIN `tblEncomendaSchedule` s ON s.`ID` = sp.`refEncomendaSchedule` AND s.`deleted` <> 1 AND s.`Entregar` = 1
      WHERE sp.`refProduto` = o.`refProduto` AND sp.`deleted` <> 1))
   ORDER BY o.`Data`, o.`ID`;
END$$
-- EncomendaUtList.GetByUser (SIGE3/Books): the user's pending orders with the schedule they were made in
-- (the live schedule of the product whose period holds the order's day, else its latest): Entregar, Fim,
-- Inicio, refProduto, refUtilizador (EncomendaUtilizador.InitFromReader order).
CREATE PROCEDURE `EncomendaUtilizador_clist_SelectByNotDelivered`(p_utilizador BIGINT)
BEGIN
  SELECT IFNULL(s.`Entregar`, 0) AS `Entregar`, IFNULL(s.`Fim`, o.`Data`) AS `Fim`, IFNULL(s.`Inicio`, o.`Data`) AS `Inicio`,
         o.`refProduto`, o.`refUtilizador`
    FROM `tblEncomendaOrder` o
    LEFT JOIN `tblEncomendaSchedule` s ON s.`ID` = (SELECT s2.`ID` FROM `tblEncomendaScheduleProduto` sp
         JOIN `tblEncomendaSchedule` s2 ON s2.`ID` = sp.`refEncomendaSchedule` AND s2.`deleted` <> 1
        WHERE sp.`refProduto` = o.`refProduto` AND sp.`deleted` <> 1
        ORDER BY (DATE(o.`Data`) BETWEEN DATE(s2.`Inicio`) AND DATE(s2.`Fim`)) DESC, s2.`Inicio` DESC LIMIT 1)
   WHERE o.`refUtilizador` = p_utilizador AND `fnEncomendaPorEntregar`(o.`ID`) > 0
   ORDER BY o.`Data`, o.`ID`;
END$$
DELIMITER ;
-- Product pick-ups (LevaProdutoList.SelectDatas / SelectDatasUtilizador): one row a delivery of a pre-sold
-- product (tblVendaPendente of a document line, its deliveries tblVendaPendenteEntrega), one row for a
-- pre-sale not picked up yet (delivery date 1800-01-01, quantity 0), of the live, not cancelled documents
-- dated from the day of p_datai to that of p_dataf, of the user (NULL: all). Columns in
-- LevantamentoProduto.InitFromReader order.
DELIMITER $$
CREATE PROCEDURE `LevantamentoProduto_Rows`(p_datai DATETIME(3), p_dataf DATETIME(3), p_ut BIGINT)
BEGIN
  SELECT l.`ID` AS `LinhaID`, v.`ID` AS `PrevendaID`, d.`ID` AS `DocumentoID`, IFNULL(d.`refUtilizador`, 0) AS `refutilizador`,
         IFNULL(pc.`Nome`, '') AS `PostoCompra`, IFNULL(e.`ID`, 0) AS `ID`, CAST(IFNULL(v.`Quant`, l.`Quant`) AS INT) AS `QtdCompra`,
         IFNULL(l.`Descricao`, '') AS `Descricao`, IFNULL(l.`refProduto`, 0) AS `refProduto`, d.`Data` AS `DataCompra`,
         CAST(IFNULL(e.`Quant`, 0) AS INT) AS `QtdEntrega`, IFNULL(e.`Data`, CAST('1800-01-01' AS DATETIME(3))) AS `DataEntrega`,
         IFNULL(pe.`Nome`, '') AS `PostoEntrega`
    FROM `tblVendaPendente` v
    JOIN `tblDocumentoLinha` l ON l.`ID` = v.`refDocumentoLinha` AND l.`deleted` <> 1
    JOIN `tblDocumento` d ON d.`ID` = l.`refDocumento` AND d.`deleted` <> 1 AND IFNULL(d.`Anulado`, 0) = 0
    LEFT JOIN `corPosto` pc ON pc.`ID` = d.`refPosto`
    LEFT JOIN `tblVendaPendenteEntrega` e ON e.`refVendaPendente` = v.`ID` AND e.`deleted` <> 1
    LEFT JOIN `corPosto` pe ON pe.`ID` = e.`PC`
   WHERE v.`deleted` <> 1 AND (p_datai IS NULL OR DATE(d.`Data`) BETWEEN DATE(p_datai) AND DATE(p_dataf))
     AND (p_ut IS NULL OR d.`refUtilizador` = p_ut)
   ORDER BY d.`Data`, l.`ID`, e.`Data`;
END$$
CREATE PROCEDURE `LevantamentoProduto_clist_SelectAll`()
BEGIN
  CALL `LevantamentoProduto_Rows`(NULL, NULL, NULL);
END$$
CREATE PROCEDURE `LevantamentoProduto_clist_SelectByDatas`(p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  CALL `LevantamentoProduto_Rows`(p_datai, p_dataf, NULL);
END$$
CREATE PROCEDURE `LevantamentoProduto_clist_SelectByDatasUtilizador`(p_datai DATETIME(3), p_dataf DATETIME(3), p_Utilizador BIGINT)
BEGIN
  CALL `LevantamentoProduto_Rows`(p_datai, p_dataf, p_Utilizador);
END$$
DELIMITER ;
-- Take-away orders (tblTakeawayEncomendas: Estado Encomendado 0, Pronto 1, Entregue 2; Emitido once sent
-- to the kitchen; refPosto the pick-up point the order names).
DELIMITER $$
-- TakeawayEncomendasList.SelectNotEntregues: the day's live orders not handed out yet, by pick-up time.
CREATE PROCEDURE `tblTakeawayEncomendas_clist_SelectRowNotEntregues`(p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblTakeawayEncomendas`
   WHERE `deleted` <> 1 AND DATE(`Data`) = DATE(p_data) AND IFNULL(`Estado`, 0) <> 2 ORDER BY `HoraRecolha`, `ID`;
END$$
-- TakeawayEncomendasList.SelectNotEntreguesPosto: likewise, of the pick-up point.
CREATE PROCEDURE `tblTakeawayEncomendas_clist_SelectRowNotEntreguesPosto`(p_postoID BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblTakeawayEncomendas`
   WHERE `deleted` <> 1 AND `refPosto` = p_postoID AND DATE(`Data`) = DATE(p_data) AND IFNULL(`Estado`, 0) <> 2 ORDER BY `HoraRecolha`, `ID`;
END$$
-- TakeawayEncomendasList.SelectByNotEmitido: the pick-up point's live orders of the day not sent yet.
CREATE PROCEDURE `tblTakeawayEncomendas_clist_SelectRowByNotEmitido`(p_postoID BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblTakeawayEncomendas`
   WHERE `deleted` <> 1 AND `refPosto` = p_postoID AND DATE(`Data`) = DATE(p_data) AND IFNULL(`Emitido`, 0) = 0 ORDER BY `HoraRecolha`, `ID`;
END$$
DELIMITER ;
