-- Documents and sales (and the meal, bus, access and school lists that their code calls): list and scalar procedures,
-- from their names, arguments and callers. RefeicaoMarcacaoTipos: Marcacao 0, Consumo 1,
-- Anulacao 2; ProdutoTipos Prolongamento 3, ProlongamentoAvulso 4.
DELIMITER $$
-- TipoDocumentoSerieList.SelectByTipoDocumento / SelectAllByTipoDocumento: the document type's live
-- series of the establishment (0: of every establishment).
CREATE PROCEDURE `tblTipoDocumentoSerie_clist_SelectRowByTipoDocumento`(p_TipoDocumento BIGINT, p_establecimento BIGINT)
BEGIN
  SELECT * FROM `r_tblTipoDocumentoSerie` WHERE `deleted` <> 1 AND `refTipoDocumento` = p_TipoDocumento
     AND (p_establecimento = 0 OR IFNULL(`refEstablecimento`, 0) = p_establecimento) ORDER BY `Nome`, `ID`;
END$$
-- As above, the active series valid at the date (started, and not ended when FimActivo).
CREATE PROCEDURE `tblTipoDocumentoSerie_clist_SelectRowByTipoDocumentoActiva`(p_TipoDocumento BIGINT, p_establecimento BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblTipoDocumentoSerie` WHERE `deleted` <> 1 AND `refTipoDocumento` = p_TipoDocumento
     AND (p_establecimento = 0 OR IFNULL(`refEstablecimento`, 0) = p_establecimento)
     AND `Activa` = 1 AND DATE(`DataInicio`) <= DATE(p_data) AND (`FimActivo` <> 1 OR DATE(`DataFim`) >= DATE(p_data)) ORDER BY `Nome`, `ID`;
END$$
-- TipoDocumentoSerieList.SelectByTipoDocumentoTipo(Activo): the establishment's live series of the
-- document kind (TiposDocumento), all / active and valid at the date.
CREATE PROCEDURE `tblTipoDocumentoSerie_clist_SelectRowByTipoDocumentoTipo`(p_Tipo INT, p_establecimento BIGINT)
BEGIN
  SELECT s.* FROM `r_tblTipoDocumentoSerie` s JOIN `tblTipoDocumento` t ON t.`ID` = s.`refTipoDocumento` AND t.`Tipo` = p_Tipo
   WHERE s.`deleted` <> 1 AND (p_establecimento = 0 OR IFNULL(s.`refEstablecimento`, 0) = p_establecimento) ORDER BY s.`Nome`, s.`ID`;
END$$
CREATE PROCEDURE `tblTipoDocumentoSerie_clist_SelectRowByTipoDocumentoTipoActiva`(p_Tipo INT, p_establecimento BIGINT, p_data DATETIME(3))
BEGIN
  SELECT s.* FROM `r_tblTipoDocumentoSerie` s JOIN `tblTipoDocumento` t ON t.`ID` = s.`refTipoDocumento` AND t.`Tipo` = p_Tipo
   WHERE s.`deleted` <> 1 AND (p_establecimento = 0 OR IFNULL(s.`refEstablecimento`, 0) = p_establecimento)
     AND s.`Activa` = 1 AND DATE(s.`DataInicio`) <= DATE(p_data) AND (s.`FimActivo` <> 1 OR DATE(s.`DataFim`) >= DATE(p_data)) ORDER BY s.`Nome`, s.`ID`;
END$$
-- TipoDocumentoSerieHeaderList: the series' live printed header lines.
CREATE PROCEDURE `tblTipoDocumentoSerieHeader_clist_SelectRowBySerie`(p_serie BIGINT)
BEGIN
  SELECT `Alinhado`, `Bold`, `deleted`, `ID`, `Linha1`, `PC`, `refTipodocumentoserie`, `Tamanho`, `UPD`, `USR` FROM `tblTipoDocumentoSerieHeader`
   WHERE `refTipodocumentoserie` = p_serie AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- TipoDocumentoSeriePostoAplicacaoList.GetByData: the live series links of that configuration whose
-- series is live, active and valid at the date.
CREATE PROCEDURE `tblTipoDocumentoSeriePostoAplicacao_clist_SelectByDataTipo`(p_data DATETIME(3), p_tipo INT)
BEGIN
  SELECT l.* FROM `r_tblTipoDocumentoSeriePostoAplicacao` l JOIN `tblTipoDocumentoSerie` s ON s.`ID` = l.`refTipoDocumentoSerie`
   WHERE l.`deleted` <> 1 AND l.`Tipo` = p_tipo AND s.`deleted` <> 1 AND s.`Activa` = 1 AND DATE(s.`DataInicio`) <= DATE(p_data)
     AND (s.`FimActivo` <> 1 OR DATE(s.`DataFim`) >= DATE(p_data)) ORDER BY l.`ID`;
END$$
-- TipoDocumentoSerie.GetNextNum / GetCount / GetLastData, Documento's date check (read as int / int /
-- DateTime; NULL = none): the series' highest live number, its live documents, its latest date.
CREATE PROCEDURE `propDocumentoMaxNumByTipoDocumentoSerie`(p_TipoDocumentoSerie BIGINT)
BEGIN
  DECLARE r INT;
  SELECT MAX(`Num`) INTO r FROM `tblDocumento` WHERE `refTipoDocumentoSerie` = p_TipoDocumentoSerie AND `deleted` <> 1;
  SELECT r;
END$$
CREATE PROCEDURE `propDocumentoCountByTipoDocumentoSerie`(p_TipoDocumentoSerie BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblDocumento` WHERE `refTipoDocumentoSerie` = p_TipoDocumentoSerie AND `deleted` <> 1;
  SELECT r;
END$$
CREATE PROCEDURE `propDocumentoMaxDataByTipoDocumentoSerie`(p_TipoDocumentoSerie BIGINT)
BEGIN
  DECLARE r DATETIME(3);
  SELECT MAX(`Data`) INTO r FROM `tblDocumento` WHERE `refTipoDocumentoSerie` = p_TipoDocumentoSerie AND `deleted` <> 1;
  SELECT r;
END$$
CREATE PROCEDURE `propDocumentoLastDateBySerie`(p_SerieID BIGINT)
BEGIN
  DECLARE r DATETIME(3);
  SELECT MAX(`Data`) INTO r FROM `tblDocumento` WHERE `refTipoDocumentoSerie` = p_SerieID AND `deleted` <> 1;
  SELECT r;
END$$
-- Documento_LastNumFechadoBySeriePosto (TipoDocumentoSerie.FechoCaixaLastNum, read as int; NULL = none):
-- the highest number of the series' live documents of this year already in a till close, issued at the
-- workstation (0: at any).
CREATE PROCEDURE `propDocumento_LastNumFechadoBySeriePosto`(p_SerieID BIGINT, p_PostoID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT MAX(`Num`) INTO r FROM `tblDocumento` WHERE `refTipoDocumentoSerie` = p_SerieID AND `deleted` <> 1 AND IFNULL(`refFechoCaixa`, 0) <> 0
     AND YEAR(`Data`) = YEAR(CURDATE()) AND (p_PostoID = 0 OR `refPosto` = p_PostoID);
  SELECT r;
END$$
-- DocumentoLinha_DeleteByDocumento (DocumentoLinhaList.DeleteOld): deletes the document's live lines,
-- as Delete does (deleted = 1); answers the lines deleted.
CREATE PROCEDURE `propDocumentoLinha_DeleteByDocumento`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  UPDATE `tblDocumentoLinha` SET `deleted` = 1, `UPD` = NOW(3) WHERE `refDocumento` = p_ID AND `deleted` <> 1;
  SET r = ROW_COUNT();
  SELECT r;
END$$
-- SetPlanosPrincipal (Integracao: the accounts of another entity a document moved are written in the
-- principal entity's books): a ledger entry on the user's normal account (ContaTipos Normal 0), its
-- description naming the entity, stamped with PC and USR; answers the entry's ID.
CREATE PROCEDURE `propSetPlanosPrincipal`(p_userid BIGINT, p_descricao LONGTEXT, p_data DATETIME(3), p_valor DECIMAL(19,6), p_PC BIGINT, p_USR BIGINT, p_nomeentidade LONGTEXT)
BEGIN
  DECLARE v_plano BIGINT;
  DECLARE r BIGINT;
  SELECT `refPlano` INTO v_plano FROM `tblUtilizadorConta` WHERE `refUtilizador` = p_userid AND `Tipo` = 0 AND `deleted` <> 1 ORDER BY `ID` LIMIT 1;
  IF v_plano IS NOT NULL THEN
    INSERT INTO `tblPlanoCC` (`Data`, `deleted`, `Descricao`, `Igonar`, `IsSaldoInicial`, `Mes`, `PC`, `refDocumento`, `refFechoCaixa`, `refNavisionExport`, `refPlano`, `USR`, `Valor`, `UPD`)
      VALUES (p_data, 0, CONCAT(p_nomeentidade, ': ', p_descricao), 0, 0, MONTH(p_data), p_PC, 0, 0, 0, v_plano, p_USR, p_valor, NOW(3));
    SET r = LAST_INSERT_ID();
  END IF;
  SELECT r;
END$$
-- GetCanExtornarParquePre (IntegrarVendaDevolucao: a prepaid parking already used cannot be returned;
-- NULL = not used): a live parking stay of the user under the sold rule.
CREATE PROCEDURE `propGetCanExtornarParquePre`(p_RegraUTID BIGINT, p_UtilizadorID BIGINT)
BEGIN
  DECLARE r BIGINT;
  SELECT p.`ID` INTO r FROM `regAcessoParque` p JOIN `tblAcessoRegraUtilizador` ru ON ru.`ID` = p_RegraUTID AND ru.`refAcessoRegra` = p.`refAcessoRegra`
   WHERE p.`refUtilizador` = p_UtilizadorID AND p.`deleted` <> 1 ORDER BY p.`ID` LIMIT 1;
  SELECT r;
END$$
-- GetSenhasFromDoc (Documento.IsSenha, read as int): the document's live meal tickets.
CREATE PROCEDURE `propGetSenhasFromDoc`(p_docid BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblSenha` WHERE `refDocumento` = p_docid AND `deleted` <> 1;
  SELECT r;
END$$
-- GetPontosDesconto (read as int): the user's live bonus points still valid (tblBonificacaoUtilizadorCC).
CREATE PROCEDURE `propGetPontosDesconto`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT IFNULL(SUM(`Pontos`), 0) INTO r FROM `tblBonificacaoUtilizadorCC` WHERE `refUtilizador` = p_ID AND `deleted` <> 1
     AND (`Validade` IS NULL OR DATE(`Validade`) >= CURDATE());
  SELECT r;
END$$
-- SenhaList: the live meal tickets of a document / of an issue run, by number.
CREATE PROCEDURE `tblSenha_clist_SelectRowByDocumento`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblSenha` WHERE `refDocumento` = p_ID AND `deleted` <> 1 ORDER BY `Numero`, `ID`;
END$$
CREATE PROCEDURE `tblSenha_clist_SelectRowByProcessamento`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblSenha` WHERE `refSenhaProcessamento` = p_ID AND `deleted` <> 1 ORDER BY `Numero`, `ID`;
END$$
-- ChuveiroOcupacao.InsertFecho: the shower's live occupations still running (Status not Livre 0).
CREATE PROCEDURE `tblChuveiroOcupacao_clist_SelectRowByChuveiroOcupado`(p_chuveiroid BIGINT)
BEGIN
  SELECT * FROM `r_tblChuveiroOcupacao` WHERE `refChuveiro` = p_chuveiroid AND `deleted` <> 1 AND IFNULL(`Status`, 0) <> 0 ORDER BY `Inicio`, `ID`;
END$$
-- ActualizarChuveiro (Chuveirostatus.ActualizarGateway / ActualizarControlador): the status of the
-- gateway (gid) or of the controller (cid); a status row is made when none exists. Answers the rows set.
CREATE PROCEDURE `propActualizarChuveiro`(p_gid BIGINT, p_cid BIGINT, p_satus INT)
BEGIN
  DECLARE r INT;
  UPDATE `tblchuveirostatus` SET `satus` = p_satus, `UPD` = NOW(3)
   WHERE `deleted` <> 1 AND IFNULL(`refgateway`, 0) = p_gid AND IFNULL(`refcontrolador`, 0) = p_cid;
  SET r = ROW_COUNT();
  IF r = 0 THEN
    INSERT INTO `tblchuveirostatus` (`deleted`, `PC`, `refcontrolador`, `refgateway`, `satus`, `USR`, `UPD`) VALUES (0, 0, p_cid, p_gid, p_satus, 0, NOW(3));
    SET r = 1;
  END IF;
  SELECT r;
END$$
-- ChuveirosdashboardList: each live status row with its gateway and controller names, its status,
-- whether it is a controller's (tipo 1) or a gateway's (0), and how long it holds ("HH:mm").
CREATE PROCEDURE `tblchuveiros_clist_DashBoard`()
BEGIN
  SELECT s.`ID`, IFNULL(g.`Descricao`, '') AS `Nomeg`, IFNULL(c.`Nome`, '') AS `Nomec`, IFNULL(s.`satus`, 0) AS `satus`,
         IF(IFNULL(s.`refcontrolador`, 0) <> 0, 1, 0) AS `tipo`, TIME_FORMAT(TIMEDIFF(NOW(3), s.`UPD`), '%H:%i') AS `Tempo`
    FROM `tblchuveirostatus` s
    LEFT JOIN `tblChuveiroGateWay` g ON g.`ID` = IF(IFNULL(s.`refgateway`, 0) <> 0, s.`refgateway`, (SELECT `refChuveiroGateWay` FROM `tblChuveiroControlador` WHERE `ID` = s.`refcontrolador`))
    LEFT JOIN `tblChuveiroControlador` c ON c.`ID` = s.`refcontrolador`
   WHERE s.`deleted` <> 1 ORDER BY `Nomeg`, `Nomec`, s.`ID`;
END$$
-- PlanoCCList.SelectByPeriodo (the monthly accounting close): the live ledger entries dated from Inicio
-- to Fim (whole days).
CREATE PROCEDURE `tblPlanoCC_clist_SelectRowByPeriodo`(p_Inicio DATETIME(3), p_Fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblPlanoCC` WHERE `deleted` <> 1 AND DATE(`Data`) >= DATE(p_Inicio) AND DATE(`Data`) <= DATE(p_Fim) ORDER BY `Data`, `ID`;
END$$
-- ContabilidadeProcessamentoDetalheList: per account, what the processing's period moved on it
-- (Descricao: the account's code and name, Valor: the live entries' sum).
-- (tblContabilidadeProcessamentoDetalhe_clist_SelectRowByProcessamento, shortened)
CREATE PROCEDURE `tblContabilidadeProcessamentoDetalhe_clist_SelectRowByP_5f288f2d`(p_ProcID BIGINT)
BEGIN
  SELECT CONCAT(p.`Codigo`, ' ', p.`Nome`) AS `Descricao`, SUM(c.`Valor`) AS `Valor`
    FROM `tblContabilidadeProcessamento` pr JOIN `tblPlanoCC` c ON c.`deleted` <> 1 AND DATE(c.`Data`) >= DATE(pr.`Inicio`) AND DATE(c.`Data`) <= DATE(pr.`Fim`)
    JOIN `tblPlano` p ON p.`ID` = c.`refPlano`
   WHERE pr.`ID` = p_ProcID
   GROUP BY p.`ID`, p.`Codigo`, p.`Nome` ORDER BY p.`Codigo`, p.`ID`;
END$$
-- ContabilidadeProcessamentoDocsIgnoredList: the documents a processing left out (unbalanced).
-- (tblContabilidadeProcessamentoDocsIgnored_clist_SelectRowByProcessamento, shortened)
CREATE PROCEDURE `tblContabilidadeProcessamentoDocsIgnored_clist_SelectRo_b8dd3c57`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblContabilidadeProcessamentoDocsIgnored` WHERE `refContabilidadeProcessamento` = p_ID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- The direct-debit files of a processing (requests and returns, their header and footer records).
CREATE PROCEDURE `tblDebitosDirectosMovimentoPedido_clist_SelectRowByProcessamento`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblDebitosDirectosMovimentoPedido` WHERE `refDebitoDirectoProcessamento` = p_ID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- (tblDebitosDirectosMovimentoPedidoHeader_clist_SelectRowByProcessamento, shortened)
CREATE PROCEDURE `tblDebitosDirectosMovimentoPedidoHeader_clist_SelectRow_5a4a61c6`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblDebitosDirectosMovimentoPedidoHeader` WHERE `refDebitoDirectoProcessamento` = p_ID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- (tblDebitosDirectosMovimentoPedidoFooter_clist_SelectRowByProcessamento, shortened)
CREATE PROCEDURE `tblDebitosDirectosMovimentoPedidoFooter_clist_SelectRow_f0817d58`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblDebitosDirectosMovimentoPedidoFooter` WHERE `refDebitoDirectoProcessamento` = p_ID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- (tblDebitosDirectosMovimentoRetorno_clist_SelectRowByProcessamento, shortened)
CREATE PROCEDURE `tblDebitosDirectosMovimentoRetorno_clist_SelectRowByPro_08e7fb96`(p_id BIGINT)
BEGIN
  SELECT * FROM `r_tblDebitosDirectosMovimentoRetorno` WHERE `refDebitoDirectoProcessamento` = p_id AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- (tblDebitosDirectosMovimentoRetornoHeader_clist_SelectRowByProcessamento, shortened)
CREATE PROCEDURE `tblDebitosDirectosMovimentoRetornoHeader_clist_SelectRo_4350e979`(p_id BIGINT)
BEGIN
  SELECT * FROM `r_tblDebitosDirectosMovimentoRetornoHeader` WHERE `refDebitoDirectoProcessamento` = p_id AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- (tblDebitosDirectosMovimentoRetornoFooter_clist_SelectRowByProcessamento, shortened)
CREATE PROCEDURE `tblDebitosDirectosMovimentoRetornoFooter_clist_SelectRo_43a0faae`(p_id BIGINT)
BEGIN
  SELECT * FROM `r_tblDebitosDirectosMovimentoRetornoFooter` WHERE `refDebitoDirectoProcessamento` = p_id AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- AcessoEventoList.SelectByPeriodo / SelectByPeriodoPosto: the live access events dated from Inicio to
-- Fim (recorded at the workstation: PC).
CREATE PROCEDURE `regAcessoEvento_clist_SelectRowByPeriodo`(p_Inicio DATETIME(3), p_Fim DATETIME(3))
BEGIN
  SELECT * FROM `r_regAcessoEvento` WHERE `deleted` <> 1 AND `Data` >= p_Inicio AND `Data` <= p_Fim ORDER BY `Data`, `ID`;
END$$
CREATE PROCEDURE `regAcessoEvento_clist_SelectRowByPeriodoPosto`(p_Inicio DATETIME(3), p_Fim DATETIME(3), p_posto BIGINT)
BEGIN
  SELECT * FROM `r_regAcessoEvento` WHERE `deleted` <> 1 AND `PC` = p_posto AND `Data` >= p_Inicio AND `Data` <= p_Fim ORDER BY `Data`, `ID`;
END$$
-- UtilizadorAcessoList: the live passages dated from Inicio to Fim.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByPeriodo`(p_Inicio DATETIME(3), p_Fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `deleted` <> 1 AND `Data` >= p_Inicio AND `Data` <= p_Fim ORDER BY `Data`, `ID`;
END$$
-- secActionList: the actions the operator's live security profiles let run.
CREATE PROCEDURE `secAction_clist_SelectByUser`(p_UserID BIGINT)
BEGIN
  SELECT a.* FROM `r_secAction` a WHERE a.`deleted` <> 1
     AND EXISTS (SELECT 1 FROM `secProfileAction` pa JOIN `secOperadorProfile` op ON op.`refSecurityProfile` = pa.`refProfile` AND op.`deleted` <> 1
                  WHERE pa.`ActionName` = a.`Name` AND pa.`CanRun` = 1 AND pa.`deleted` <> 1 AND op.`refOperador` = p_UserID)
   ORDER BY a.`Name`, a.`ID`;
END$$
-- GestaoEspacoPagarList.SelectByUtilizadorData: the space sessions of the day the user went into (live
-- passages let through at its local between its hours) that are sold singly and not yet paid: the
-- passages, the session and its product's price.
CREATE PROCEDURE `tblGestaoEspacoPagar_clist_SelectByUtilizadorData`(p_utilidor BIGINT, p_data DATETIME(3))
BEGIN
  SELECT CAST(COUNT(a.`ID`) AS SIGNED) AS `Acessos`, h.`ID`, IFNULL(p.`PrecoBase`, 0) AS `PrecoBase`
    FROM `tblGestaoEspacoHorario` h
    JOIN `tblGestaoEspacoHorarioBase` b ON b.`ID` = h.`refHorarioBase` AND b.`deleted` <> 1 AND b.`PagamentoIndividual` = 1
    LEFT JOIN `tblProduto` p ON p.`ID` = b.`refProduto`
    JOIN `tblUtilizadorAcesso` a ON a.`refUtilizador` = p_utilidor AND a.`deleted` <> 1 AND a.`refLocal` = h.`refAcessoLocal` AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
         AND DATE(a.`Data`) = DATE(h.`Data`) AND TIME(a.`Data`) >= TIME(h.`HoraI`) AND TIME(a.`Data`) <= TIME(h.`Horaf`)
   WHERE h.`deleted` <> 1 AND DATE(h.`Data`) = DATE(p_data)
     AND NOT EXISTS (SELECT 1 FROM `tblGestaoEspacoPagamento` g WHERE g.`refGestaoEspacoHorario` = h.`ID` AND g.`refutilizador` = p_utilidor AND g.`deleted` <> 1)
   GROUP BY h.`ID`, p.`PrecoBase` ORDER BY h.`ID`;
END$$
-- REAPTransactionList: the live recycling-machine transactions dated from dataInicio to dataFim.
CREATE PROCEDURE `tblREAPTransaction_clist_SelectRowByDatas`(p_dataInicio DATETIME(3), p_dataFim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblREAPTransaction` WHERE `deleted` <> 1 AND `Data` >= p_dataInicio AND `Data` <= p_dataFim ORDER BY `Data`, `ID`;
END$$
-- UpdatesDisponiveisList: the update row with that ID, deleted or not.
CREATE PROCEDURE `tblUpdatesDisponiveis_clist_SelectIncludingDeleteds`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblUpdatesDisponiveis` WHERE `ID` = p_ID;
END$$
-- UtilizadorAvencaList.SelectByDatas: the live recurring fees in force at some time from Inicio to Fim.
CREATE PROCEDURE `tblUtilizadorAvenca_clist_SelectRowByDatas`(p_Inicio DATETIME(3), p_Fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUtilizadorAvenca` WHERE `deleted` <> 1 AND DATE(`Inicio`) <= DATE(p_Fim) AND (`FimActive` <> 1 OR DATE(`Fim`) >= DATE(p_Inicio))
   ORDER BY `refUtilizador`, `Inicio`, `ID`;
END$$
-- UtilizadorList.SelectAllByNome: the live users of the school year (a live year row) by name.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowAllByNome`(p_anolectivo BIGINT)
BEGIN
  SELECT u.* FROM `r_tblUtilizador` u WHERE u.`deleted` <> 1
     AND EXISTS (SELECT 1 FROM `tblUtilizadorAnoLectivo` a WHERE a.`refUtilizador` = u.`ID` AND IFNULL(a.`refAnoLectivo`, 0) = p_anolectivo AND a.`deleted` <> 1)
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- UtilizadorList: the live users with that tax number.
CREATE PROCEDURE `tblUtilizador_clist_SelectRowByNIF`(p_NIF LONGTEXT)
BEGIN
  SELECT * FROM `r_tblUtilizador` WHERE `deleted` <> 1 AND `NContribuinte` = p_NIF ORDER BY `ID`;
END$$
-- UtilizadorList.GetToPrimavera (the ERP's customers): the live users with a tax number.
CREATE PROCEDURE `tblUtilizador_clist_SelectToPrimavera`()
BEGIN
  SELECT * FROM `r_tblUtilizador` WHERE `deleted` <> 1 AND IFNULL(`NContribuinte`, '') <> '' ORDER BY `ID`;
END$$
-- Bus sales: the user's live sales for the zone on days from datai to dataf.
CREATE PROCEDURE `tblVendaBUS_clist_SelectByRedirect`(p_utilizadorid BIGINT, p_zonaid BIGINT, p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT * FROM `r_tblVendaBUS` WHERE `deleted` <> 1 AND `refUtilizador` = p_utilizadorid AND `refBusZona` = p_zonaid
     AND DATE(`Dia`) >= DATE(p_datai) AND DATE(`Dia`) <= DATE(p_dataf) ORDER BY `Dia`, `ID`;
END$$
-- Pending bus sales: of a document line; the user's; the user's of the product and bus period (their
-- document line's); the user's for the zone in force at some time from datai to dataf.
CREATE PROCEDURE `tblVendaPendenteBUS_clist_SelectRowByDocumento`(p_linhaid BIGINT)
BEGIN
  SELECT * FROM `r_tblVendaPendenteBUS` WHERE `deleted` <> 1 AND `refDocumentoLinha` = p_linhaid ORDER BY `ID`;
END$$
CREATE PROCEDURE `tblVendaPendenteBUS_clist_SelectRowByUtilizadorComprada`(p_Utilizador BIGINT)
BEGIN
  SELECT * FROM `r_tblVendaPendenteBUS` WHERE `deleted` <> 1 AND `refUtilizador` = p_Utilizador ORDER BY `Inicio`, `ID`;
END$$
CREATE PROCEDURE `tblVendaPendenteBUS_clist_SelectRowByUtilizadorProdutoPeriodo`(p_utilizadorid BIGINT, p_produtoid BIGINT, p_periodoid BIGINT)
BEGIN
  SELECT v.* FROM `r_tblVendaPendenteBUS` v JOIN `tblDocumentoLinha` l ON l.`ID` = v.`refDocumentoLinha` AND l.`refProduto` = p_produtoid AND l.`refBusPeriodo` = p_periodoid
   WHERE v.`deleted` <> 1 AND v.`refUtilizador` = p_utilizadorid ORDER BY v.`Inicio`, v.`ID`;
END$$
CREATE PROCEDURE `tblVendaPendenteBUS_clist_SelectRowByUtilizadorRedirect`(p_utilizadorid BIGINT, p_zonaid BIGINT, p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT * FROM `r_tblVendaPendenteBUS` WHERE `deleted` <> 1 AND `refUtilizador` = p_utilizadorid AND `refBusZona` = p_zonaid
     AND (`InicioActivo` <> 1 OR DATE(`Inicio`) <= DATE(p_dataf)) AND (`FimActivo` <> 1 OR DATE(`Fim`) >= DATE(p_datai)) ORDER BY `Inicio`, `ID`;
END$$
-- Meals (RefeicaoList): of a document line (a live history record of the line); booked and not all
-- eaten of the period on the day (ConsumoGeral); of the canteen
-- and period on the day with dietary restrictions; the extensions (Prolongamento 3, 4) of the day; with a
-- fine on the day; the user's of the day and period not eaten; the user's, the latest first; the user's
-- from today on still booked and not yet cancelled (no record of that type).
CREATE PROCEDURE `tblRefeicao_clist_SelectRowByDocumentoLinha`(p_ID BIGINT)
BEGIN
  SELECT r.* FROM `r_tblRefeicao` r WHERE r.`deleted` <> 1
     AND EXISTS (SELECT 1 FROM `tblRefeicaoHistorico` h WHERE h.`refRefeicao` = r.`ID` AND h.`refDocumentoLinha` = p_ID AND h.`deleted` <> 1)
   ORDER BY r.`DataRefeicao`, r.`ID`;
END$$
CREATE PROCEDURE `tblRefeicao_clist_SelectForConsumoGeralPeriodoData`(p_Data DATETIME(3), p_PeriodoID BIGINT)
BEGIN
  SELECT * FROM `r_tblRefeicao` WHERE `deleted` <> 1 AND `refPeriodo` = p_PeriodoID AND DATE(`DataRefeicao`) = DATE(p_Data)
     AND IFNULL(`RefeicoesMarcadas`, 0) > IFNULL(`RefeicoesConsumidas`, 0) ORDER BY `refUtilizador`, `ID`;
END$$
CREATE PROCEDURE `tblRefeicao_clist_SelectRowByDataRefeitorioPeriodoRestricoes`(p_Data DATETIME(3), p_RefeitorioID BIGINT, p_PeriodoID BIGINT)
BEGIN
  SELECT * FROM `r_tblRefeicao` WHERE `deleted` <> 1 AND `refRefeitorio` = p_RefeitorioID AND `refPeriodo` = p_PeriodoID AND DATE(`DataRefeicao`) = DATE(p_Data)
     AND IFNULL(`Restricoes`, '') <> '' ORDER BY `refUtilizador`, `ID`;
END$$
CREATE PROCEDURE `tblRefeicao_clist_SelectRowByProlongamentosDatas`(p_data DATETIME(3))
BEGIN
  SELECT r.* FROM `r_tblRefeicao` r JOIN `tblProduto` p ON p.`ID` = r.`refProduto` AND p.`Tipo` IN (3, 4)
   WHERE r.`deleted` <> 1 AND DATE(r.`DataRefeicao`) = DATE(p_data) ORDER BY r.`refUtilizador`, r.`ID`;
END$$
CREATE PROCEDURE `tblRefeicao_clist_SelectRowByRefeicaoComMulta`(p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblRefeicao` WHERE `deleted` <> 1 AND `IsMulta` = 1 AND DATE(`DataRefeicao`) = DATE(p_data) ORDER BY `refUtilizador`, `ID`;
END$$
CREATE PROCEDURE `tblRefeicao_clist_SelectRowByUtilizadorDataNotConsumo`(p_ID BIGINT, p_data DATETIME(3), p_periodoid BIGINT)
BEGIN
  SELECT * FROM `r_tblRefeicao` WHERE `deleted` <> 1 AND `refUtilizador` = p_ID AND `refPeriodo` = p_periodoid AND DATE(`DataRefeicao`) = DATE(p_data)
     AND IFNULL(`RefeicoesConsumidas`, 0) = 0 ORDER BY `ID`;
END$$
CREATE PROCEDURE `tblRefeicao_clist_SelectRowByUtilizadorOrderData`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblRefeicao` WHERE `deleted` <> 1 AND `refUtilizador` = p_ID ORDER BY `DataRefeicao` DESC, `ID` DESC;
END$$
CREATE PROCEDURE `tblRefeicao_clist_SelectRowByUtilizadorRefeicaoParaAnular`(p_utid BIGINT, p_tipo INT)
BEGIN
  SELECT r.* FROM `r_tblRefeicao` r WHERE r.`deleted` <> 1 AND r.`refUtilizador` = p_utid AND DATE(r.`DataRefeicao`) >= CURDATE()
     AND IFNULL(r.`RefeicoesMarcadas`, 0) > IFNULL(r.`RefeicoesConsumidas`, 0)
     AND NOT EXISTS (SELECT 1 FROM `tblRefeicaoHistorico` h WHERE h.`refRefeicao` = r.`ID` AND h.`Tipo` = p_tipo AND h.`deleted` <> 1)
   ORDER BY r.`DataRefeicao`, r.`ID`;
END$$
-- ExistemMarcacoesPeriodo (Periodo.ExisteMarcacoes, read as long): the period's live meals.
CREATE PROCEDURE `propExistemMarcacoesPeriodo`(p_ID BIGINT)
BEGIN
  DECLARE r BIGINT;
  SELECT COUNT(*) INTO r FROM `tblRefeicao` WHERE `refPeriodo` = p_ID AND `deleted` <> 1;
  SELECT r;
END$$
-- Refeicao_GetMultaStatus (read as int): the user's live meals with a fine on the day.
CREATE PROCEDURE `propRefeicao_GetMultaStatus`(p_UserID BIGINT, p_data DATETIME(3))
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblRefeicao` WHERE `refUtilizador` = p_UserID AND `deleted` <> 1 AND `IsMulta` = 1 AND DATE(`DataRefeicao`) = DATE(p_data);
  SELECT r;
END$$
-- RefeicaoHistoricoList: the consumptions (Consumo 1) of the user's meals of the day, period and
-- product; the records of that type of the user's meals from today on.
CREATE PROCEDURE `tblRefeicaoHistorico_clist_SelectRowByConsumos`(p_utilizadorID BIGINT, p_data DATETIME(3), p_periodoID BIGINT, p_produtoID BIGINT)
BEGIN
  SELECT h.* FROM `r_tblRefeicaoHistorico` h JOIN `tblRefeicao` r ON r.`ID` = h.`refRefeicao` AND r.`deleted` <> 1
   WHERE h.`deleted` <> 1 AND h.`Tipo` = 1 AND r.`refUtilizador` = p_utilizadorID AND r.`refPeriodo` = p_periodoID AND r.`refProduto` = p_produtoID
     AND DATE(r.`DataRefeicao`) = DATE(p_data)
   ORDER BY h.`Data`, h.`ID`;
END$$
-- (tblRefeicaoHistorico_clist_SelectRowByUtilizadorRefeicaoParaAnular, shortened)
CREATE PROCEDURE `tblRefeicaoHistorico_clist_SelectRowByUtilizadorRefeica_0ac3bc3c`(p_utid BIGINT, p_tipo INT)
BEGIN
  SELECT h.* FROM `r_tblRefeicaoHistorico` h JOIN `tblRefeicao` r ON r.`ID` = h.`refRefeicao` AND r.`deleted` <> 1
   WHERE h.`deleted` <> 1 AND h.`Tipo` = p_tipo AND r.`refUtilizador` = p_utid AND DATE(r.`DataRefeicao`) >= CURDATE()
   ORDER BY r.`DataRefeicao`, h.`ID`;
END$$
-- RefeitorioAgendaList: the canteens (RefeitorioID) each live schedule in force from datai to dataf
-- serves (AgendaID): its own and those linked to it.
CREATE PROCEDURE `tblRefeitorioAgenda_clist_SelectRowByDatas`(p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT x.`RefeitorioID`, x.`AgendaID` FROM (
    SELECT a.`refRefeitorio` AS `RefeitorioID`, a.`ID` AS `AgendaID` FROM `tblRefeicaoAgenda` a
     WHERE a.`deleted` <> 1 AND DATE(a.`Inicio`) <= DATE(p_dataf) AND DATE(a.`Fim`) >= DATE(p_datai) AND IFNULL(a.`refRefeitorio`, 0) <> 0
    UNION SELECT l.`refRefeitorio`, a.`ID` FROM `tblRefeicaoAgenda` a JOIN `tblRefeicaoAgendaRefeitorio` l ON l.`refRefeicaoAgenda` = a.`ID` AND l.`deleted` <> 1
     WHERE a.`deleted` <> 1 AND DATE(a.`Inicio`) <= DATE(p_dataf) AND DATE(a.`Fim`) >= DATE(p_datai)) x
   ORDER BY x.`AgendaID`, x.`RefeitorioID`;
END$$
DELIMITER ;
