-- Web-service bodies: list (clist) and scalar (prop) procedures, written from their names,
-- arguments and callers. As for access control: a passage (tblUtilizadorAcesso) was let through when Manual or
-- when TipoAcesso holds AccessValidation.Invalid (5); a pupil is in a class through a live
-- tblTurmaUtilizador row; Horario.DiaDaSemana is .NET's DayOfWeek (Sunday 0).
-- The live terminals of each local: those of its live points, named on the terminal (refAcessoPonto)
-- or linked to the point by tblAcessoTerminal (as WSAcessoPonto.Save links them).
CREATE VIEW `BioTerminalLocal` AS
  SELECT DISTINCT t.`ID` AS `refBioTerminal`, p.`refAcessoLocal` FROM `BioTerminal` t
    JOIN `tblAcessoPonto` p ON p.`deleted` <> 1 AND (p.`ID` = t.`refAcessoPonto` OR EXISTS (SELECT 1 FROM `tblAcessoTerminal` l
         WHERE l.`refAcessoPonto` = p.`ID` AND l.`refBioterminal` = t.`ID` AND l.`deleted` <> 1))
   WHERE t.`deleted` <> 1;
DELIMITER $$
-- WSUtilizadorAcesso.GetByLocalPeriodo: the live passages of the local from p_inicio to p_fim,
-- both bounds to the second.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByLocalPeriodoAoSegundo`(p_localID BIGINT, p_inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso`
   WHERE `deleted` <> 1 AND `refLocal` = p_localID AND `Data` BETWEEN p_inicio AND p_fim
   ORDER BY `Data`, `ID`;
END$$
-- WSUtilizadorAcesso.GetByLocalPeriodoTipo: the same, at the local's points whose terminal reads
-- for access (p_modo 1: BioTerminal.Modo Acesso, 0) or for attendance (p_modo 0: TempoPresenca,
-- 3), as WSAcessoPonto.Save sets them; a point's terminal is linked by tblAcessoTerminal.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByLocalPeriodoTipoAoSegundo`(p_localID BIGINT, p_inicio DATETIME(3), p_fim DATETIME(3), p_modo INT)
BEGIN
  SELECT a.* FROM `r_tblUtilizadorAcesso` a
   WHERE a.`deleted` <> 1 AND a.`refLocal` = p_localID AND a.`Data` BETWEEN p_inicio AND p_fim
     AND EXISTS (SELECT 1 FROM `BioTerminal` t
       WHERE t.`deleted` <> 1 AND t.`Modo` = IF(p_modo = 1, 0, 3)
         AND (t.`refAcessoPonto` = a.`refPontoAcesso` OR EXISTS (SELECT 1 FROM `tblAcessoTerminal` l
              WHERE l.`refBioterminal` = t.`ID` AND l.`refAcessoPonto` = a.`refPontoAcesso` AND l.`deleted` <> 1)))
   ORDER BY a.`Data`, a.`ID`;
END$$
-- WSUtilizadorAcesso.GetByPeriodo: every live passage from p_inicio to p_fim, to the second.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByPeriodoAoSegundo`(p_inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso`
   WHERE `deleted` <> 1 AND `Data` BETWEEN p_inicio AND p_fim
   ORDER BY `Data`, `ID`;
