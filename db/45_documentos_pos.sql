-- Point of sale: sales listing, workstation documents, parked sales. List and scalar procedures,
-- from their names, arguments and callers.
DELIMITER $$
-- ListagemVendasList.NovaListagem (the sales listing, one call per document kind): the lines sold
-- with products of the plan profile in live, posted (Status 6), not annulled documents of that type
-- (TipoDocumentoTipo = tipoDoc) dated from dataInicio to dataFim, at the workstation (refPosto; 0 =
-- any); isfacturarecibo asks for the invoice-receipts of the type only (0 = all of the type). One row
-- per product description, unit price and VAT rate: quantity and total with VAT summed. Columns in
-- PosMapaVendas.InitFromReader order: Descricao, PrecoUnitario, Qtd, Total, Iva (the rate, "23%"),
-- ivaincluido.
CREATE PROCEDURE `PosMapaVendas_clist_selectbyTipoPlanoProfileDatas`(p_profileID INT, p_tipoDoc INT, p_dataFim DATETIME(3), p_dataInicio DATETIME(3), p_isfacturarecibo TINYINT(1), p_refPosto BIGINT)
BEGIN
  SELECT l.`Descricao`, CAST(l.`PrecoUnitario` AS DOUBLE) AS `PrecoUnitario`, CAST(SUM(l.`Quant`) AS DOUBLE) AS `Qtd`,
         CAST(SUM(l.`TotalSemIva` + l.`TotalIva`) AS DOUBLE) AS `Total`, CONCAT(ROUND(l.`IvaTaxa` * 100), '%') AS `Iva`,
         MAX(IFNULL(l.`IvaIncluido`, 0)) AS `ivaincluido`
    FROM `tblDocumentoLinha` l
    JOIN `tblDocumento` d ON d.`ID` = l.`refDocumento`
    JOIN `tblProduto` p ON p.`ID` = l.`refProduto`
   WHERE l.`deleted` <> 1 AND d.`deleted` <> 1 AND d.`Anulado` = 0 AND d.`Status` = 6
     AND d.`TipoDocumentoTipo` = p_tipoDoc AND p.`refProdutoPlanoProfile` = p_profileID
     AND DATE(d.`Data`) >= DATE(p_dataInicio) AND DATE(d.`Data`) <= DATE(p_dataFim)
     AND (p_refPosto = 0 OR d.`refPosto` = p_refPosto)
     AND (p_isfacturarecibo = 0 OR d.`IsFacturaRecibo` = 1)
   GROUP BY l.`Descricao`, l.`PrecoUnitario`, l.`IvaTaxa`
   ORDER BY l.`Descricao`, l.`PrecoUnitario`;
END$$
-- VendaSuspensaList.GetActivaByNumero (a restaurant table's parked sale): the room's live parked sale
-- at that table number still open (VendaSuspensaEstados Activa 0), the latest first.
CREATE PROCEDURE `tblVendaSuspensa_clist_SelectRowActivaByNumero`(p_salaid BIGINT, p_numero INT)
BEGIN
  SELECT * FROM `r_tblVendaSuspensa` WHERE `refRestauranteSala` = p_salaid AND `NumeroMesa` = p_numero AND `Estado` = 0 AND `deleted` <> 1
   ORDER BY `DataHora` DESC, `ID` DESC;
END$$
-- VendaSuspensaList.GetAllActiva: every live parked sale still open (Activa 0), in the order parked.
CREATE PROCEDURE `tblVendaSuspensa_clist_SelectRowAllActiva`()
BEGIN
  SELECT * FROM `r_tblVendaSuspensa` WHERE `Estado` = 0 AND `deleted` <> 1 ORDER BY `DataHora`, `ID`;
END$$
-- VendaSuspensaLinhaDetalhesList.SelectByLinha (VendaSuspensaLinha.LinhaDetalhes: the menu components
-- chosen for a parked line): the line's live details.
CREATE PROCEDURE `tblVendaSuspensaLinhaDetalhes_clist_SelectRowByLinha`(p_id BIGINT)
BEGIN
  SELECT * FROM `r_tblVendaSuspensaLinhaDetalhes` WHERE `refVendaSuspensaLinha` = p_id AND `deleted` <> 1 ORDER BY `ID`;
END$$
DELIMITER ;
