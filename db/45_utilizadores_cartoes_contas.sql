-- Users, cards and accounts: list and scalar procedures, from their names, arguments and callers.
DELIMITER $$
-- CartaoList.SelectByUtilizador (Cartao.Atribuir, Utilizador.Cartoes): the user's live cards, whatever their state.
CREATE PROCEDURE `tblCartao_clist_SelectRowByUtilizadorID`(p_UtilizadorID BIGINT)
BEGIN
  SELECT * FROM `r_tblCartao` WHERE `refUtilizador` = p_UtilizadorID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- Cartao.GetByCardNumberForced / SelectByCardNumberPedido: the live cards with the number in any state
-- (requested ones too, which the caller may filter for).
CREATE PROCEDURE `tblCartao_clist_SelectRowByCardNumberForced`(p_CardNumber BIGINT)
BEGIN
  SELECT * FROM `r_tblCartao` WHERE `CardNumber` = p_CardNumber AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- Cartao.GetLastNumber / GetNextCardNumber: the highest card number given (NULL when there is no card).
CREATE PROCEDURE `propCartaoMaxNumber`()
BEGIN
  DECLARE r BIGINT;
  SELECT MAX(`CardNumber`) INTO r FROM `tblCartao`;
  SELECT r;
END$$
-- Cartao.Libertar: the user's history rows of normal cards (card type code 1) whose card of that number
-- uses the technology, the oldest first (the caller walks them from the newest).
CREATE PROCEDURE `tblCartaoHistorico_clist_SelectRowByUtilizadorTipoNormal`(p_userid BIGINT, p_tecnologia BIGINT)
BEGIN
  SELECT h.* FROM `r_tblCartaoHistorico` h
    JOIN `tblCartaoTipo` t ON t.`ID` = h.`tipo` AND t.`Tipo` = 1
   WHERE h.`refutilizador` = p_userid AND h.`deleted` <> 1
     AND EXISTS (SELECT 1 FROM `tblCartao` c WHERE c.`CardNumber` = h.`cardnumber`
                  AND c.`refTipoTecnologia` = p_tecnologia AND c.`deleted` <> 1)
   ORDER BY h.`ID`;
END$$
-- CartaoHistoricoList.SelectRowByUtilizador: the user's card history, the oldest first.
CREATE PROCEDURE `tblCartaoHistorico_clist_SelectRowByUtilizador`(p_userid BIGINT)
BEGIN
  SELECT * FROM `r_tblCartaoHistorico` WHERE `refutilizador` = p_userid AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- PlanoList.GetMaxByPrefix (GetNextCodigoByPrefix, a user's new account plan): of the live plans whose code is the
-- prefix followed by digits, the one with the highest number.
CREATE PROCEDURE `tblPlano_clist_SelectRowMaxByPrefix`(p_Codigo LONGTEXT)
BEGIN
  SELECT * FROM `r_tblPlano`
   WHERE `deleted` <> 1 AND LEFT(`Codigo`, CHAR_LENGTH(p_Codigo)) = p_Codigo
     AND SUBSTRING(`Codigo`, CHAR_LENGTH(p_Codigo) + 1) REGEXP '^[0-9]+$'
   ORDER BY CAST(SUBSTRING(`Codigo`, CHAR_LENGTH(p_Codigo) + 1) AS UNSIGNED) DESC, `ID` DESC LIMIT 1;
END$$
DELIMITER ;
DELIMITER $$
-- ProfileActionList.SelectByOperador (Sige3AppBase.CheckSecurityLoginApplicacao, Securities): the live actions of the
-- live profiles linked to the operator (secOperadorProfile).
CREATE PROCEDURE `secProfileAction_clist_SelectByOperador`(p_OperadorID BIGINT)
BEGIN
  SELECT a.* FROM `r_secProfileAction` a
   WHERE a.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `secOperadorProfile` op JOIN `secProfile` p ON p.`ID` = op.`refSecurityProfile`
     WHERE op.`refSecurityProfile` = a.`refProfile` AND op.`refOperador` = p_OperadorID AND op.`deleted` <> 1 AND p.`deleted` <> 1)
   ORDER BY a.`ID`;