END$$
-- WSUtilizadorAcesso.GetByID(minid, numberofRows): at most p_rows live passages from ID p_minID on.
CREATE PROCEDURE `tblUtilizadorAcesso_clist_SelectRowByID`(p_minID BIGINT, p_rows BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAcesso` WHERE `deleted` <> 1 AND `ID` >= p_minID ORDER BY `ID` LIMIT p_rows;
END$$
-- WSAcessoContagem.GetUltimoAcessoByTurmaDia: for each pupil of the class with a passage let
-- through between the dates (whole days), the process number and on how many days.
CREATE PROCEDURE `AcessosDias_clist_SelectByTurmaDatas`(p_turmaID BIGINT, p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT u.`Processo`, CAST(COUNT(DISTINCT DATE(a.`Data`)) AS INT) AS `Dias`
    FROM `tblTurmaUtilizador` tu
    JOIN `tblUtilizador` u ON u.`ID` = tu.`refUtilizador` AND u.`deleted` <> 1
    JOIN `tblUtilizadorAcesso` a ON a.`refUtilizador` = u.`ID` AND a.`deleted` <> 1
         AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5)
         AND DATE(a.`Data`) BETWEEN DATE(p_datai) AND DATE(p_dataf)
   WHERE tu.`refTurma` = p_turmaID AND tu.`deleted` <> 1
   GROUP BY u.`ID`, u.`Processo`
   ORDER BY u.`Processo`;
END$$
-- WSUltimoAcesso.GetUltimoAcessoByTurmaDia: for each pupil of the class let through that day, the
-- process number and the time of the last such passage.
CREATE PROCEDURE `UltimoAcesso_clist_SelectByTurmaDia`(p_turmaID BIGINT, p_dia DATETIME(3))
BEGIN
  SELECT u.`Processo`, MAX(a.`Data`) AS `Data`
    FROM `tblTurmaUtilizador` tu
    JOIN `tblUtilizador` u ON u.`ID` = tu.`refUtilizador` AND u.`deleted` <> 1
    JOIN `tblUtilizadorAcesso` a ON a.`refUtilizador` = u.`ID` AND a.`deleted` <> 1
         AND (a.`Manual` = 1 OR a.`TipoAcesso` = 5) AND DATE(a.`Data`) = DATE(p_dia)
   WHERE tu.`refTurma` = p_turmaID AND tu.`deleted` <> 1
   GROUP BY u.`ID`, u.`Processo`
   ORDER BY u.`Processo`;
END$$
-- WSAcessoSala.GetAssiduidade: the live room passages between the dates that fall in a lesson of
-- the teacher (a live timetable row of the room that names the teacher in tblHorarioSalaProfessor):
-- on its weekday, from p_tolerancia minutes before its start to p_tolerancia minutes after its end.
CREATE PROCEDURE `tblAcessoSala_clist_SelectAssiduidade`(p_profID BIGINT, p_datai DATETIME(3), p_dataf DATETIME(3), p_tolerancia INT)
BEGIN
  SELECT s.* FROM `r_tblAcessoSala` s
   WHERE s.`deleted` <> 1 AND s.`Data` BETWEEN p_datai AND p_dataf
     AND EXISTS (SELECT 1 FROM `tblHorarioSalaProfessor` hp
       JOIN `tblHorarioSala` hs ON hs.`ID` = hp.`refHorarioSala` AND hs.`deleted` <> 1
       JOIN `tblHorario` h ON h.`ID` = hs.`refHorario` AND h.`deleted` <> 1
      WHERE hp.`refProfessor` = p_profID AND hp.`deleted` <> 1 AND hs.`refSala` = s.`refSala`
        AND h.`DiaDaSemana` = DAYOFWEEK(s.`Data`) - 1
        AND TIME(s.`Data`) BETWEEN SUBTIME(TIME(h.`Inicio`), SEC_TO_TIME(p_tolerancia * 60))
                               AND ADDTIME(TIME(h.`Fim`), SEC_TO_TIME(p_tolerancia * 60)))
   ORDER BY s.`Data`, s.`ID`;
END$$
-- WSBioRegisto.ProcessarAcessosTerminais: the terminal's live requests of that type not yet processed.
CREATE PROCEDURE `BioRegistoWS_clist_SelectRowNaoProcessados`(p_terminalID BIGINT, p_tipo INT)
BEGIN
  SELECT * FROM `r_BioRegistoWS`
   WHERE `deleted` <> 1 AND `refBioTerminal` = p_terminalID AND `Tipo` = p_tipo AND IFNULL(`Processado`, 0) = 0
   ORDER BY `ID`;
END$$
-- UtilizadorRegistosList.Constroi: takes the user off the terminal's schedules of that type; the
-- number of links deleted.
CREATE PROCEDURE `propClearScheduleUtilizador`(p_userID BIGINT, p_terminalID BIGINT, p_tipo INT)
BEGIN
  UPDATE `BioScheduleUser` su JOIN `BioSchedule` s ON s.`ID` = su.`refSchedule` AND s.`Tipo` = p_tipo
     SET su.`deleted` = 1, su.`UPD` = NOW(3)
   WHERE su.`refUtilizador` = p_userID AND su.`refBioTerminal` = p_terminalID AND su.`deleted` <> 1;
  SELECT CAST(ROW_COUNT() AS INT);
END$$
-- WSBioRegisto.ProcessarAcessosTerminais (after clearUtilizadores): the terminal's live schedules of
-- that type left with no user are deleted with their time windows, stamped p_data; how many.
CREATE PROCEDURE `propClearSchedule`(p_data DATETIME(3), p_terminalID BIGINT, p_tipo INT)
BEGIN
  DECLARE n INT;
  CREATE TEMPORARY TABLE IF NOT EXISTS `tmpClearSchedule` (`ID` BIGINT PRIMARY KEY);
  DELETE FROM `tmpClearSchedule`;
  INSERT INTO `tmpClearSchedule` SELECT s.`ID` FROM `BioSchedule` s
   WHERE s.`refBioTerminal` = p_terminalID AND s.`Tipo` = p_tipo AND s.`deleted` <> 1
     AND NOT EXISTS (SELECT 1 FROM `BioScheduleUser` u WHERE u.`refSchedule` = s.`ID` AND u.`deleted` <> 1);
  SET n = ROW_COUNT();
  UPDATE `BioScheduleTime` SET `deleted` = 1, `UPD` = p_data
   WHERE `deleted` <> 1 AND `refSchedule` IN (SELECT `ID` FROM `tmpClearSchedule`);
  UPDATE `BioSchedule` SET `deleted` = 1, `UPD` = p_data WHERE `ID` IN (SELECT `ID` FROM `tmpClearSchedule`);
  DROP TEMPORARY TABLE `tmpClearSchedule`;
  SELECT n;
END$$
-- WSBioUtilizadorAcessoTerminal.RemoveTodos: every user taken off the local's terminals (their live
-- access rows and schedule links are deleted); the number of rows deleted.
CREATE PROCEDURE `propBioRemoveAllUserLocal`(p_localID BIGINT)
BEGIN
  DECLARE n INT;
  UPDATE `BioUtilizadorAcessoTerminal` SET `deleted` = 1, `UPD` = NOW(3)
   WHERE `deleted` <> 1 AND `refTerminalID` IN (SELECT `refBioTerminal` FROM `BioTerminalLocal` WHERE `refAcessoLocal` = p_localID);
  SET n = ROW_COUNT();
  UPDATE `BioScheduleUser` SET `deleted` = 1, `UPD` = NOW(3)
   WHERE `deleted` <> 1 AND `refBioTerminal` IN (SELECT `refBioTerminal` FROM `BioTerminalLocal` WHERE `refAcessoLocal` = p_localID);
  SELECT CAST(n + ROW_COUNT() AS INT);
END$$
-- WSBioUtilizadorAcessoTerminal.Remove: the user of that external ID taken off the local's terminals
-- as above; NULL (a failure the caller reports) when no live user has that external ID.
CREATE PROCEDURE `propBioRemoveUserLocal`(p_localID BIGINT, p_user LONGTEXT)
BEGIN
  DECLARE u BIGINT DEFAULT NULL;
  DECLARE n INT;
  SELECT MIN(`ID`) INTO u FROM `tblUtilizador` WHERE `deleted` <> 1 AND `ExternalID` = p_user AND p_user <> '';
  IF u IS NULL THEN
    SELECT NULL;
  ELSE
    UPDATE `BioUtilizadorAcessoTerminal` SET `deleted` = 1, `UPD` = NOW(3)
     WHERE `deleted` <> 1 AND `refUtilizadorID` = u AND `refTerminalID` IN (SELECT `refBioTerminal` FROM `BioTerminalLocal` WHERE `refAcessoLocal` = p_localID);
    SET n = ROW_COUNT();
    UPDATE `BioScheduleUser` SET `deleted` = 1, `UPD` = NOW(3)
     WHERE `deleted` <> 1 AND `refUtilizador` = u AND `refBioTerminal` IN (SELECT `refBioTerminal` FROM `BioTerminalLocal` WHERE `refAcessoLocal` = p_localID);
    SELECT CAST(n + ROW_COUNT() AS INT);
  END IF;
END$$
DELIMITER ;
DELIMITER $$
-- WSMarcarRefeicao.GetRefeicaoNaoExportada: the live meals still booked between the dates (whole
-- days) that no live export row names (RefeicaoMarcacaoExport.InsertMarcacao stores the meal's ID
-- in refMarcacao).
CREATE PROCEDURE `tblRefeicao_clist_SelectRowByNaoExportadas`(p_datai DATETIME(3), p_dataf DATETIME(3))
BEGIN
  SELECT r.* FROM `r_tblRefeicao` r
   WHERE r.`deleted` <> 1 AND r.`RefeicoesMarcadas` > 0 AND DATE(r.`DataRefeicao`) BETWEEN DATE(p_datai) AND DATE(p_dataf)
     AND NOT EXISTS (SELECT 1 FROM `tblRefeicaoMarcacaoExport` e WHERE e.`refMarcacao` = r.`ID` AND e.`deleted` <> 1)
   ORDER BY r.`DataRefeicao`, r.`ID`;
END$$
-- RefeicaoList.GetByDocumento (WSMarcarRefeicao.CompraRefeicaoPeriodosSemCusto): the live meals with a
-- live movement on a line of the document.
CREATE PROCEDURE `tblRefeicao_clist_SelectRowByDocumento`(p_ID BIGINT)
BEGIN
  SELECT r.* FROM `r_tblRefeicao` r
   WHERE r.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblRefeicaoHistorico` h
     JOIN `tblDocumentoLinha` l ON l.`ID` = h.`refDocumentoLinha` AND l.`refDocumento` = p_ID
    WHERE h.`refRefeicao` = r.`ID` AND h.`deleted` <> 1)
   ORDER BY r.`DataRefeicao`, r.`ID`;
