-- Users, cards, absences, grades, requisitions and anonymisation: list and scalar procedures whose data-class
-- method no business code was found to call, from their names, arguments and tables. Card states are
-- CartaoEstados (Activo 0); a user's account balance is its plan's movements negated (UtilizadorConta.GetSaldo).
DELIMITER $$
-- tblCartaoList.SelectActivosComUtilizador: the live cards in that state held by a live user.
CREATE PROCEDURE `tblCartao_clist_SelectActivosComUtilizador`(p_Estado INT)
BEGIN
  SELECT c.* FROM `r_tblCartao` c JOIN `tblUtilizador` u ON u.`ID` = c.`refUtilizador` AND u.`deleted` <> 1
   WHERE c.`deleted` <> 1 AND c.`Estado` = p_Estado ORDER BY c.`CardNumber`, c.`ID`;
END$$
-- tblCartaoList.SelectActivosComUtilizadorAtualizadosDepoisDe: the live active cards held by a live user where the
-- card or its user changed after data.
CREATE PROCEDURE `tblCartao_clist_SelectActivosComUtilizadorAtualizadosDepoisDe`(p_data DATETIME(3))
BEGIN
  SELECT c.* FROM `r_tblCartao` c JOIN `tblUtilizador` u ON u.`ID` = c.`refUtilizador` AND u.`deleted` <> 1
   WHERE c.`deleted` <> 1 AND IFNULL(c.`Estado`, 0) = 0 AND (c.`UPD` > p_data OR u.`UPD` > p_data) ORDER BY c.`UPD`, c.`ID`;
END$$
-- tblCartaoList.SelectRowAllByTipo: every live card of that type, held or free.
CREATE PROCEDURE `tblCartao_clist_SelectRowAllByTipo`(p_tipo INT)
BEGIN
  SELECT * FROM `r_tblCartao` WHERE `deleted` <> 1 AND `Tipo` = p_tipo ORDER BY `CardNumber`, `ID`;
END$$
-- tblCartaoList.SelectRowFingerPrints: the live cards that carry a fingerprint.
CREATE PROCEDURE `tblCartao_clist_SelectRowFingerPrints`()
BEGIN
  SELECT * FROM `r_tblCartao` WHERE `deleted` <> 1 AND (`FingerPrint` IS NOT NULL OR IFNULL(`FingerPrintNumber`, 0) > 0) ORDER BY `ID`;
END$$
-- tblCartaoPedidoProcessamentoLinhaList.SelectRowByPedidoProcessamento (name shortened): the live lines of the card
-- order processing run.
CREATE PROCEDURE `tblCartaoPedidoProcessamentoLinha_clist_SelectRowByPedi_9cbe2c80`(p_ProcID BIGINT)
BEGIN
  SELECT * FROM `r_tblCartaoPedidoProcessamentoLinha` WHERE `deleted` <> 1 AND `refCartaoPedidoProcessamento` = p_ProcID ORDER BY `ID`;
END$$
-- tblFaltasUtilizadorList.SelectByUtilizadorJustificadas: the user's live absences, justified or not as asked.
CREATE PROCEDURE `tblFaltasUtilizador_clist_SelectByUtilizadorJustificadas`(p_UtilizadorID BIGINT, p_Justificada TINYINT(1))
BEGIN
  SELECT * FROM `r_tblFaltasUtilizador`
   WHERE `deleted` <> 1 AND `refUtilizador` = p_UtilizadorID AND IFNULL(`Justificada`, 0) = p_Justificada ORDER BY `HoraDisciplina`, `ID`;
END$$
-- tblNotasUtilizadorList.SelectByUtilizadorAnoLectivoImport: for an import, every grade row (deleted ones too, to be
-- found again) on the user's rows of the school year with that number.
CREATE PROCEDURE `tblNotasUtilizador_clist_SelectByUtilizadorAnoLectivoImport`(p_UtilizadorID BIGINT, p_Ano INT)
BEGIN
  SELECT n.* FROM `r_tblNotasUtilizador` n JOIN `tblUtilizadorAnoLectivo` a ON a.`ID` = n.`refUtilizadorAnoLectivo`
    JOIN `tblAnoLectivo` al ON al.`ID` = a.`refAnoLectivo`
   WHERE a.`refUtilizador` = p_UtilizadorID AND al.`Ano` = p_Ano
   ORDER BY n.`refNotasPeriodo`, n.`Disciplina`, n.`ID`;
END$$
-- tblMotivoList.SelectRowByNomeTipo: the live reasons of that type with that name.
CREATE PROCEDURE `tblMotivo_clist_SelectRowByNomeTipo`(p_Nome LONGTEXT, p_Tipo INT)
BEGIN
  SELECT * FROM `r_tblMotivo` WHERE `deleted` <> 1 AND `Tipo` = p_Tipo AND UPPER(TRIM(`Nome`)) = UPPER(TRIM(p_Nome)) ORDER BY `ID`;
