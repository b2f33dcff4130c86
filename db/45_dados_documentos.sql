-- Documents, series, ledger, exports and balances: list and scalar procedures whose data-class method no
-- business code was found to call, from their names, arguments and tables. A document counts when it is live
-- and not annulled (Anulado); a plan's movements (tblPlanoCC) sum negative while money is available on a
-- user's account (UtilizadorConta.GetSaldo), so the balances below are that sum negated; a sale line names its
-- product (refProduto), a meal line its canteen (refRefeitorio); a subsidised account is ContaTipos.Subsidiada (1).
-- The document's VAT summary and its integration records have no data class: their tables are added here in
-- their plainest form.
CREATE TABLE `tblDocumentoIva` (
  `ID` BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `UPD` DATETIME(3) NULL,
  `deleted` INT NULL,
  `refDocumento` BIGINT NULL,
  `IvaTaxa` DOUBLE NULL,
  `TotalSemIva` DECIMAL(19,6) NULL,
  `TotalIva` DECIMAL(19,6) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
CREATE TABLE `tblDocumentoIntegracao` (
  `ID` BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `UPD` DATETIME(3) NULL,
  `deleted` INT NULL,
  `refDocumento` BIGINT NULL,
  `Data` DATETIME(3) NULL,
  `Destino` LONGTEXT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
DELIMITER $$
-- ContaInformacaoList.Selectinformacao (contaList): for the plan with that code, the credit and debit of its live
-- movements dated from the day of datai to that of dataf, per series of the movement's document (0: none).
-- Columns in conta.InitFromReader order.
CREATE PROCEDURE `conta_clist_Selectinformacao`(p_datai DATETIME(3), p_dataf DATETIME(3), p_codigo LONGTEXT)
BEGIN
  SELECT SUM(CASE WHEN cc.`Valor` < 0 THEN -cc.`Valor` ELSE 0 END) AS `Credito`,
         SUM(CASE WHEN cc.`Valor` > 0 THEN cc.`Valor` ELSE 0 END) AS `Debito`,
         IFNULL(d.`refTipoDocumentoSerie`, 0) AS `refTipoDocumentoSerie`
    FROM `tblPlanoCC` cc JOIN `tblPlano` p ON p.`ID` = cc.`refPlano` AND p.`deleted` <> 1
    LEFT JOIN `tblDocumento` d ON d.`ID` = cc.`refDocumento`
   WHERE cc.`deleted` <> 1 AND p.`Codigo` = p_codigo AND DATE(cc.`Data`) BETWEEN DATE(p_datai) AND DATE(p_dataf)
   GROUP BY IFNULL(d.`refTipoDocumentoSerie`, 0) ORDER BY `refTipoDocumentoSerie`;
END$$
-- UtilizadorConsumosList.Selectconsumos (utilizadoresComsumosList): what the user bought from the day of datai to
-- that of dataf, the total (with VAT) of the product lines of their live documents per product type (ProdutoTipos,
-- as text: GetByTipo compares it so). Columns in utilizadoresComsumos.InitFromReader order.
CREATE PROCEDURE `utilizadoresComsumos_clist_Selectconsumos`(p_datai DATETIME(3), p_dataf DATETIME(3), p_utid BIGINT)
BEGIN
  SELECT SUM(l.`TotalSemIva` + l.`TotalIva`) AS `Valor`, CAST(IFNULL(pr.`Tipo`, 0) AS CHAR) AS `Tipo`
    FROM `tblDocumento` d JOIN `tblDocumentoLinha` l ON l.`refDocumento` = d.`ID` AND l.`deleted` <> 1
    JOIN `tblProduto` pr ON pr.`ID` = l.`refProduto`
   WHERE d.`deleted` <> 1 AND IFNULL(d.`Anulado`, 0) = 0 AND d.`refUtilizador` = p_utid
     AND DATE(d.`Data`) BETWEEN DATE(p_datai) AND DATE(p_dataf)
   GROUP BY IFNULL(pr.`Tipo`, 0) ORDER BY IFNULL(pr.`Tipo`, 0);
END$$
-- tblNavisionExportContaList.SelectRowByExport: the live account totals of that export.
CREATE PROCEDURE `tblNavisionExportConta_clist_SelectRowByExport`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblNavisionExportConta` WHERE `deleted` <> 1 AND `refNavisionExport` = p_ID ORDER BY `Conta`, `ID`;
END$$
-- tblImpressaoDocumentoPendenteList.SelectByreUtilizador: the user's live pending prints.
CREATE PROCEDURE `tblImpressaoDocumentoPendente_SelectByreUtilizador`(p_reUtilizador BIGINT)
BEGIN
  SELECT * FROM `r_tblImpressaoDocumentoPendente` WHERE `deleted` <> 1 AND `reUtilizador` = p_reUtilizador ORDER BY `ID`;
END$$
-- tblImpressaoDocumentoPendenteList.SelectByImpressoraUtilizador: the user's live pending prints on that printer.
CREATE PROCEDURE `tblImpressaoDocumentoPendente_clist_SelectByImpressoraUtilizador`(p_UtID BIGINT, p_Impressora BIGINT)
BEGIN
  SELECT * FROM `r_tblImpressaoDocumentoPendente`
   WHERE `deleted` <> 1 AND `reUtilizador` = p_UtID AND `refImpressora` = p_Impressora ORDER BY `ID`;
END$$
-- PropertiesProvider.DocumentoNewNumByTipoDocumentoSerie (read as int): the number the series' next document takes,
-- its live documents' highest number + 1.
CREATE PROCEDURE `propDocumentoNewNumByTipoDocumentoSerie`(p_serie BIGINT)
BEGIN
  DECLARE r INT;
  SELECT IFNULL(MAX(`Num`), 0) + 1 INTO r FROM `tblDocumento` WHERE `deleted` <> 1 AND `refTipoDocumentoSerie` = p_serie;
  SELECT r;
END$$
-- PropertiesProvider.GetNextNumSerie (read as int): the series' next number in its number reservations
-- (tblDocumentoNumero, DocumentoNumeroList.NewNum), the highest + 1.
CREATE PROCEDURE `propGetNextNumSerie`(p_SerieID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT IFNULL(MAX(`num`), 0) + 1 INTO r FROM `tblDocumentoNumero` WHERE `deleted` <> 1 AND `refTipoDocumentoSerie` = p_SerieID;
  SELECT r;
END$$
-- PropertiesProvider.DocumentoNumeroAltrerarLastDate: sets the number reservation's last document date; the rows changed.
CREATE PROCEDURE `propDocumentoNumeroAltrerarLastDate`(p_ID BIGINT, p_data DATETIME(3))
BEGIN
  DECLARE r INT;
  UPDATE `tblDocumentoNumero` SET `LastDate` = p_data, `UPD` = NOW(3) WHERE `ID` = p_ID;
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- PropertiesProvider.Documento_CountRowsBySerie: how many live documents the series has.
CREATE PROCEDURE `propDocumento_CountRowsBySerie`(p_TipoDocumentoSerieID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblDocumento` WHERE `deleted` <> 1 AND `refTipoDocumentoSerie` = p_TipoDocumentoSerieID;
  SELECT r;
END$$
-- PropertiesProvider.GetSerriesComErro: how many series' live documents are not numbered 1, 2, 3 ... without a
-- gap or a repeat.
CREATE PROCEDURE `propGetSerriesComErro`()
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM (
    SELECT `refTipoDocumentoSerie` FROM `tblDocumento` WHERE `deleted` <> 1 AND `refTipoDocumentoSerie` IS NOT NULL
     GROUP BY `refTipoDocumentoSerie`
    HAVING COUNT(DISTINCT `Num`) <> COUNT(*) OR MAX(`Num`) <> COUNT(*) OR MIN(`Num`) <> 1) s;
  SELECT r;
END$$
-- PropertiesProvider.Documento_ValorPago (read as decimal; NULL = nothing): what the live, not annulled receipts
-- settled of the document (tblDocumentoRecibo).
CREATE FUNCTION `fnDocumentoValorPago`(p_ID BIGINT) RETURNS DECIMAL(19,6) READS SQL DATA
BEGIN
  RETURN (SELECT SUM(dr.`Valor`) FROM `tblDocumentoRecibo` dr JOIN `tblDocumento` rc ON rc.`ID` = dr.`refRecibo`
   WHERE dr.`refDocumento` = p_ID AND dr.`deleted` <> 1 AND rc.`deleted` <> 1 AND IFNULL(rc.`Anulado`, 0) = 0);
END$$
CREATE PROCEDURE `propDocumento_ValorPago`(p_ID BIGINT)
BEGIN
  SELECT `fnDocumentoValorPago`(p_ID);
END$$
-- PropertiesProvider.ExisteDocumentoManual: how many other live documents carry that control hash (a manual
-- document entered twice).
CREATE PROCEDURE `propExisteDocumentoManual`(p_hashControl LONGTEXT, p_id BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblDocumento`
   WHERE `deleted` <> 1 AND `ID` <> p_id AND TRIM(IFNULL(p_hashControl, '')) <> '' AND `HashControl` = p_hashControl;
  SELECT r;
END$$
-- PropertiesProvider.ExisteLinhaComProduto: how many live document lines sell the product.
CREATE PROCEDURE `propExisteLinhaComProduto`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblDocumentoLinha` WHERE `deleted` <> 1 AND `refProduto` = p_ID;
  SELECT r;
END$$
-- PropertiesProvider.ContaCaixaByDocumento (read as long; NULL = none): the cash plan (PlanoTipos.Caixa, 1) the
-- document's live movements went to.
CREATE PROCEDURE `propContaCaixaByDocumento`(p_doc BIGINT)
BEGIN
  DECLARE r BIGINT;
  SELECT MIN(cc.`refPlano`) INTO r FROM `tblPlanoCC` cc JOIN `tblPlano` p ON p.`ID` = cc.`refPlano`
   WHERE cc.`refDocumento` = p_doc AND cc.`deleted` <> 1 AND p.`Tipo` = 1;
  SELECT r;
END$$
-- PropertiesProvider.DocumentoIva_DeleteByDocumento / DocumentoIntegracao_DeleteByDocumento: marks the document's VAT
-- summary rows / integration records deleted (p2DeleteByDocumento: in the table its callers name); the rows changed.
CREATE PROCEDURE `p2DeleteByDocumento`(p_tabela VARCHAR(64), p_ID BIGINT)
BEGIN
  DECLARE r INT;
  SET @aux_id = p_ID, @aux_sql = CONCAT('UPDATE `', p_tabela, '` SET `deleted` = 1, `UPD` = NOW(3) WHERE `refDocumento` = ? AND `deleted` <> 1');
  PREPARE s FROM @aux_sql; EXECUTE s USING @aux_id; SET r = ROW_COUNT(); DEALLOCATE PREPARE s;
  SELECT r;
END$$
CREATE PROCEDURE `propDocumentoIva_DeleteByDocumento`(p_ID BIGINT) CALL `p2DeleteByDocumento`('tblDocumentoIva', p_ID)$$
CREATE PROCEDURE `propDocumentoIntegracao_DeleteByDocumento`(p_ID BIGINT) CALL `p2DeleteByDocumento`('tblDocumentoIntegracao', p_ID)$$
-- PropertiesProvider.ListagemZ_Delete: marks the Z listing deleted and frees its documents (refListagemZ), so a
-- new listing can take them; the listing rows changed.
CREATE PROCEDURE `propListagemZ_Delete`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  UPDATE `tblListagemZ` SET `deleted` = 1, `UPD` = NOW(3) WHERE `ID` = p_ID AND `deleted` <> 1;
  SET r = ROW_COUNT();
  UPDATE `tblDocumento` SET `refListagemZ` = NULL, `UPD` = NOW(3) WHERE `refListagemZ` = p_ID;
  SELECT r;
END$$
-- PropertiesProvider.<X>SetDataEnvio / SetUltimaDataEnvioTemporaria (exports to Primavera, transfers): the document's
-- or user's export row takes the date sent (temporary) or is confirmed now, as DocumentoTransferido's
-- InsertTransferencia / UpdateTransferencia do; a first send inserts the row. p2DataEnvio does it for the table and
-- reference column its callers name (p_data NULL: confirm now). The rows written.
CREATE PROCEDURE `p2DataEnvio`(p_tabela VARCHAR(64), p_coluna VARCHAR(64), p_id BIGINT, p_data DATETIME(3))
BEGIN
  DECLARE r INT;
  SET @aux_id = p_id, @aux_data = IFNULL(p_data, NOW(3)), @aux_sql = CONCAT('UPDATE `', p_tabela, '` SET `',
      IF(p_data IS NULL, 'UltimaDataEnvioConfirmada', 'UltimaDataEnvioTemporaria'), '` = ?, `UPD` = NOW(3) WHERE `', p_coluna, '` = ? AND `deleted` <> 1');
  PREPARE s FROM @aux_sql; EXECUTE s USING @aux_data, @aux_id; SET r = ROW_COUNT(); DEALLOCATE PREPARE s;
  IF r = 0 THEN
    SET @aux_conf = IF(p_data IS NULL, @aux_data, NULL), @aux_sql = CONCAT('INSERT INTO `', p_tabela, '` (`deleted`, `PC`, `', p_coluna,
        '`, `UltimaDataEnvioConfirmada`, `UltimaDataEnvioTemporaria`, `USR`, `UPD`) VALUES (0, 0, ?, ?, ?, 0, NOW(3))');
    PREPARE s FROM @aux_sql; EXECUTE s USING @aux_id, @aux_conf, @aux_data; SET r = ROW_COUNT(); DEALLOCATE PREPARE s;
  END IF;
  SELECT r;
END$$
CREATE PROCEDURE `propDocumentoPrimaveraSetUltimaDataEnvioTemporaria`(p_DocumentoID BIGINT, p_data DATETIME(3))
  CALL `p2DataEnvio`('tblDocumentoPrimavera', 'refDocumento', p_DocumentoID, p_data)$$
CREATE PROCEDURE `propDocumentoPrimaveraSetDataEnvio`(p_DocumentoID BIGINT)
  CALL `p2DataEnvio`('tblDocumentoPrimavera', 'refDocumento', p_DocumentoID, NULL)$$
CREATE PROCEDURE `propDocumentoTransferidoSetDataEnvio`(p_DocumentoID BIGINT)
  CALL `p2DataEnvio`('tblDocumentoTransferido', 'refDocumento', p_DocumentoID, NULL)$$
CREATE PROCEDURE `propUtilizadorPrimaveraSetUltimaDataEnvioTemporaria`(p_UtilizadorID BIGINT, p_data DATETIME(3))
  CALL `p2DataEnvio`('tblUtilizadorPrimavera', 'refUtilizador', p_UtilizadorID, p_data)$$
CREATE PROCEDURE `propUtilizadorPrimaveraSetDataEnvio`(p_UtilizadorID BIGINT)
  CALL `p2DataEnvio`('tblUtilizadorPrimavera', 'refUtilizador', p_UtilizadorID, NULL)$$
-- PropertiesProvider.Vendas<X>ByPostoData / Vendas<X>ByEstabelecimento (read as decimal; NULL = none): sales on a day,
-- the total (with VAT) of the product lines of the live documents of the workstation (0: any) at the establishment's
-- workstations (0: any): kind 0 Normais, those not paid from a subsidised account and not meals; 1 Refeicoes, the
-- meal lines; 2 Subsidiadas, those paid from a subsidised account; 3 Multas, the fines charged on meal lines
-- (IsMulta); 4 Cartao, those paid from a user's account (the card); 5 Dinheiro, the others (cash). By
-- establishment: today's.
CREATE PROCEDURE `p2Vendas`(p_posto BIGINT, p_estab BIGINT, p_data DATETIME(3), p_tipo INT)
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT SUM(IF(p_tipo = 3, IFNULL(l.`Multa`, 0), l.`TotalSemIva` + l.`TotalIva`)) INTO r
    FROM `tblDocumento` d JOIN `tblDocumentoLinha` l ON l.`refDocumento` = d.`ID` AND l.`deleted` <> 1
    LEFT JOIN `tblUtilizadorConta` c ON c.`ID` = d.`refUtilizadorConta` LEFT JOIN `corPosto` p ON p.`ID` = d.`refPosto`
   WHERE d.`deleted` <> 1 AND IFNULL(d.`Anulado`, 0) = 0 AND DATE(d.`Data`) = DATE(p_data)
     AND (p_posto = 0 OR d.`refPosto` = p_posto) AND (p_estab = 0 OR p.`refEstablecimento` = p_estab)
     AND CASE p_tipo
       WHEN 0 THEN l.`refProduto` IS NOT NULL AND l.`refRefeitorio` IS NULL AND IFNULL(c.`Tipo`, 0) <> 1
       WHEN 1 THEN l.`refProduto` IS NOT NULL AND l.`refRefeitorio` IS NOT NULL
       WHEN 2 THEN l.`refProduto` IS NOT NULL AND c.`Tipo` = 1
       WHEN 3 THEN l.`refRefeitorio` IS NOT NULL AND IFNULL(l.`IsMulta`, 0) = 1
       WHEN 4 THEN l.`refProduto` IS NOT NULL AND d.`refUtilizadorConta` IS NOT NULL
       ELSE l.`refProduto` IS NOT NULL AND d.`refUtilizadorConta` IS NULL END;
  SELECT r;
END$$
CREATE PROCEDURE `propVendasNormaisByPostoData`(p_PostoID BIGINT, p_data DATETIME(3)) CALL `p2Vendas`(p_PostoID, 0, p_data, 0)$$
CREATE PROCEDURE `propVendasRefeicoesByPostoData`(p_PostoID BIGINT, p_data DATETIME(3)) CALL `p2Vendas`(p_PostoID, 0, p_data, 1)$$
CREATE PROCEDURE `propVendasSubsidiadasByPostoData`(p_PostoID BIGINT, p_data DATETIME(3)) CALL `p2Vendas`(p_PostoID, 0, p_data, 2)$$
CREATE PROCEDURE `propMultasRefeicoesByPostoData`(p_PostoID BIGINT, p_data DATETIME(3)) CALL `p2Vendas`(p_PostoID, 0, p_data, 3)$$
CREATE PROCEDURE `propVendasCartaoByEstabelecimento`(p_estabelecimentoID BIGINT) CALL `p2Vendas`(0, p_estabelecimentoID, NOW(3), 4)$$
CREATE PROCEDURE `propVendasDinheiroByEstabelecimento`(p_estabelecimentoID BIGINT) CALL `p2Vendas`(0, p_estabelecimentoID, NOW(3), 5)$$
-- PropertiesProvider.SaldosCaixaByEstabelecimento (read as decimal; NULL = none): the cash held for the
-- establishment, the live movements on cash plans (PlanoTipos.Caixa, 1) of documents made at its workstations.
CREATE PROCEDURE `propSaldosCaixaByEstabelecimento`(p_estabelecimentoID BIGINT)
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT SUM(cc.`Valor`) INTO r FROM `tblPlanoCC` cc JOIN `tblPlano` pl ON pl.`ID` = cc.`refPlano` AND pl.`Tipo` = 1
    JOIN `tblDocumento` d ON d.`ID` = cc.`refDocumento` JOIN `corPosto` p ON p.`ID` = d.`refPosto`
   WHERE cc.`deleted` <> 1 AND p.`refEstablecimento` = p_estabelecimentoID;
  SELECT r;
END$$
-- PropertiesProvider.CarregamentosByTipoContaEstabelecimento (read as decimal; NULL = none): the top-ups
-- (TiposDocumento.Recargas, 48) into accounts of that type of the users enrolled at the establishment in the school
-- year, dated within that year.
CREATE PROCEDURE `propCarregamentosByTipoContaEstabelecimento`(p_contaTipo INT, p_estabelecimentoID BIGINT, p_anoLectivoId BIGINT)
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT SUM(d.`Total`) INTO r FROM `tblDocumento` d
    JOIN `tblUtilizadorConta` c ON c.`ID` = d.`refUtilizadorConta` AND c.`Tipo` = p_contaTipo
    JOIN `tblAnoLectivo` a ON a.`ID` = p_anoLectivoId
   WHERE d.`deleted` <> 1 AND IFNULL(d.`Anulado`, 0) = 0 AND d.`TipoDocumentoTipo` = 48
     AND DATE(d.`Data`) BETWEEN DATE(a.`Inicio`) AND DATE(a.`Fim`)
     AND EXISTS (SELECT 1 FROM `tblUtilizadorAnoLectivo` ua WHERE ua.`refUtilizador` = c.`refUtilizador` AND ua.`deleted` <> 1
        AND ua.`refAnoLectivo` = p_anoLectivoId AND ua.`refEstabelecimento` = p_estabelecimentoID);
  SELECT r;
END$$
-- PropertiesProvider.SaldosByTipoContaEstabelecimento (read as decimal; NULL = none): the money on the live
-- accounts of that type of the users enrolled at the establishment in the school year.
CREATE PROCEDURE `propSaldosByTipoContaEstabelecimento`(p_contaTipo INT, p_estabelecimentoID BIGINT, p_anoLectivoID BIGINT)
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT -SUM(cc.`Valor`) INTO r FROM `tblUtilizadorConta` c JOIN `tblPlanoCC` cc ON cc.`refPlano` = c.`refPlano` AND cc.`deleted` <> 1
   WHERE c.`deleted` <> 1 AND c.`Tipo` = p_contaTipo
     AND EXISTS (SELECT 1 FROM `tblUtilizadorAnoLectivo` ua WHERE ua.`refUtilizador` = c.`refUtilizador` AND ua.`deleted` <> 1
        AND ua.`refAnoLectivo` = p_anoLectivoID AND ua.`refEstabelecimento` = p_estabelecimentoID);
  SELECT r;
END$$
-- PropertiesProvider.ValorOffLine (read as decimal; NULL = none): what the user may spend while a terminal works
-- offline, the money on their live accounts.
CREATE PROCEDURE `propValorOffLine`(p_ID BIGINT)
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT -SUM(cc.`Valor`) INTO r FROM `tblUtilizadorConta` c JOIN `tblPlanoCC` cc ON cc.`refPlano` = c.`refPlano` AND cc.`deleted` <> 1
   WHERE c.`deleted` <> 1 AND c.`refUtilizador` = p_ID;
  SELECT r;
END$$
-- PropertiesProvider.PlanoCodigoByCodigo (read as long; NULL = none): the live plan with that code.
CREATE PROCEDURE `propPlanoCodigoByCodigo`(p_Codigo LONGTEXT)
BEGIN
  DECLARE r BIGINT;
  SELECT MIN(`ID`) INTO r FROM `tblPlano` WHERE `deleted` <> 1 AND `Codigo` = p_Codigo;
  SELECT r;
END$$
-- PropertiesProvider.PlanoLocal_Saldo (read as decimal; NULL = none): the plan's local balance adjustments
-- (destSaldoLocal), summed.
CREATE PROCEDURE `propPlanoLocal_Saldo`(p_ID BIGINT)
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT SUM(`valor`) INTO r FROM `destSaldoLocal` WHERE `deleted` <> 1 AND `refplano` = p_ID;
  SELECT r;
END$$
-- PropertiesProvider.DataPrimeiroMovimento (read as DateTime; NULL = none): the date of the first live ledger movement.
CREATE PROCEDURE `propDataPrimeiroMovimento`()
BEGIN
  DECLARE r DATETIME(3);
  SELECT MIN(`Data`) INTO r FROM `tblPlanoCC` WHERE `deleted` <> 1;
  SELECT r;
END$$
-- PropertiesProvider.GetDataMin (read as DateTime; NULL = none): the date of the first live document.
CREATE PROCEDURE `propGetDataMin`()
BEGIN
  DECLARE r DATETIME(3);
  SELECT MIN(`Data`) INTO r FROM `tblDocumento` WHERE `deleted` <> 1;
  SELECT r;
END$$
-- PropertiesProvider.Plano_InsertWithID: writes a ledger movement (tblPlanoCC) under the ID the caller gives
-- (moving a movement from another database); answers that ID.
CREATE PROCEDURE `propPlano_InsertWithID`(p_PlanoID BIGINT, p_Data DATETIME(3), p_Descricao LONGTEXT, p_Igonar TINYINT(1), p_IsSaldoInicial TINYINT(1), p_Mes INT, p_PC BIGINT, p_refDocumento BIGINT, p_refFechoCaixa BIGINT, p_refPlano BIGINT, p_UPD DATETIME(3), p_USR BIGINT, p_Valor DECIMAL(19,6))
BEGIN
  INSERT INTO `tblPlanoCC` (`ID`, `Data`, `deleted`, `Descricao`, `Igonar`, `IsSaldoInicial`, `Mes`, `PC`, `refDocumento`, `refFechoCaixa`, `refPlano`, `UPD`, `USR`, `Valor`)
   VALUES (p_PlanoID, p_Data, 0, p_Descricao, p_Igonar, p_IsSaldoInicial, p_Mes, p_PC, NULLIF(p_refDocumento, 0), NULLIF(p_refFechoCaixa, 0), NULLIF(p_refPlano, 0), p_UPD, p_USR, p_Valor);
  SELECT p_PlanoID;
END$$
-- PropertiesProvider.AcertaSaldosSIGE2: brings each plan's balance to the one carried over from SIGE 2 (a live
-- destSaldo row): a movement for the difference, marked as an opening balance; answers the movements written.
CREATE PROCEDURE `propAcertaSaldosSIGE2`()
BEGIN
  DECLARE r INT;
  INSERT INTO `tblPlanoCC` (`Data`, `deleted`, `Descricao`, `Igonar`, `IsSaldoInicial`, `Mes`, `PC`, `refPlano`, `UPD`, `USR`, `Valor`)
  SELECT NOW(3), 0, 'Acerto de saldo SIGE 2', 0, 1, MONTH(NOW()), 0, s.`refPlano`, NOW(3), 0, s.`saldo` - IFNULL(b.`saldo`, 0)
    FROM `destSaldo` s
    LEFT JOIN (SELECT `refPlano`, SUM(`Valor`) AS `saldo` FROM `tblPlanoCC` WHERE `deleted` <> 1 GROUP BY `refPlano`) b ON b.`refPlano` = s.`refPlano`
   WHERE s.`deleted` <> 1 AND s.`refPlano` IS NOT NULL AND s.`saldo` <> IFNULL(b.`saldo`, 0);
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- PropertiesProvider.InserirProveitos: posts the year's sales to the revenue account (Params.ContaProveitos): for
-- each month of the year not posted yet (no live movement of the account dated in it), a movement of the month's
-- live movements on sales plans (PlanoTipos.Vendas, 2), dated the month's last day; answers the movements written.
CREATE PROCEDURE `propInserirProveitos`(p_Ano INT, p_ContaID BIGINT)
BEGIN
  DECLARE r INT;
  INSERT INTO `tblPlanoCC` (`Data`, `deleted`, `Descricao`, `Igonar`, `IsSaldoInicial`, `Mes`, `PC`, `refPlano`, `UPD`, `USR`, `Valor`)
  SELECT LAST_DAY(MIN(cc.`Data`)), 0, CONCAT('Proveitos ', p_Ano, '-', LPAD(MONTH(MIN(cc.`Data`)), 2, '0')), 0, 0, MONTH(MIN(cc.`Data`)), 0, p_ContaID, NOW(3), 0, SUM(cc.`Valor`)
    FROM `tblPlanoCC` cc JOIN `tblPlano` p ON p.`ID` = cc.`refPlano` AND p.`Tipo` = 2
   WHERE cc.`deleted` <> 1 AND YEAR(cc.`Data`) = p_Ano
     AND NOT EXISTS (SELECT 1 FROM `tblPlanoCC` x WHERE x.`refPlano` = p_ContaID AND x.`deleted` <> 1
        AND YEAR(x.`Data`) = p_Ano AND MONTH(x.`Data`) = MONTH(cc.`Data`))
   GROUP BY MONTH(cc.`Data`);
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- PropertiesProvider.SIGAMovimentosSincronizadosMesValor (read as decimal; NULL = none): the value of the SIGA
-- movements synchronised in the month of dia.
CREATE PROCEDURE `propSIGAMovimentosSincronizadosMesValor`(p_dia DATETIME(3))
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT SUM(`Valor`) INTO r FROM `tblSIGADocumento`
   WHERE `deleted` <> 1 AND IFNULL(`Sincronizado`, 0) = 1
     AND YEAR(`DataSincronizacao`) = YEAR(p_dia) AND MONTH(`DataSincronizacao`) = MONTH(p_dia);
  SELECT r;
END$$
-- PropertiesProvider.GestDescontoIrmaos (read as double; NULL = none): the sibling discount of the user: the live
-- tblDescontoIrmaos row for the most siblings (NumeroIrmaos) not above the user's live siblings (tblUtilizadorFiliacaoIrmao).
CREATE PROCEDURE `propGestDescontoIrmaos`(p_utilizadorID BIGINT)
BEGIN
  DECLARE r DOUBLE;
  DECLARE n INT;
  SELECT COUNT(DISTINCT f.`refUtilizadorIrmao`) INTO n FROM `tblUtilizadorFiliacaoIrmao` f
    JOIN `tblUtilizador` u ON u.`ID` = f.`refUtilizadorIrmao` AND u.`deleted` <> 1
   WHERE f.`refUtilizador` = p_utilizadorID AND f.`deleted` <> 1;
  SELECT `Valor` INTO r FROM `tblDescontoIrmaos` WHERE `deleted` <> 1 AND `NumeroIrmaos` <= n AND n > 0
   ORDER BY `NumeroIrmaos` DESC, `ID` LIMIT 1;
  SELECT r;
END$$
-- PropertiesProvider.GetPontosOferta (read as int; NULL = none): the points buying the product credits (tblPontosProduto).
CREATE PROCEDURE `propGetPontosOferta`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT SUM(`Credito`) INTO r FROM `tblPontosProduto` WHERE `deleted` <> 1 AND `refProduto` = p_ID;
  SELECT r;
END$$
-- PropertiesProvider.GetContaAnalitica (read as long; NULL = none): the analytic account of a sale, the first live
-- one linked to the product, else to the user (directly, or through a live group of theirs), else to the workstation.
CREATE PROCEDURE `propGetContaAnalitica`(p_UtilizadorID BIGINT, p_ProdutoID BIGINT, p_PostoID BIGINT)
BEGIN
  DECLARE r BIGINT;
  SELECT MIN(a.`ID`) INTO r FROM `tblContaAnalitica` a JOIN `tblContaAnaliticaProdutos` x ON x.`refContaAnalitica` = a.`ID` AND x.`deleted` <> 1
   WHERE a.`deleted` <> 1 AND x.`refProduto` = p_ProdutoID;
  IF r IS NULL THEN
    SELECT MIN(a.`ID`) INTO r FROM `tblContaAnalitica` a JOIN `tblContaAnaliticaUtilizadores` x ON x.`refContaAnalitica` = a.`ID` AND x.`deleted` <> 1
     WHERE a.`deleted` <> 1 AND (x.`refUTilizador` = p_UtilizadorID OR x.`refUtilizadorGrupo` IN
        (SELECT g.`refUtilizadorGrupo` FROM `tblUtilizadorGrupos` g WHERE g.`refUtilizador` = p_UtilizadorID AND g.`deleted` <> 1));
  END IF;
  IF r IS NULL THEN
    SELECT MIN(a.`ID`) INTO r FROM `tblContaAnalitica` a JOIN `tblContaAnaliticaPosto` x ON x.`refContaAnalitica` = a.`ID` AND x.`deleted` <> 1
     WHERE a.`deleted` <> 1 AND x.`refPosto` = p_PostoID;
  END IF;
  SELECT r;
END$$
-- What the account's supplements leave to spend at a moment (UtilizadorConta.SaldoSuplementos, in SQL): for each
-- live supplement of the user in the school year valid on that day and whose periodicity covers the moment
-- (Manha_Tarde, 6: its weekday's morning before 13:00 or afternoon flag), its value less what the account spent in
-- its period: Total 0 its dates, Diária 1 the day, Semanal 2 the Monday-first week, Mensal 3 the month, Anual 4 the
-- year, Ano_Lectivo 5 the school year, Manha_Tarde 6 the half day. p_tipo < 0: every periodicity.
CREATE FUNCTION `fnP2SaldoSuplementos`(p_contaid BIGINT, p_data DATETIME(3), p_userid BIGINT, p_ano BIGINT, p_tipo INT) RETURNS DECIMAL(19,6)
READS SQL DATA
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT SUM(s.`Valor` - IFNULL((SELECT SUM(cc.`Valor`) FROM `tblPlanoCC` cc JOIN `tblUtilizadorConta` c ON c.`refPlano` = cc.`refPlano`
      WHERE c.`ID` = p_contaid AND cc.`deleted` <> 1 AND CASE s.`Periodicidade`
        WHEN 0 THEN DATE(cc.`Data`) BETWEEN DATE(s.`DataI`) AND DATE(s.`DataF`)
        WHEN 1 THEN DATE(cc.`Data`) = DATE(p_data)
        WHEN 2 THEN YEARWEEK(cc.`Data`, 3) = YEARWEEK(p_data, 3)
        WHEN 3 THEN YEAR(cc.`Data`) = YEAR(p_data) AND MONTH(cc.`Data`) = MONTH(p_data)
        WHEN 4 THEN YEAR(cc.`Data`) = YEAR(p_data)
        WHEN 5 THEN DATE(cc.`Data`) BETWEEN DATE(a.`Inicio`) AND DATE(a.`Fim`)
        WHEN 6 THEN DATE(cc.`Data`) = DATE(p_data) AND (HOUR(cc.`Data`) < 13) = (HOUR(p_data) < 13)
        ELSE 0 END), 0)) INTO r
    FROM `tblUtilizadorSuplemento` s LEFT JOIN `tblAnoLectivo` a ON a.`ID` = p_ano
   WHERE s.`refUtilizador` = p_userid AND s.`deleted` <> 1 AND IFNULL(s.`refAnoLectivo`, 0) = p_ano
     AND DATE(s.`DataI`) <= DATE(p_data) AND DATE(s.`DataF`) >= DATE(p_data) AND (p_tipo < 0 OR s.`Periodicidade` = p_tipo)
     AND (s.`Periodicidade` <> 6 OR IFNULL(ELT(WEEKDAY(p_data) + 1,
          IF(HOUR(p_data) < 13, s.`SegundaManha`, s.`SegundaTarde`), IF(HOUR(p_data) < 13, s.`TercaManha`, s.`TercaTarde`),
          IF(HOUR(p_data) < 13, s.`QuartaManha`, s.`QuartaTarde`), IF(HOUR(p_data) < 13, s.`QuintaManha`, s.`QuintaTarde`),
          IF(HOUR(p_data) < 13, s.`SextaManha`, s.`SextaTarde`), 0, 0), 0) = 1);
  RETURN r;
END$$
-- PropertiesProvider.GetSaldoSuplemento2 (read as decimal; NULL = no supplement): what the account's supplements of
-- the user leave to spend at data.
CREATE PROCEDURE `propGetSaldoSuplemento2`(p_contaid BIGINT, p_data DATETIME(3), p_userid BIGINT, p_anolectivo BIGINT)
BEGIN
  DECLARE r DECIMAL(19,6);
  SET r = `fnP2SaldoSuplementos`(p_contaid, p_data, p_userid, p_anolectivo, -1);
  SELECT r;
END$$
-- PropertiesProvider.GetSaldoSuplemento (read as decimal; NULL = no supplement): what the account owner's
-- supplements of that periodicity (tipo) leave to spend now; nothing while the suspension given (a live
-- tblUtilizadorSuspensao row of theirs, 0: none) covers today.
CREATE PROCEDURE `propGetSaldoSuplemento`(p_contaid BIGINT, p_tipo INT, p_suspensaoid BIGINT, p_anolectivo BIGINT)
BEGIN
  DECLARE r DECIMAL(19,6);
  DECLARE u BIGINT;
  SELECT `refUtilizador` INTO u FROM `tblUtilizadorConta` WHERE `ID` = p_contaid;
  IF NOT EXISTS (SELECT 1 FROM `tblUtilizadorSuspensao` WHERE `ID` = p_suspensaoid AND `deleted` <> 1 AND `refUtilizador` = u
       AND CURDATE() BETWEEN DATE(`DataInicio`) AND DATE(`DataFim`)) THEN
    SET r = `fnP2SaldoSuplementos`(p_contaid, NOW(3), u, p_anolectivo, p_tipo);
  END IF;
  SELECT r;
END$$
DELIMITER ;