END$$
-- IntegracaoSIGA.GetRefeicoes, RefeicaoList.GetParaAnulacao (ProdutoRefeicao.Anula: WSCancelarRefeicao):
-- the user's live meals of that day, period, canteen (0: any) and product, the latest first. (tblRefeicao_clist_SelectRowByUtilizadorDataPeriodoRefeitorioProdutoParaAnular, shortened)
CREATE PROCEDURE `tblRefeicao_clist_SelectRowByUtilizadorDataPeriodoRefei_150d3a79`(p_ID BIGINT, p_data DATETIME(3), p_periodoID BIGINT, p_refeitorioID BIGINT, p_produtoID BIGINT)
BEGIN
  SELECT * FROM `r_tblRefeicao`
   WHERE `deleted` <> 1 AND `refUtilizador` = p_ID AND DATE(`DataRefeicao`) = DATE(p_data)
     AND `refPeriodo` = p_periodoID AND (p_refeitorioID = 0 OR `refRefeitorio` = p_refeitorioID) AND `refProduto` = p_produtoID
   ORDER BY `ID` DESC;
END$$
-- IntegracaoSIGA.GetRefeicoes (users with several meals a day): the user's live meal the platform
-- names by its id (IndetificadorRefeicao).
CREATE PROCEDURE `tblRefeicao_clist_SelectRowByIndetificadorRefeicao`(p_userID BIGINT, p_id BIGINT)
BEGIN
  SELECT * FROM `r_tblRefeicao`
   WHERE `deleted` <> 1 AND `refUtilizador` = p_userID AND `IndetificadorRefeicao` = p_id ORDER BY `ID` DESC;