END$$
-- tblRequisicaoUtilizadorList.SelectRowByPedidoParaAlerta: the live user requisitions still in the requested state
-- (1, the state a new one starts in) whose alert has not been sent.
CREATE PROCEDURE `tblRequisicaoUtilizador_clist_SelectRowByPedidoParaAlerta`()
BEGIN
  SELECT * FROM `r_tblRequisicaoUtilizador`
   WHERE `deleted` <> 1 AND `refRequisicaoUtilizadorEstado` = 1 AND IFNULL(`AlertaEnviado`, 0) = 0 ORDER BY `DataPedido`, `ID`;
END$$
-- tblUtilizadorInfoSaldoList.SelectAllNegativo: the live users whose normal accounts (ContaTipos.Normal, 0) were
-- in debt at data (their movements up to then negated below zero). Columns in tblUtilizadorInfoSaldo.InitFromReader order.
CREATE PROCEDURE `tblUtilizadorInfoSaldo_clist_SelectAllNegativo`(p_data DATETIME(3))
BEGIN
  SELECT u.`ID` AS `UtilizadorID`, p_data AS `Data`, u.`Processo`, u.`NomeCompleto`, -SUM(cc.`Valor`) AS `Saldo`
    FROM `tblUtilizador` u JOIN `tblUtilizadorConta` c ON c.`refUtilizador` = u.`ID` AND c.`deleted` <> 1 AND IFNULL(c.`Tipo`, 0) = 0
    JOIN `tblPlanoCC` cc ON cc.`refPlano` = c.`refPlano` AND cc.`deleted` <> 1 AND cc.`Data` <= p_data
   WHERE u.`deleted` <> 1
   GROUP BY u.`ID`, u.`Processo`, u.`NomeCompleto` HAVING -SUM(cc.`Valor`) < 0
   ORDER BY `Saldo`, u.`NomeCompleto`;
END$$
-- tblUtilizadorReferenciaList.SelectByRowUtilizador: one row a live payment reference of the user
-- (tblReferenciaUtilizador); tblUtilizadorReferencia reads no column.
CREATE PROCEDURE `tblUtilizadorReferencia_clist_SelectByRowUtilizador`(p_userid BIGINT)
BEGIN
  SELECT `ID` FROM `tblReferenciaUtilizador` WHERE `deleted` <> 1 AND `refUtilizador` = p_userid ORDER BY `ID`;