END$$
DELIMITER ;
DELIMITER $$
-- Utilizador.CanUpdate (utilizadorProcessoExists, terminals identify people by process number): how many other
-- live users carry the process number.
CREATE PROCEDURE `propUtilizadorProcessoExists`(p_UtilizadorID BIGINT, p_Processo BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblUtilizador` WHERE `Processo` = p_Processo AND `ID` <> p_UtilizadorID AND `deleted` <> 1;
  SELECT r;
END$$
-- Utilizador.CanUpdate: how many other live users of the same type carry the process number.
CREATE PROCEDURE `propUtilizadorProcessoTipoExists`(p_UtilizadorID BIGINT, p_Processo BIGINT, p_tipo INT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblUtilizador`
   WHERE `Processo` = p_Processo AND `Tipo` = p_tipo AND `ID` <> p_UtilizadorID AND `deleted` <> 1;
  SELECT r;
END$$
-- Utilizador.CanUpdate (process numbers unique per establishment): how many other live users of the same type
-- carry the process number in the establishment in that school year.
CREATE PROCEDURE `propUtilizadorProcessoEstablecimentoExists`(p_UtilizadorID BIGINT, p_EstablecimentoID BIGINT, p_anoid BIGINT, p_Processo BIGINT, p_tipo INT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblUtilizador` u
   WHERE u.`Processo` = p_Processo AND u.`Tipo` = p_tipo AND u.`ID` <> p_UtilizadorID AND u.`deleted` <> 1
     AND EXISTS (SELECT 1 FROM `tblUtilizadorAnoLectivo` a WHERE a.`refUtilizador` = u.`ID` AND a.`deleted` <> 1
                  AND IFNULL(a.`refAnoLectivo`, 0) = p_anoid AND IFNULL(a.`refEstabelecimento`, 0) = p_EstablecimentoID);
  SELECT r;
END$$
DELIMITER ;
DELIMITER $$
-- Plano.GetSaldo (UtilizadorConta.GetSaldo): the plan's balance, the sum of its live movements (negative = money
-- available on a user's account); NULL when it has none.
CREATE PROCEDURE `propPlano_Saldo`(p_ID BIGINT)
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT SUM(`Valor`) INTO r FROM `tblPlanoCC` WHERE `refPlano` = p_ID AND `deleted` <> 1;
  SELECT r;
END$$
-- UtilizadorConta.SaldoSuplementos / UtilizadorSuplementoList: the user's live supplements of the school year
-- whose days DataI..DataF include the date.
CREATE PROCEDURE `tblUtilizadorSuplemento_clist_SelectRowByUtilizadorValid`(p_userid BIGINT, p_data DATETIME(3), p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorSuplemento`
   WHERE `refUtilizador` = p_userid AND `deleted` <> 1 AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo
     AND DATE(`DataI`) <= DATE(p_data) AND DATE(`DataF`) >= DATE(p_data)
   ORDER BY `ID`;
END$$
-- UtilizadorConta.SaldoSuplementos (periodicity Total): what the account spent on the days datai..dataf, the sum of
-- its plan's live movements then; NULL when none.
CREATE PROCEDURE `propGetDespesaSuplementosTotal`(p_contaid BIGINT, p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT SUM(cc.`Valor`) INTO r FROM `tblPlanoCC` cc JOIN `tblUtilizadorConta` c ON c.`refPlano` = cc.`refPlano`
   WHERE c.`ID` = p_contaid AND cc.`deleted` <> 1 AND DATE(cc.`Data`) BETWEEN DATE(p_datai) AND DATE(p_dataf);
  SELECT r;
END$$
-- UtilizadorConta.SaldoSuplementos (periodicity Diária): what the account spent on that day; NULL when none.
CREATE PROCEDURE `propGetDespesaSuplementosDiaria`(p_contaid BIGINT, p_data DATETIME(3))
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT SUM(cc.`Valor`) INTO r FROM `tblPlanoCC` cc JOIN `tblUtilizadorConta` c ON c.`refPlano` = cc.`refPlano`
   WHERE c.`ID` = p_contaid AND cc.`deleted` <> 1 AND DATE(cc.`Data`) = DATE(p_data);
  SELECT r;
END$$
DELIMITER ;
DELIMITER $$
-- WebLogin.Login (Operador.GetByloginPass): the live operators with that portal login and password.
CREATE PROCEDURE `corOperador_clist_SelectRowByUserPass`(p_login LONGTEXT, p_password LONGTEXT)
BEGIN
  SELECT * FROM `r_corOperador` WHERE `usern` = p_login AND `pw` = p_password AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- AcessoPortalInvalidoList.GetListaBloqueado: the live failed portal accesses of the IP and card that still block
-- (blocked until a time not yet past).
CREATE PROCEDURE `regAcessoPortalInvalido_clist_SelectRowByIPCard`(p_IP LONGTEXT, p_CardNumber LONGTEXT)
BEGIN
  SELECT * FROM `r_regAcessoPortalInvalido`
   WHERE `IP` = p_IP AND `CardNumber` = p_CardNumber AND `deleted` <> 1 AND `DataHoraBloqueado` >= NOW(3)
   ORDER BY `ID`;
END$$
DELIMITER ;
DELIMITER $$
-- Plano.GetSaldoAnterior (AjustaSaldo, SubstituirPor): the plan's balance before the date, the sum of its live
-- movements dated earlier; NULL when none.
CREATE PROCEDURE `propPlano_SaldoAnterior`(p_PlanoID BIGINT, p_Data DATETIME(3))
BEGIN
  DECLARE r DECIMAL(19,6);
  SELECT SUM(`Valor`) INTO r FROM `tblPlanoCC` WHERE `refPlano` = p_PlanoID AND `deleted` <> 1 AND `Data` < p_Data;
  SELECT r;
END$$
DELIMITER ;
DELIMITER $$
-- PlanoList.SelectAll / GetAllOrderByCodigo: the live plans by code.
CREATE PROCEDURE `tblPlano_clist_SelectRowAllOrderByCodigo`()
BEGIN
  SELECT * FROM `r_tblPlano` WHERE `deleted` <> 1 ORDER BY `Codigo`, `ID`;
END$$
-- SaldoPorPlanoList.GetAll (PlanoList.SelectAll): each plan's balance, the sum of its live movements (refPlano, Valor).
CREATE PROCEDURE `SaldosPorPlano_clist_SelectAll`()
BEGIN
  SELECT `refPlano`, CAST(SUM(`Valor`) AS DECIMAL(19,6)) AS `Valor` FROM `tblPlanoCC`
   WHERE `deleted` <> 1 AND `refPlano` IS NOT NULL GROUP BY `refPlano` ORDER BY `refPlano`;
END$$
DELIMITER ;
DELIMITER $$
-- OperadorAlerta.IsinAlerta (pending documents): how many live user requisitions are in the state (1 = requested,
-- the state a new one starts in).
CREATE PROCEDURE `propExisteRequesicoes`(p_estado INT)
BEGIN
  DECLARE r BIGINT;
  SELECT COUNT(*) INTO r FROM `tblRequisicaoUtilizador` WHERE `refRequisicaoUtilizadorEstado` = p_estado AND `deleted` <> 1;
  SELECT r;
END$$
DELIMITER ;
