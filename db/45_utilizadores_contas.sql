-- Accounts, plans and their movements: list and scalar procedures, from their names, arguments and callers.
-- A plan's movement (tblPlanoCC) is negative when money comes into a user's account, positive when it is spent;
-- a movement belongs to a user's account through its document (tblDocumento.refUtilizadorConta).
DELIMITER $$
-- Plano.GetSaldoCaixaAberto: the till's balance not yet in a cash close (its live movements with no close).
CREATE PROCEDURE `propPlano_SaldoCaixaAberto`(p_ID BIGINT)
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT SUM(`Valor`) INTO r FROM `tblPlanoCC` WHERE `refPlano` = p_ID AND `deleted` <> 1 AND IFNULL(`refFechoCaixa`, 0) = 0;
  SELECT r;
END$$
-- Plano.GetSaldoCaixaFechado: the till's balance already in cash closes.
CREATE PROCEDURE `propPlano_SaldoCaixaFechado`(p_ID BIGINT)
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT SUM(`Valor`) INTO r FROM `tblPlanoCC` WHERE `refPlano` = p_ID AND `deleted` <> 1 AND IFNULL(`refFechoCaixa`, 0) > 0;
  SELECT r;
END$$
-- Plano.GetConsumoDia (UtilizadorConta.GetConsumoDoDia, the daily limit): what the plan spent on the day, the sum
-- of its live positive movements then.
CREATE PROCEDURE `propPlano_ConsumoDia`(p_PlanoID BIGINT, p_Data DATETIME(3))
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT SUM(`Valor`) INTO r FROM `tblPlanoCC` WHERE `refPlano` = p_PlanoID AND `deleted` <> 1 AND `Valor` > 0 AND DATE(`Data`) = DATE(p_Data);
  SELECT r;
END$$
-- Plano.GetDebitosMes / GetCreditosMes / GetDebitosAcumulados / GetCreditosAcumulados: the plan's debits (live
-- positive movements) and credits (live negative movements, as a positive amount) in the month, or before it.
CREATE PROCEDURE `propPlano_DebitosByAnoMes`(p_PlanoID BIGINT, p_Ano INT, p_Mes INT)
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT SUM(`Valor`) INTO r FROM `tblPlanoCC`
   WHERE `refPlano` = p_PlanoID AND `deleted` <> 1 AND `Valor` > 0 AND YEAR(`Data`) = p_Ano AND MONTH(`Data`) = p_Mes;
  SELECT r;
END$$
CREATE PROCEDURE `propPlano_CreditosByAnoMes`(p_PlanoID BIGINT, p_Ano INT, p_Mes INT)
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT -SUM(`Valor`) INTO r FROM `tblPlanoCC`
   WHERE `refPlano` = p_PlanoID AND `deleted` <> 1 AND `Valor` < 0 AND YEAR(`Data`) = p_Ano AND MONTH(`Data`) = p_Mes;
  SELECT r;
END$$
CREATE PROCEDURE `propPlano_DebitosAnterioresByAnoMes`(p_PlanoID BIGINT, p_Ano INT, p_Mes INT)
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT SUM(`Valor`) INTO r FROM `tblPlanoCC`
   WHERE `refPlano` = p_PlanoID AND `deleted` <> 1 AND `Valor` > 0 AND `Data` < MAKEDATE(p_Ano, 1) + INTERVAL (p_Mes - 1) MONTH;
  SELECT r;
END$$
CREATE PROCEDURE `propPlano_CreditosAnterioresByAnoMes`(p_PlanoID BIGINT, p_Ano INT, p_Mes INT)
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT -SUM(`Valor`) INTO r FROM `tblPlanoCC`
   WHERE `refPlano` = p_PlanoID AND `deleted` <> 1 AND `Valor` < 0 AND `Data` < MAKEDATE(p_Ano, 1) + INTERVAL (p_Mes - 1) MONTH;
  SELECT r;
