-- Canteens, meals and queue tickets: list and scalar procedures whose data-class method no business code was
-- found to call, from their names, arguments and tables. A meal (tblRefeicao) is a user's booking of a day, period,
-- canteen and product with its booked, eaten and cancelled counts; its history (tblRefeicaoHistorico, Tipo
-- RefeicaoMarcacaoTipos: Marcacao 0, Consumo 1 ...) names the document line that booked it. A queue ticket
-- (tblRegistoAtendimento) has a number per day, period and canteen; Status 0 while it waits to be called.
DELIMITER $$
-- AcessoRefeitorioList.SelectConsumos (regAcessoRefeitorioList): the user's live valid canteen passages of the
-- period, on the day of dia, in the canteen, of the product (0: any), in order.
CREATE PROCEDURE `regAcessoRefeitorio_clist_SelectConsumos`(p_periodo BIGINT, p_dia DATETIME(3), p_refeitorio BIGINT, p_produto BIGINT, p_utilizador BIGINT)
BEGIN
  SELECT * FROM `r_regAcessoRefeitorio`
   WHERE `deleted` <> 1 AND IFNULL(`Valido`, 0) = 1 AND `refutilizador` = p_utilizador AND `refPeriodo` = p_periodo
     AND `refRefeitorio` = p_refeitorio AND (p_produto = 0 OR `refProduto` = p_produto) AND DATE(`data`) = DATE(p_dia)
   ORDER BY `data`, `ID`;
END$$
-- tblTotaisRefeicoesList.DiaPorAlunos: per pupil (UtilizadorTipos.aluno, 1), product, period and canteen, the meals
-- booked, eaten and cancelled on the day of data. Columns in tblTotaisRefeicoes.InitFromReader order.
CREATE PROCEDURE `tblTotaisRefeicoes_clist_DiaPorAlunos`(p_data DATETIME(3))
BEGIN
  SELECT r.`refProduto`, r.`refUtilizador`, r.`refPeriodo`, r.`refRefeitorio`,
         CAST(SUM(IFNULL(r.`RefeicoesMarcadas`, 0)) AS INT) AS `Marcadas`, CAST(SUM(IFNULL(r.`RefeicoesConsumidas`, 0)) AS INT) AS `Consumidas`,
         CAST(SUM(IFNULL(r.`RefeicoesAnuladas`, 0)) AS INT) AS `Anuladas`
    FROM `tblRefeicao` r JOIN `tblUtilizador` u ON u.`ID` = r.`refUtilizador` AND u.`Tipo` = 1
   WHERE r.`deleted` <> 1 AND DATE(r.`DataRefeicao`) = DATE(p_data)
   GROUP BY r.`refUtilizador`, r.`refProduto`, r.`refPeriodo`, r.`refRefeitorio`
   ORDER BY MIN(u.`Nome`), r.`refUtilizador`, r.`refPeriodo`, r.`refProduto`;