END$$
-- PropertiesProvider.ProcessaOfuscamentoUtilizadores (GDPR): anonymises, as Utilizador.Ofuscar does, the live inactive
-- users (UtilizadorEstados.Inactivo, 1) not anonymised yet whose row, documents and passages are all older than meses
-- months: personal data replaced ("Utilizador <ID>", NIF 999999990, address '.'), their parents' data as
-- UtilizadorFiliacao.Ofuscar, their MB Way phone cleared, and their account plans renamed "<new name> - <account type>";
-- answers the users anonymised.
CREATE PROCEDURE `propProcessaOfuscamentoUtilizadores`(p_meses INT)
BEGIN
  DECLARE r INT;
  DECLARE lim DATETIME(3) DEFAULT NOW(3) - INTERVAL p_meses MONTH;
  CREATE TEMPORARY TABLE `p2ofusca` (`ID` BIGINT PRIMARY KEY);
  INSERT INTO `p2ofusca` SELECT u.`ID` FROM `tblUtilizador` u
   WHERE u.`deleted` <> 1 AND IFNULL(u.`Estado`, 0) = 1 AND IFNULL(u.`UPD`, '1800-01-01') < lim
     AND NOT (IFNULL(u.`NContribuinte`, '') = '999999990' AND IFNULL(u.`Morada`, '') = '.')
     AND NOT EXISTS (SELECT 1 FROM `tblDocumento` d WHERE d.`refUtilizador` = u.`ID` AND d.`deleted` <> 1 AND d.`Data` >= lim)
     AND NOT EXISTS (SELECT 1 FROM `tblUtilizadorAcesso` a WHERE a.`refUtilizador` = u.`ID` AND a.`deleted` <> 1 AND a.`Data` >= lim);
  UPDATE `tblUtilizador` u JOIN `p2ofusca` o ON o.`ID` = u.`ID`
     SET u.`Nome` = CONCAT('Utilizador ', u.`ID`), u.`NomeCompleto` = CONCAT('Utilizador ', u.`ID`), u.`Codigo` = '', u.`Email` = '',
         u.`EmailUtilizador` = '', u.`Telemovel` = '', u.`DataNascimento` = NOW(3), u.`BI` = '', u.`BIArquivo` = '', u.`Nacionalidade` = '',
         u.`Naturalidade` = '', u.`NContribuinte` = '999999990', u.`NumeroSegurancaSocial` = '', u.`BIDataEmissao` = NOW(3), u.`Morada` = '.',
         u.`CodigoPostal` = '.', u.`CodigoPostalExtencao` = '.', u.`CodigoPostalDesignacao` = '.', u.`Localidade` = '.', u.`Empresa` = '',
         u.`EncEducacao` = '', u.`TelEmprego` = '', u.`TelCasa` = '', u.`UPD` = NOW(3);
  SET r = ROW_COUNT();
  UPDATE `tblUtilizadorFiliacao` f JOIN `p2ofusca` o ON o.`ID` = f.`refUtilizador`
     SET f.`Pai` = '', f.`Mae` = '', f.`TelefonePai` = '', f.`TelefoneMae` = '', f.`TelemovelPai` = '', f.`TelemovelMae` = '',
         f.`TelTrabalhoPai` = '', f.`TelTrabalhoMae` = '', f.`EmailPai` = '', f.`EmailMae` = '', f.`MoradaPai` = '.', f.`MoradaMae` = '.',
         f.`LocalidadePai` = '.', f.`LocalidadeMae` = '.', f.`CodigoPostalPai` = '.', f.`CodigoPostalMae` = '.', f.`NIFPai` = '999999990',
         f.`NIFMae` = '999999990', f.`UPD` = NOW(3);
  UPDATE `tblCustomUtilizador` x JOIN `p2ofusca` o ON o.`ID` = x.`refUtilizador` SET x.`TelemovelMBWay` = '', x.`UPD` = NOW(3);
  UPDATE `tblPlano` p JOIN `tblUtilizadorConta` c ON c.`refPlano` = p.`ID` JOIN `p2ofusca` o ON o.`ID` = c.`refUtilizador`
     SET p.`Nome` = CONCAT('Utilizador ', c.`refUtilizador`, ' - ', IFNULL(c.`Tipo`, 0)), p.`UPD` = NOW(3);
  DROP TEMPORARY TABLE `p2ofusca`;
  SELECT r;
END$$
-- PropertiesProvider.ProcessaOfuscamentoCliente (GDPR): anonymises, as Terceiro.OFuscar does, the live clients
-- (TerceiroTipos.Cliente, 0) not anonymised yet whose row and documents are all older than meses months: name,
-- address, postcode, town and notes filled with X, NIF 999999990; answers the clients anonymised.
CREATE PROCEDURE `propProcessaOfuscamentoCliente`(p_meses INT)
BEGIN
  DECLARE r INT;
  DECLARE lim DATETIME(3) DEFAULT NOW(3) - INTERVAL p_meses MONTH;
  UPDATE `tblTerceiro` t
     SET t.`Nome` = 'XXXXXXXXXX', t.`Morada` = 'XXXXXXXXXX', t.`CodigoPostal` = 'XXXX', t.`Localidade` = 'XXXXXXXXXX',
         t.`NIF` = '999999990', t.`Observacoes` = 'XXXXXXXXXX', t.`UPD` = NOW(3)
   WHERE t.`deleted` <> 1 AND IFNULL(t.`Tipo`, 0) = 0 AND IFNULL(t.`UPD`, '1800-01-01') < lim
     AND NOT (IFNULL(t.`NIF`, '') = '999999990' AND IFNULL(t.`Nome`, '') = 'XXXXXXXXXX')
     AND NOT EXISTS (SELECT 1 FROM `tblDocumento` d WHERE d.`refTerceiro` = t.`ID` AND d.`deleted` <> 1 AND d.`Data` >= lim);
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- PropertiesProvider.ProcessaOfuscamentoDocumentos (GDPR): removes the customer's personal data from the live
-- documents dated more than anos years ago that carry any (name and address filled with X, NIF 999999990);
-- answers the documents changed.
CREATE PROCEDURE `propProcessaOfuscamentoDocumentos`(p_anos INT)
BEGIN
  DECLARE r INT;
  UPDATE `tblDocumento` SET `Nome` = 'XXXXXXXXXX', `Morada` = 'XXXXXXXXXX', `NIF` = '999999990', `UPD` = NOW(3)
   WHERE `deleted` <> 1 AND `Data` < NOW(3) - INTERVAL p_anos YEAR AND IFNULL(`Nome`, '') <> 'XXXXXXXXXX'
     AND (IFNULL(`Nome`, '') <> '' OR IFNULL(`Morada`, '') <> '' OR IFNULL(`NIF`, '') NOT IN ('', '999999990'));
  SET r = ROW_COUNT();
  SELECT r;
END$$
DELIMITER ;