END$$
-- IntegracaoSIGA.SendRefeicoes, RefeicaoHistoricoList.PorEnviarHoje/PorEnviarMes: the live
-- consumptions and cancelled consumptions (RefeicaoMarcacaoTipos 1, 3) from the day of p_data on
-- that no live tblConsumosEnviados row marks as sent.
CREATE PROCEDURE `tblRefeicaoHistorico_clist_SelectConsumosAfterDate`(p_data DATETIME(3))
BEGIN
  SELECT h.* FROM `r_tblRefeicaoHistorico` h
   WHERE h.`deleted` <> 1 AND h.`Tipo` IN (1, 3) AND h.`Data` >= DATE(p_data)
     AND NOT EXISTS (SELECT 1 FROM `tblConsumosEnviados` e WHERE e.`refRefeicaoHistorico` = h.`ID` AND e.`deleted` <> 1)
   ORDER BY h.`Data`, h.`ID`;
END$$
-- WSTotaisRefeicao.GetByDia: one row a live meal of the day: the user (external ID, process,
-- name, type, first live group), booked and eaten, the establishment (MISI code, name), canteen,
-- escalão, unit price (CustoRefeicao) and fine (ValorMulta), period, product, and the meal's class
-- with its year. Columns in tblTotaisRefeicoesWS.InitFromReader order.
CREATE PROCEDURE `tblTotaisRefeicoesWS_clist_SelectByDia`(p_dia DATETIME(3))
BEGIN
  SELECT r.`DataRefeicao` AS `Dia`, u.`ID` AS `UtilizadorID`, u.`ExternalID` AS `UtExternalID`, u.`Processo`, u.`Nome`,
         r.`RefeicoesMarcadas` AS `Marcadas`, r.`RefeicoesConsumidas` AS `Consumidas`, e.`IDMISI`, e.`Nome` AS `Escola`,
         r.`refRefeitorio`, es.`Nome` AS `EscalaoNome`, es.`ExternalID`, IFNULL(r.`ValorMulta`, 0) AS `Multa`,
         IFNULL(r.`CustoRefeicao`, 0) AS `PrecoUnitario`, g.`Nome` AS `GrupoNome`, g.`ExternalID` AS `GrupoExternalID`,
         u.`Tipo`, r.`CustoRefeicao`, r.`IsMulta`, r.`ValorMulta`, r.`refEscalao`, pe.`Tipo` AS `TipoPeriodo`,
         r.`refPeriodo` AS `PeriodoID`, p.`Descricao` AS `ProdutoNome`, t.`ID` AS `TurmaID`, t.`Nome` AS `TurmaNome`,
         a.`ID` AS `AnoID`, a.`Nome` AS `AnoNome`
    FROM `tblRefeicao` r
    JOIN `tblUtilizador` u ON u.`ID` = r.`refUtilizador`
    LEFT JOIN `tblEstablecimento` e ON e.`ID` = r.`refEstabelecimento`
    LEFT JOIN `tblEscaloes` es ON es.`ID` = r.`refEscalao`
    LEFT JOIN `tblUtilizadorGrupo` g ON g.`ID` = (SELECT MIN(x.`refUtilizadorGrupo`) FROM `tblUtilizadorGrupos` x
         WHERE x.`refUtilizador` = u.`ID` AND x.`deleted` <> 1)
    LEFT JOIN `tblProdPeriodo` pe ON pe.`ID` = r.`refPeriodo`
    LEFT JOIN `tblProduto` p ON p.`ID` = r.`refProduto`
    LEFT JOIN `tblTurma` t ON t.`ID` = r.`refTurma`
    LEFT JOIN `tblAno` a ON a.`ID` = t.`refAno`
   WHERE r.`deleted` <> 1 AND DATE(r.`DataRefeicao`) = DATE(p_dia)
   ORDER BY u.`Nome`, r.`refPeriodo`, r.`ID`;