END$$
-- Plano.GetSaldoAnteriorConta (PlanoCCList.SelectByContaPlanoPeriodo): the balance before the date of the plan's
-- live movements whose document is the account's.
CREATE PROCEDURE `propPlano_SaldoAnteriorConta`(p_ContaID BIGINT, p_PlanoID BIGINT, p_Data DATETIME(3))
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT SUM(cc.`Valor`) INTO r FROM `tblPlanoCC` cc JOIN `tblDocumento` d ON d.`ID` = cc.`refDocumento`
   WHERE cc.`refPlano` = p_PlanoID AND cc.`deleted` <> 1 AND d.`refUtilizadorConta` = p_ContaID AND cc.`Data` < p_Data;
  SELECT r;
END$$
-- PlanoCCList.SelectByContaPlanoPeriodo: those movements from DataI to DataF, the oldest first.
CREATE PROCEDURE `tblPlanoCC_clist_SelectRowByContaPlanoPeriodo`(p_ContaID BIGINT, p_PlanoID BIGINT, p_DataI DATETIME(3), p_DataF DATETIME(3))
BEGIN
  SELECT cc.* FROM `r_tblPlanoCC` cc JOIN `tblDocumento` d ON d.`ID` = cc.`refDocumento`
   WHERE cc.`refPlano` = p_PlanoID AND cc.`deleted` <> 1 AND d.`refUtilizadorConta` = p_ContaID
     AND cc.`Data` >= p_DataI AND cc.`Data` <= p_DataF
   ORDER BY cc.`Data`, cc.`ID`;
END$$
-- PlanoCCList.SelectByPlanoPeriodo: the plan's live movements from DataI to DataF, the oldest first.
CREATE PROCEDURE `tblPlanoCC_clist_SelectRowByPlanoPeriodo`(p_ID BIGINT, p_DataI DATETIME(3), p_DataF DATETIME(3))
BEGIN
  SELECT * FROM `r_tblPlanoCC` WHERE `refPlano` = p_ID AND `deleted` <> 1 AND `Data` >= p_DataI AND `Data` <= p_DataF
   ORDER BY `Data`, `ID`;
END$$
-- The plan's live movements of the last dias days, the oldest first.
CREATE PROCEDURE `tblPlanoCC_clist_SelectRowByPlanoDias`(p_ID BIGINT, p_dias INT)
BEGIN
  SELECT * FROM `r_tblPlanoCC` WHERE `refPlano` = p_ID AND `deleted` <> 1 AND `Data` >= CURDATE() - INTERVAL p_dias DAY
   ORDER BY `Data`, `ID`;
END$$
-- PlanoCCList.SelectByPlanoContaTipo: the live movements on the plan whose document's account is of the type.
CREATE PROCEDURE `tblPlanoCC_clist_SelectRowByPlanoContaTipo`(p_ID BIGINT, p_Tipo INT)
BEGIN
  SELECT cc.* FROM `r_tblPlanoCC` cc JOIN `tblDocumento` d ON d.`ID` = cc.`refDocumento`
    JOIN `tblUtilizadorConta` c ON c.`ID` = d.`refUtilizadorConta`
   WHERE cc.`refPlano` = p_ID AND cc.`deleted` <> 1 AND c.`Tipo` = p_Tipo
   ORDER BY cc.`Data`, cc.`ID`;
END$$
-- PlanoCCList.SelectByUtilizadorTipoConta: the live movements on the plans of the user's accounts of the type.
CREATE PROCEDURE `tblPlanoCC_clist_SelectByUtilizadorTipoConta`(p_UtilizadorID BIGINT, p_TipoConta INT)
BEGIN
  SELECT cc.* FROM `r_tblPlanoCC` cc
   WHERE cc.`deleted` <> 1 AND cc.`refPlano` IN (SELECT c.`refPlano` FROM `tblUtilizadorConta` c
      WHERE c.`refUtilizador` = p_UtilizadorID AND c.`Tipo` = p_TipoConta AND c.`deleted` <> 1)
   ORDER BY cc.`Data`, cc.`ID`;
