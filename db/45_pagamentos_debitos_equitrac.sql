-- Payments and banking: list procedures of the direct-debit runs (DebitosDirectos) and of the
-- Equitrac top-ups, and the scalar procedures of the payment jobs, from their names, arguments and
-- callers. A reference 0 is stored as NULL, so references compare through IFNULL.
DELIMITER $$
-- DDUtilizador.GetByTerceiroID, DDUtilizador.CanUpdate (UtilizadorRepetido): the live direct-debit
-- enrolments of that client (third party).
CREATE PROCEDURE `tblDebitosDirectosUtilizadores_clist_SelectRowByCliente`(p_refterceiro BIGINT)
BEGIN
  SELECT * FROM `r_tblDebitosDirectosUtilizadores`
   WHERE `deleted` <> 1 AND `refterceiro` = p_refterceiro ORDER BY `ID`;
END$$
-- DDProcessamento.Processar / ProcessarSEPA: the customers to debit in a run of that processing type.
-- The enrolment row keeps no period of its own: Terceiro.Insert/Update write it beside the client,
-- whose default payment mode says how it pays (ModoPagamentoTipos: direct debit monthly, quarterly).
-- The run passes that mode's type (5 monthly, 6 quarterly), or 0 for both: every live enrolment of a
-- live client whose direct debit is active.
-- (tblDebitosDirectosUtilizadores_clist_SelectRowByProcessamentoTipo, shortened)
CREATE PROCEDURE `tblDebitosDirectosUtilizadores_clist_SelectRowByProcess_9da5f946`(p_tipo INT)
BEGIN
  SELECT d.* FROM `r_tblDebitosDirectosUtilizadores` d
    JOIN `tblTerceiro` t ON t.`ID` = d.`refterceiro`
    LEFT JOIN `tblModoPagamento` m ON m.`ID` = t.`refModoPagamentoPorDefeito`
   WHERE d.`deleted` <> 1 AND t.`deleted` <> 1 AND IFNULL(t.`DebitoDirectoActivo`, 0) = 1
     AND (p_tipo = 0 OR m.`Tipo` = p_tipo)
   ORDER BY d.`ID`;
END$$
-- DDProcessamentoRetornoList.ProcessarSEPA (DebitosDirectosSEPAList.GetByFicheiroID): the live SEPA
-- collection files sent under that message id, which the bank's status report quotes.
CREATE PROCEDURE `tblDebitosDirectosSEPA_clist_SelectAllByFicheiroID`(p_ficheiroid LONGTEXT)
BEGIN
  SELECT * FROM `r_tblDebitosDirectosSEPA`
   WHERE `deleted` <> 1 AND `FicheiroID` = p_ficheiroid ORDER BY `ID`;
END$$
-- EquitracCarregamentoPendenteList.SelectPendentes: the live Equitrac top-ups that the sector's
-- database refused (EquitracBusinessTriggers.Carregamento) and that are not processed yet, oldest first.
CREATE PROCEDURE `tblEquitracCarregamentoPendente_clist_SelectPendentes`()
BEGIN
  SELECT * FROM `r_tblEquitracCarregamentoPendente`
   WHERE `deleted` <> 1 AND IFNULL(`Processado`, 0) = 0 ORDER BY `ID`;
END$$
-- PropertiesProvider.GetDate: the database's date and time.
CREATE PROCEDURE `propGetDate`()
BEGIN
  DECLARE r DATETIME(3);
  SET r = NOW(3);
  SELECT r;
END$$
DELIMITER ;