END$$
-- UtilizadorRefeitorioList.SelectRowRefeitorio / SelectRowRefeitorioUtilizador / SelectRowUtilizador: the live links
-- of staff to canteens, of the canteen, of the canteen and user, of the user.
CREATE PROCEDURE `tblUtilizadorRefeitorio_clist_SelectRowRefeitorio`(p_Refeitorio BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorRefeitorio` WHERE `deleted` <> 1 AND `refRefeitorio` = p_Refeitorio ORDER BY `ID`;
END$$
CREATE PROCEDURE `tblUtilizadorRefeitorio_clist_SelectRowRefeitorioUtilizador`(p_Refeitorio BIGINT, p_Utilizador BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorRefeitorio` WHERE `deleted` <> 1 AND `refRefeitorio` = p_Refeitorio AND `refUtilizador` = p_Utilizador ORDER BY `ID`;
END$$
CREATE PROCEDURE `tblUtilizadorRefeitorio_clist_SelectRowUtilizador`(p_Utilizador BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorRefeitorio` WHERE `deleted` <> 1 AND `refUtilizador` = p_Utilizador ORDER BY `ID`;
END$$
-- tblREAPTransactionList.SelectRowByrefREAPRVMTransactionID: the recycling machine's live transaction with that number.
CREATE PROCEDURE `tblREAPTransaction_clist_SelectRowByrefREAPRVMTransactionID`(p_refREAPRVM BIGINT, p_TransactionID BIGINT)
BEGIN
  SELECT * FROM `r_tblREAPTransaction` WHERE `deleted` <> 1 AND `refREAPRVM` = p_refREAPRVM AND `TransactionID` = p_TransactionID ORDER BY `ID`;
END$$
-- tblRegistoAtendimentoList.SelectRowByInfoSenha: the user's live ticket of the day of data, period and canteen
-- taken at most tolerancia minutes before data (a second swipe shows it again), the latest.
CREATE PROCEDURE `tblRegistoAtendimento_clist_SelectRowByInfoSenha`(p_userid BIGINT, p_data DATETIME(3), p_periodoid BIGINT, p_refeitorioid BIGINT, p_tolerancia INT)
BEGIN
  SELECT * FROM `r_tblRegistoAtendimento`
   WHERE `deleted` <> 1 AND `refutilizador` = p_userid AND `refPeriodo` = p_periodoid AND `refrefeitorio` = p_refeitorioid
     AND DATE(`DataRegisto`) = DATE(p_data) AND `DataRegisto` <= p_data AND `DataRegisto` >= p_data - INTERVAL p_tolerancia MINUTE
   ORDER BY `DataRegisto` DESC, `ID` DESC LIMIT 1;
END$$
-- tblRegistoAtendimentoList.SelectRowByNextNumero: the next ticket to call, the lowest-numbered live one still
-- waiting on the day of data for the period and canteen.
CREATE PROCEDURE `tblRegistoAtendimento_clist_SelectRowByNextNumero`(p_data DATETIME(3), p_periodoid BIGINT, p_refeitorioid BIGINT)
BEGIN
  SELECT * FROM `r_tblRegistoAtendimento`
   WHERE `deleted` <> 1 AND `refPeriodo` = p_periodoid AND `refrefeitorio` = p_refeitorioid AND DATE(`DataRegisto`) = DATE(p_data)
     AND IFNULL(`Status`, 0) = 0
   ORDER BY `Numero`, `ID` LIMIT 1;
END$$
-- tblRegistoAtendimentoList.SelectRowByPrevNumero: the ticket called last on the day of data for the period and
-- canteen (to call it again).
CREATE PROCEDURE `tblRegistoAtendimento_clist_SelectRowByPrevNumero`(p_data DATETIME(3), p_periodoid BIGINT, p_refeitorioid BIGINT)
BEGIN
  SELECT * FROM `r_tblRegistoAtendimento`
   WHERE `deleted` <> 1 AND `refPeriodo` = p_periodoid AND `refrefeitorio` = p_refeitorioid AND DATE(`DataRegisto`) = DATE(p_data)
     AND IFNULL(`Status`, 0) <> 0
   ORDER BY `DataChamada` DESC, `Numero` DESC, `ID` DESC LIMIT 1;
END$$
-- PropertiesProvider.GetNextNumeroAtendimento (read as int): the number the next ticket of the day of data, period
-- and canteen takes, the highest live one + 1.
CREATE PROCEDURE `propGetNextNumeroAtendimento`(p_data DATETIME(3), p_periodoid BIGINT, p_refeitorioid BIGINT)
BEGIN
  DECLARE r INT;
  SELECT IFNULL(MAX(`Numero`), 0) + 1 INTO r FROM `tblRegistoAtendimento`
   WHERE `deleted` <> 1 AND `refPeriodo` = p_periodoid AND `refrefeitorio` = p_refeitorioid AND DATE(`DataRegisto`) = DATE(p_data);
  SELECT r;
END$$
-- PropertiesProvider.GetMarcacoesPorPeriodoData (read as int): the meals booked for the period on the day of data.
CREATE PROCEDURE `propGetMarcacoesPorPeriodoData`(p_periodo BIGINT, p_data DATETIME(3))
BEGIN
  DECLARE r INT;
  SELECT CAST(IFNULL(SUM(`RefeicoesMarcadas`), 0) AS INT) INTO r FROM `tblRefeicao`
   WHERE `deleted` <> 1 AND `refPeriodo` = p_periodo AND DATE(`DataRefeicao`) = DATE(p_data);
  SELECT r;
END$$
-- PropertiesProvider.GetSaldoSenhaRefeicao (read as int; NULL = no such meal): what is left of the booked meal,
-- booked less eaten less cancelled.
CREATE PROCEDURE `propGetSaldoSenhaRefeicao`(p_refeicaoMarcacaoID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT IFNULL(`RefeicoesMarcadas`, 0) - IFNULL(`RefeicoesConsumidas`, 0) - IFNULL(`RefeicoesAnuladas`, 0) INTO r
    FROM `tblRefeicao` WHERE `ID` = p_refeicaoMarcacaoID AND `deleted` <> 1;
  SELECT r;
END$$
-- PropertiesProvider.RefeicaoMarcao_DeleteByDocumento: undoes the bookings the document's lines made: each meal
-- loses the quantity its live booking history rows (Marcacao, 0) of those lines added, and those rows are marked
-- deleted; answers the history rows removed.
CREATE PROCEDURE `propRefeicaoMarcao_DeleteByDocumento`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  UPDATE `tblRefeicao` m JOIN (SELECT h.`refRefeicao`, SUM(IFNULL(h.`Quantidade`, 0)) AS `q` FROM `tblRefeicaoHistorico` h
      JOIN `tblDocumentoLinha` l ON l.`ID` = h.`refDocumentoLinha` AND l.`refDocumento` = p_ID
     WHERE h.`deleted` <> 1 AND h.`Tipo` = 0 GROUP BY h.`refRefeicao`) b ON b.`refRefeicao` = m.`ID`
     SET m.`RefeicoesMarcadas` = GREATEST(0, IFNULL(m.`RefeicoesMarcadas`, 0) - b.`q`), m.`UPD` = NOW(3);
  UPDATE `tblRefeicaoHistorico` h JOIN `tblDocumentoLinha` l ON l.`ID` = h.`refDocumentoLinha` AND l.`refDocumento` = p_ID
     SET h.`deleted` = 1, h.`UPD` = NOW(3)
   WHERE h.`deleted` <> 1 AND h.`Tipo` = 0;
  SET r = ROW_COUNT();
  SELECT r;
END$$
DELIMITER ;