END$$
DELIMITER ;
DELIMITER $$
-- TotaisExternalIDList (WSTotaisExternalID.GetTotais*): how many live rows of a kind have an external
-- ID and how many have none: school years (tblAno), cycles (tblTurmaCiclo), user groups, timetable
-- rows, classes, users, and the users of one group.
CREATE PROCEDURE `tblTotaisExternalID_clist_SelectAno`()
BEGIN
  SELECT CAST(IFNULL(SUM(IFNULL(`ExternalID`, '') <> ''), 0) AS INT), CAST(IFNULL(SUM(IFNULL(`ExternalID`, '') = ''), 0) AS INT) FROM `tblAno` WHERE `deleted` <> 1;
END$$
CREATE PROCEDURE `tblTotaisExternalID_clist_SelectCiclo`()
BEGIN
  SELECT CAST(IFNULL(SUM(IFNULL(`ExternalID`, '') <> ''), 0) AS INT), CAST(IFNULL(SUM(IFNULL(`ExternalID`, '') = ''), 0) AS INT) FROM `tblTurmaCiclo` WHERE `deleted` <> 1;
END$$
CREATE PROCEDURE `tblTotaisExternalID_clist_SelectGrupo`()
BEGIN
  SELECT CAST(IFNULL(SUM(IFNULL(`ExternalID`, '') <> ''), 0) AS INT), CAST(IFNULL(SUM(IFNULL(`ExternalID`, '') = ''), 0) AS INT) FROM `tblUtilizadorGrupo` WHERE `deleted` <> 1;
END$$
CREATE PROCEDURE `tblTotaisExternalID_clist_SelectHorario`()
BEGIN
  SELECT CAST(IFNULL(SUM(IFNULL(`ExternalID`, '') <> ''), 0) AS INT), CAST(IFNULL(SUM(IFNULL(`ExternalID`, '') = ''), 0) AS INT) FROM `tblHorario` WHERE `deleted` <> 1;
END$$
CREATE PROCEDURE `tblTotaisExternalID_clist_SelectTurma`()
BEGIN
  SELECT CAST(IFNULL(SUM(IFNULL(`ExternalID`, '') <> ''), 0) AS INT), CAST(IFNULL(SUM(IFNULL(`ExternalID`, '') = ''), 0) AS INT) FROM `tblTurma` WHERE `deleted` <> 1;