END$$
-- PlanoCCList.SelectByNavisionExportNullData (the Navision export): the live movements up to the date not yet
-- exported (no refNavisionExport).
CREATE PROCEDURE `tblPlanoCC_clist_SelectRowByNavisionExportNullData`(p_Data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblPlanoCC` WHERE `deleted` <> 1 AND IFNULL(`refNavisionExport`, 0) = 0 AND `Data` <= p_Data
   ORDER BY `Data`, `ID`;
END$$
-- PlanoCCList.SelectSaldosInicias: the live opening-balance movements.
CREATE PROCEDURE `tblPlanoCC_clist_SelectRowAllIniciais`()
BEGIN
  SELECT * FROM `r_tblPlanoCC` WHERE `deleted` <> 1 AND `IsSaldoInicial` = 1 ORDER BY `refPlano`, `Data`, `ID`;
END$$
-- Every live movement, the oldest first.
CREATE PROCEDURE `tblPlanoCC_clist_SelectRowAllCrescente`()
BEGIN
  SELECT * FROM `r_tblPlanoCC` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
-- PlanoSaldoInicialList.SelectAll: each live plan with its opening balance (the sum of its live opening-balance
-- movements), in tblPlanoSaldoInicial.InitFromReader order.
CREATE PROCEDURE `tblPlanoSaldoInicial_clist_SelectAll`()
BEGIN
  SELECT p.`Codigo`, p.`ID` AS `PlanoID`, p.`Nome`,
         CAST(IFNULL((SELECT SUM(cc.`Valor`) FROM `tblPlanoCC` cc WHERE cc.`refPlano` = p.`ID` AND cc.`deleted` <> 1
                      AND cc.`IsSaldoInicial` = 1), 0) AS DECIMAL(19,6)) AS `SaldoInicial`
    FROM `tblPlano` p WHERE p.`deleted` <> 1 ORDER BY p.`Codigo`, p.`ID`;
END$$
-- Plano.SubstituirPor (AlteraMovimentos): moves the origin plan's live movements from the date on to the destination
-- plan; gives how many moved.
CREATE PROCEDURE `propPlano_AlteraMovimentos`(p_PlanoOrigem BIGINT, p_PlanoDestino BIGINT, p_Data DATETIME(3))
BEGIN
  DECLARE r INT;
  UPDATE `tblPlanoCC` SET `refPlano` = p_PlanoDestino, `UPD` = NOW(3)
   WHERE `refPlano` = p_PlanoOrigem AND `deleted` <> 1 AND `Data` >= p_Data;
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- Plano.GetOrCreate (a document's plan code built from tags): the live plan with the code; NULL when none.
CREATE PROCEDURE `propPlanoByCodigo`(p_Codigo LONGTEXT)
BEGIN
  DECLARE r BIGINT;
  SELECT MIN(`ID`) INTO r FROM `tblPlano` WHERE `Codigo` = p_Codigo AND `deleted` <> 1;
  SELECT r;
END$$
-- PlanoList.GetByPrefix: the live plans whose code starts with the prefix, by code.
CREATE PROCEDURE `tblPlano_clist_SelectRowByPrefix`(p_Codigo LONGTEXT)
BEGIN
  SELECT * FROM `r_tblPlano` WHERE `deleted` <> 1 AND LEFT(`Codigo`, CHAR_LENGTH(p_Codigo)) = p_Codigo ORDER BY `Codigo`, `ID`;
END$$
-- PlanoList.SelectByUtilizador: the live plans of the user's live accounts.
CREATE PROCEDURE `tblPlano_clist_SelectRowByUtilizador`(p_Utilizador BIGINT)
BEGIN
  SELECT p.* FROM `r_tblPlano` p
   WHERE p.`deleted` <> 1 AND p.`ID` IN (SELECT c.`refPlano` FROM `tblUtilizadorConta` c WHERE c.`refUtilizador` = p_Utilizador AND c.`deleted` <> 1)
   ORDER BY p.`Codigo`, p.`ID`;
END$$
-- PlanoList.GetAllDinamicas: the live dynamic plans (their code built from tags).
CREATE PROCEDURE `tblPlano_clist_SelectAllDinamicas`()
BEGIN
  SELECT * FROM `r_tblPlano` WHERE `deleted` <> 1 AND `Dinamica` = 1 ORDER BY `Codigo`, `ID`;
END$$
-- PlanoList.GetNaoSubstituidos: the live plans not replaced by another.
CREATE PROCEDURE `tblPlano_clist_SelectNaoSubstituidos`()
BEGIN
  SELECT * FROM `r_tblPlano` WHERE `deleted` <> 1 AND IFNULL(`Substituida`, 0) = 0 ORDER BY `Codigo`, `ID`;
END$$
-- The user's live accounts, those whose plan was replaced too.
-- tblUtilizadorConta_clist_SelectRowByUtilizadorDontExcludeSubstituidas, shortened as Sige3Database calls it:
CREATE PROCEDURE `tblUtilizadorConta_clist_SelectRowByUtilizadorDontExclu_35f1d340`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorConta` WHERE `refUtilizador` = p_ID AND `deleted` <> 1 ORDER BY `Prioridade`, `ID`;
END$$
-- UtilizadorConta.SaldoSuplementos: what the account spent (the sum of its plan's live movements) in the school year
-- datai..dataf, the year of data, its month, its Monday-first week, or its morning / afternoon (before / from 13:00).
CREATE PROCEDURE `propGetDespesaSuplementosAnoLectivo`(p_contaid BIGINT, p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  CALL `propGetDespesaSuplementosTotal`(p_contaid, p_datai, p_dataf);
END$$
CREATE PROCEDURE `propGetDespesaSuplementosAnual`(p_contaid BIGINT, p_data DATETIME(3))
BEGIN
  CALL `propGetDespesaSuplementosTotal`(p_contaid, MAKEDATE(YEAR(p_data), 1), MAKEDATE(YEAR(p_data) + 1, 1) - INTERVAL 1 DAY);
END$$
CREATE PROCEDURE `propGetDespesaSuplementosMensal`(p_contaid BIGINT, p_data DATETIME(3))
BEGIN
  CALL `propGetDespesaSuplementosTotal`(p_contaid, DATE(p_data) - INTERVAL (DAY(p_data) - 1) DAY, LAST_DAY(p_data));
END$$
CREATE PROCEDURE `propGetDespesaSuplementosSemanal`(p_contaid BIGINT, p_data DATETIME(3))
BEGIN
  CALL `propGetDespesaSuplementosTotal`(p_contaid, DATE(p_data) - INTERVAL WEEKDAY(p_data) DAY, DATE(p_data) + INTERVAL (6 - WEEKDAY(p_data)) DAY);
END$$
CREATE PROCEDURE `propGetDespesaSuplementosManhaTarde`(p_contaid BIGINT, p_data DATETIME(3), p_manha TINYINT(1))
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT SUM(cc.`Valor`) INTO r FROM `tblPlanoCC` cc JOIN `tblUtilizadorConta` c ON c.`refPlano` = cc.`refPlano`
   WHERE c.`ID` = p_contaid AND cc.`deleted` <> 1 AND DATE(cc.`Data`) = DATE(p_data) AND (HOUR(cc.`Data`) < 13) = (p_manha = 1);
  SELECT r;
END$$
-- Utilizador.CanDelete (read as int): how many live movements the user's account plans have.
CREATE PROCEDURE `propUtilizadorMovimentosCount`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblPlanoCC` cc
   WHERE cc.`deleted` <> 1 AND cc.`refPlano` IN (SELECT c.`refPlano` FROM `tblUtilizadorConta` c WHERE c.`refUtilizador` = p_ID);
  SELECT r;
END$$
-- Utilizador.CanChangeNIF (read as int): how many live documents the user has.
CREATE PROCEDURE `propDocumento_CountByUtilizador`(p_UtilizaodID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblDocumento` WHERE `refUtilizador` = p_UtilizaodID AND `deleted` <> 1;
  SELECT r;
END$$
-- Posto.CanDelete (read as int): how many live documents the workstation issued.
CREATE PROCEDURE `propPostoDocumentosCount`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblDocumento` WHERE `refPosto` = p_ID AND `deleted` <> 1;
  SELECT r;
END$$
-- Posto.CanDelete (read as int; the argument is the plan its till setting names): how many live movements the plan has.
CREATE PROCEDURE `propPostoMovimentosCount`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblPlanoCC` WHERE `refPlano` = p_ID AND `deleted` <> 1;
  SELECT r;
END$$
-- ModoPagamentoList.GetAllFilterPosto / GetAllPOS: the live payment modes linked to the workstation
-- (corPostoModoPagamento); none means every mode, which the caller then loads.
CREATE PROCEDURE `tblModoPagamento_clist_SelectByPosto`(p_ID BIGINT)
BEGIN
  SELECT m.* FROM `r_tblModoPagamento` m
   WHERE m.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `corPostoModoPagamento` l WHERE l.`refModoPagamento` = m.`ID` AND l.`refPosto` = p_ID AND l.`deleted` <> 1)
   ORDER BY m.`ID`;
END$$
-- DocumentoList.SelectByTipo: the live documents of the kind (the series' document type), the newest first.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByTipo`(p_Tipo INT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `TipoDocumentoTipo` = p_Tipo AND `deleted` <> 1 ORDER BY `Data` DESC, `ID` DESC;
END$$
-- The live documents that posted a movement on the plan.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByPlano`(p_ID BIGINT)
BEGIN
  SELECT d.* FROM `r_tblDocumento` d
   WHERE d.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblPlanoCC` cc WHERE cc.`refDocumento` = d.`ID` AND cc.`refPlano` = p_ID AND cc.`deleted` <> 1)
   ORDER BY d.`Data`, d.`ID`;
END$$
-- The live documents up to the date with movements not yet exported to Navision.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByNavisionExportNullData`(p_Data DATETIME(3))
BEGIN
  SELECT d.* FROM `r_tblDocumento` d
   WHERE d.`deleted` <> 1 AND d.`Data` <= p_Data AND EXISTS (SELECT 1 FROM `tblPlanoCC` cc
      WHERE cc.`refDocumento` = d.`ID` AND cc.`deleted` <> 1 AND IFNULL(cc.`refNavisionExport`, 0) = 0)
   ORDER BY d.`Data`, d.`ID`;
END$$
-- UtilizadorAcesso (attendance: an exit or entry out of turn with no working-time limit, read as double; NULL = none):
-- the longest working time in hours of the schedules of the user or of the user's groups.
CREATE PROCEDURE `propGetMaxHoraTrabalho`(p_userid BIGINT)
BEGIN
  DECLARE r DOUBLE;
  SELECT MAX(h.`MaxTempoTrabalho`) INTO r FROM `tblHorarioUtilizadoresGrupo` h
   WHERE h.`deleted` <> 1 AND (h.`refUtilizador` = p_userid OR h.`refUtilizadorGrupo` IN (SELECT g.`refUtilizadorGrupo` FROM `tblUtilizadorGrupos` g
      WHERE g.`refUtilizador` = p_userid AND g.`deleted` <> 1));
  SELECT r;
END$$
-- UtilizadorAcesso (the same case, before refusing the movement): records again, at the date and from the
-- workstation, the user's last passage let through at the local; gives the new row's ID (NULL when there is none).
CREATE PROCEDURE `propSetRegistoValidoAnterior`(p_userid BIGINT, p_data DATETIME(3), p_localid BIGINT, p_postoid BIGINT)
BEGIN
  DECLARE r BIGINT;
  DECLARE ultimo BIGINT;
  SELECT a.`ID` INTO ultimo FROM `tblUtilizadorAcesso` a
   WHERE a.`deleted` <> 1 AND a.`refUtilizador` = p_userid AND a.`refLocal` = p_localid AND a.`InOut` IN (5, 6)
     AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
   ORDER BY a.`Data` DESC, a.`ID` DESC LIMIT 1;
  IF ultimo IS NOT NULL THEN
    INSERT INTO `tblUtilizadorAcesso` (`ContaLotacao`, `Data`, `deleted`, `Evento`, `Hora`, `InOut`, `Manual`, `Motivo`, `Obs`, `Operador`, `PC`,
           `refAcessoRegra`, `refCartao`, `refGrupoUtilizador`, `refLocal`, `refPontoAcesso`, `refUtilizador`, `TipoAcesso`, `USR`, `UPD`)
    SELECT `ContaLotacao`, p_data, 0, `Evento`, p_data, `InOut`, `Manual`, `Motivo`, `Obs`, `Operador`, p_postoid,
           `refAcessoRegra`, `refCartao`, `refGrupoUtilizador`, `refLocal`, `refPontoAcesso`, `refUtilizador`, `TipoAcesso`, `USR`, NOW(3)
      FROM `tblUtilizadorAcesso` WHERE `ID` = ultimo;
    SET r = LAST_INSERT_ID();
  END IF;
  SELECT r;
END$$
DELIMITER ;