END$$
CREATE PROCEDURE `tblTotaisExternalID_clist_SelectUtilizador`()
BEGIN
  SELECT CAST(IFNULL(SUM(IFNULL(`ExternalID`, '') <> ''), 0) AS INT), CAST(IFNULL(SUM(IFNULL(`ExternalID`, '') = ''), 0) AS INT) FROM `tblUtilizador` WHERE `deleted` <> 1;
END$$
CREATE PROCEDURE `tblTotaisExternalID_clist_SelectUtilizadorByGrupo`(p_grupoID BIGINT)
BEGIN
  SELECT CAST(IFNULL(SUM(IFNULL(u.`ExternalID`, '') <> ''), 0) AS INT), CAST(IFNULL(SUM(IFNULL(u.`ExternalID`, '') = ''), 0) AS INT)
    FROM `tblUtilizador` u
   WHERE u.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblUtilizadorGrupos` g
     WHERE g.`refUtilizador` = u.`ID` AND g.`refUtilizadorGrupo` = p_grupoID AND g.`deleted` <> 1);
END$$
-- WSProdutoIO.GetBy*Datas: the live stock movements between the dates (whole days) of the
-- product; of the products of a live product group; of the products whose family is in the IRS
-- sector; of the products of the family.
CREATE PROCEDURE `tblProdutoIO_clist_SelectRowByProdutoDatas`(p_ID BIGINT, p_inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblProdutoIO`
   WHERE `deleted` <> 1 AND `refProduto` = p_ID AND DATE(`Data`) BETWEEN DATE(p_inicio) AND DATE(p_fim) ORDER BY `Data`, `ID`;
END$$
CREATE PROCEDURE `tblProdutoIO_clist_SelectRowByGrupoDatas`(p_ID BIGINT, p_inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT io.* FROM `r_tblProdutoIO` io
   WHERE io.`deleted` <> 1 AND DATE(io.`Data`) BETWEEN DATE(p_inicio) AND DATE(p_fim)
     AND EXISTS (SELECT 1 FROM `tblProdutoGrupos` g WHERE g.`refProduto` = io.`refProduto` AND g.`refProdutoGrupo` = p_ID AND g.`deleted` <> 1)
   ORDER BY io.`Data`, io.`ID`;
END$$
CREATE PROCEDURE `tblProdutoIO_clist_SelectRowBySectorIRSDatas`(p_ID BIGINT, p_inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT io.* FROM `r_tblProdutoIO` io
    JOIN `tblProduto` p ON p.`ID` = io.`refProduto`
    JOIN `tblFamilia` f ON f.`ID` = p.`refFamilia` AND f.`refSectorIRS` = p_ID
   WHERE io.`deleted` <> 1 AND DATE(io.`Data`) BETWEEN DATE(p_inicio) AND DATE(p_fim)
   ORDER BY io.`Data`, io.`ID`;
END$$
CREATE PROCEDURE `tblProdutoIO_clist_SelectRowByFamiliaDatas`(p_ID BIGINT, p_inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT io.* FROM `r_tblProdutoIO` io JOIN `tblProduto` p ON p.`ID` = io.`refProduto` AND p.`refFamilia` = p_ID
   WHERE io.`deleted` <> 1 AND DATE(io.`Data`) BETWEEN DATE(p_inicio) AND DATE(p_fim)
   ORDER BY io.`Data`, io.`ID`;
END$$
-- WSProdutoIO.GetStock / SetStockDataArmazem: the product's stock at the date, in every warehouse or in
-- one, counted as propProduto_Stock counts it; NULL when it has no movement up to then.
CREATE PROCEDURE `propProduto_StockAData`(p_ID BIGINT, p_data DATETIME(3))
BEGIN
  CALL `propProduto_Stock`(p_ID, 0, p_data);
END$$
CREATE PROCEDURE `propProduto_StockADataArmazem`(p_ID BIGINT, p_data DATETIME(3), p_armazem BIGINT)
BEGIN
  CALL `propProduto_Stock`(p_ID, p_armazem, p_data);
END$$
-- IvaList.SelectByTax (WSProduto.IvaTaxa, the credit note's exempt rate): the live VAT rates equal to
-- the fraction given.
CREATE PROCEDURE `tblIva_clist_SelectRowByTax`(p_tax DOUBLE)
BEGIN
  SELECT * FROM `r_tblIva` WHERE `deleted` <> 1 AND ABS(`Taxa` - p_tax) < 0.000001 ORDER BY `ID`;
END$$
DELIMITER ;
DELIMITER $$
-- DocumentoList.SelectByPeriodo (WSDocumento.GetDocumentosVendasByDatas): the live documents dated
-- from the day of p_inicio to that of p_fim.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByPeriodo`(p_inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND DATE(`Data`) BETWEEN DATE(p_inicio) AND DATE(p_fim) ORDER BY `Data`, `ID`;
END$$
-- DocumentoList.SelectByPeriodoSubsidiada (WSDocumento.GetSubsidiadosByDatas): the same, paid from a
-- subsidised account (tblUtilizadorConta.Tipo ContaTipos.Subsidiada, 1).
CREATE PROCEDURE `tblDocumento_clist_SelectRowByPeriodoSubsidiada`(p_inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT d.* FROM `r_tblDocumento` d JOIN `tblUtilizadorConta` c ON c.`ID` = d.`refUtilizadorConta` AND c.`Tipo` = 1
   WHERE d.`deleted` <> 1 AND DATE(d.`Data`) BETWEEN DATE(p_inicio) AND DATE(p_fim) ORDER BY d.`Data`, d.`ID`;
END$$
-- WSDocumento.GetAllNotExported: the live documents between the dates (whole days) of the user and
-- of the client or supplier (0: any) with no live transfer row (DocumentoTransferido).
CREATE PROCEDURE `tblDocumento_clist_SelectToExport`(p_inicio DATETIME(3), p_fim DATETIME(3), p_utilizadorID BIGINT, p_terceiroID BIGINT)
BEGIN
  SELECT d.* FROM `r_tblDocumento` d
   WHERE d.`deleted` <> 1 AND DATE(d.`Data`) BETWEEN DATE(p_inicio) AND DATE(p_fim)
     AND (p_utilizadorID = 0 OR d.`refUtilizador` = p_utilizadorID) AND (p_terceiroID = 0 OR d.`refTerceiro` = p_terceiroID)
     AND NOT EXISTS (SELECT 1 FROM `tblDocumentoTransferido` t WHERE t.`refDocumento` = d.`ID` AND t.`deleted` <> 1)
   ORDER BY d.`Data`, d.`ID`;
END$$
-- DocumentoList.SelectByID: the live document of that ID.
CREATE PROCEDURE `tblDocumento_clist_SelectRowByID`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblDocumento` WHERE `deleted` <> 1 AND `ID` = p_ID;
END$$
-- DocumentoLinhaList.GetByFamiliaDatas: the live lines of the family's products on live documents
-- between the dates (whole days) of users of the class (0: any).
CREATE PROCEDURE `tblDocumentoLinha_clist_SelectRowByFamiliaDatas`(p_familiaID BIGINT, p_inicio DATETIME(3), p_fim DATETIME(3), p_classeID BIGINT)
BEGIN
  SELECT l.* FROM `r_tblDocumentoLinha` l
    JOIN `tblProduto` p ON p.`ID` = l.`refProduto` AND p.`refFamilia` = p_familiaID
    JOIN `tblDocumento` d ON d.`ID` = l.`refDocumento` AND d.`deleted` <> 1
         AND DATE(d.`Data`) BETWEEN DATE(p_inicio) AND DATE(p_fim) AND (p_classeID = 0 OR d.`refUtilizadorClasse` = p_classeID)
   WHERE l.`deleted` <> 1 ORDER BY d.`Data`, l.`refDocumento`, l.`Ordem`, l.`ID`;
END$$
CREATE PROCEDURE `tblSala_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblSala` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- CartaoList.GetAtribuidosAfterDate (WSCartao.SelectAtribuidosAfterDate): the live cards held by a
-- user and written since p_data.
CREATE PROCEDURE `tblCartao_clist_SelectAtribuidosAfterDate`(p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblCartao` WHERE `deleted` <> 1 AND IFNULL(`refUtilizador`, 0) <> 0 AND `UPD` >= p_data ORDER BY `UPD`, `ID`;
END$$
-- SIGAUtilizador.GetByIDUtilizador: the user's live link to the school platform (SIGA).
CREATE PROCEDURE `tblSIGAUtilizador_clist_SelectByIDUtilizador`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblSIGAUtilizador` WHERE `deleted` <> 1 AND `refUtilizador` = p_ID ORDER BY `ID`;
END$$
-- IntegracaoSIGA.GetSaldoByUtilizadorEGuarda: the SIGA wallet balance kept for the user, 0 when none.
CREATE PROCEDURE `propSaldoSIGA`(p_UtilizadorID BIGINT)
BEGIN
  DECLARE r DECIMAL(18,4);
  SELECT IFNULL((SELECT `Saldo` FROM `tblSIGAUtilizador` WHERE `deleted` <> 1 AND `refUtilizador` = p_UtilizadorID
                  ORDER BY `ID` LIMIT 1), 0) INTO r;
  SELECT r;
END$$
-- IntegracaoSIGA.SendMovimentos: the live documents queued for the platform and not yet sent, up to
-- p_data; with p_usaData (the re-sends) those from the day of p_data on.
CREATE PROCEDURE `tblSIGADocumento_clist_SelectNaoSincronizados`(p_data DATETIME(3), p_usaData TINYINT(1))
BEGIN
  SELECT * FROM `r_tblSIGADocumento`
   WHERE `deleted` <> 1 AND IFNULL(`Sincronizado`, 0) = 0
     AND IF(p_usaData, `Data` >= DATE(p_data), `Data` <= p_data)
   ORDER BY `Data`, `ID`;
END$$
-- SIGADocumento.QuantidadeSyncronizadorHoje/TotalSyncronizadorHoje: the live documents sent today.
CREATE PROCEDURE `tblSIGADocumento_clist_SelectSincronizadosHoje`()
BEGIN
  SELECT * FROM `r_tblSIGADocumento`
   WHERE `deleted` <> 1 AND `Sincronizado` = 1 AND DATE(`DataSincronizacao`) = CURDATE() ORDER BY `DataSincronizacao`, `ID`;
END$$
-- IntegracaoSIGA.SendMovimentos ("Movimentos mes"): of the live documents queued for the platform and
-- dated in the month of p_dia, how many were sent, their total value, and how many were not.
CREATE PROCEDURE `propSIGAMovimentosSincronizadosMes`(p_dia DATETIME(3))
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblSIGADocumento`
   WHERE `deleted` <> 1 AND `Sincronizado` = 1 AND `Data` >= DATE_FORMAT(p_dia, '%Y-%m-01') AND `Data` < DATE_FORMAT(p_dia, '%Y-%m-01') + INTERVAL 1 MONTH;
  SELECT r;
END$$
CREATE PROCEDURE `propSIGAMovimentosSincronizadosMesTotal`(p_dia DATETIME(3))
BEGIN
  DECLARE r DECIMAL(18,4);
  SELECT IFNULL(SUM(`Valor`), 0) INTO r FROM `tblSIGADocumento`
   WHERE `deleted` <> 1 AND `Sincronizado` = 1 AND `Data` >= DATE_FORMAT(p_dia, '%Y-%m-01') AND `Data` < DATE_FORMAT(p_dia, '%Y-%m-01') + INTERVAL 1 MONTH;
  SELECT r;
END$$
CREATE PROCEDURE `propSIGAMovimentosNaoSincronizadosMes`(p_dia DATETIME(3))
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblSIGADocumento`
   WHERE `deleted` <> 1 AND IFNULL(`Sincronizado`, 0) = 0 AND `Data` >= DATE_FORMAT(p_dia, '%Y-%m-01') AND `Data` < DATE_FORMAT(p_dia, '%Y-%m-01') + INTERVAL 1 MONTH;
  SELECT r;
END$$
DELIMITER ;
DELIMITER $$
-- Plano.IsInCaixaAberta (the cash a web-service top-up posts to is opened when it is not): the type
-- of the plan's latest live open (AbrirCaixa 2) or close (FechoCaixa 0) row; NULL when it has none.
CREATE PROCEDURE `propFechoCaixaLastAbertoFechado`(p_planoID BIGINT)
BEGIN
  DECLARE r INT DEFAULT NULL;
  SELECT `Tipo` INTO r FROM `tblFechoCaixa`
   WHERE `deleted` <> 1 AND `refPlano` = p_planoID AND `Tipo` IN (0, 2) ORDER BY `Data` DESC, `ID` DESC LIMIT 1;
  SELECT r;
END$$
DELIMITER ;
DELIMITER $$
-- SalaList.GetAll (WSSala.GetAll): every live room, by name.
CREATE PROCEDURE `tblSala_clist_SelectRowAllOrderByNome`()
BEGIN
  SELECT * FROM `r_tblSala` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
DELIMITER ;
