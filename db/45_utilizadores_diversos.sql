-- Users' other lists and values (users' information grids, products' information, SIGA and Inovar totals, laundry,
-- messages, codes, images, fees and supplements): list and scalar procedures, from their names, arguments and callers.
DELIMITER $$
-- UtilizadorInfoList (the users grid): one row per live user with his code, ID card, process number, first live card's
-- number, full name, first group, client code (the client he is a dependant of), tier name in the school year, account
-- manager and the names of his access rules; filters as tblCartaoInfo_clist_Select's (0: none), TipoGrupo a group
-- type (0: any), ComCartao: only users with a live card, TipoIn: the group type is one the user is in (else not in).
CREATE PROCEDURE `tblUtilizadorInfo_clist_Select`(p_GrupoID BIGINT, p_TurmaID BIGINT, p_SemTurma TINYINT(1), p_Establecimento BIGINT, p_Regime BIGINT,
  p_Ciclo BIGINT, p_Ano BIGINT, p_TipoGrupo INT, p_ComCartao TINYINT(1), p_TipoIn TINYINT(1), p_anolectivo BIGINT)
BEGIN
  CALL `aux_NovosIds`();
  INSERT INTO `aux_ids` SELECT u.`ID`
    FROM `tblUtilizador` u
   WHERE u.`deleted` <> 1 AND `aux_NoAno`(u.`ID`, p_anolectivo)
     AND (p_GrupoID = 0 OR `aux_NoGrupo`(u.`ID`, p_GrupoID))
     AND (p_Establecimento = 0 OR EXISTS (SELECT 1 FROM `tblUtilizadorAnoLectivo` a WHERE a.`refUtilizador` = u.`ID` AND a.`deleted` <> 1
          AND a.`refEstabelecimento` = p_Establecimento AND (p_anolectivo = 0 OR a.`refAnoLectivo` = p_anolectivo)))
     AND (p_SemTurma = 0 OR NOT `aux_TemTurma`(u.`ID`, p_anolectivo))
     AND (p_TurmaID = 0 AND p_Regime = 0 AND p_Ciclo = 0 AND p_Ano = 0 OR EXISTS (SELECT 1 FROM `tblTurmaUtilizador` tu
          JOIN `tblTurma` tt ON tt.`ID` = tu.`refTurma` AND tt.`deleted` <> 1
          WHERE tu.`refUtilizador` = u.`ID` AND tu.`deleted` <> 1 AND (p_anolectivo = 0 OR tt.`refAnoLectivo` = p_anolectivo)
            AND (p_TurmaID = 0 OR tt.`ID` = p_TurmaID) AND (p_Regime = 0 OR tt.`refRegime` = p_Regime)
            AND (p_Ciclo = 0 OR tt.`refCiclo` = p_Ciclo) AND (p_Ano = 0 OR tt.`refAno` = p_Ano)))
     AND (p_TipoGrupo = 0 OR (EXISTS (SELECT 1 FROM `tblUtilizadorGrupos` l JOIN `tblUtilizadorGrupo` g ON g.`ID` = l.`refUtilizadorGrupo` AND g.`deleted` <> 1
          WHERE l.`refUtilizador` = u.`ID` AND l.`deleted` <> 1 AND g.`Tipo` = p_TipoGrupo)) = (p_TipoIn = 1))
     AND (p_ComCartao = 0 OR EXISTS (SELECT 1 FROM `tblCartao` c WHERE c.`refUtilizador` = u.`ID` AND c.`deleted` <> 1));
  CALL `aux_UtilizadorInfoIds`(p_anolectivo);
END$$
-- UtilizadorInfoList.GetAll / GetByGrupo / GetByEstado / GetByTipo: every live user's row / the group's / those in
-- the state / of the type (any school year).
CREATE PROCEDURE `tblUtilizadorInfo_clist_SelectAll`()
BEGIN
  CALL `tblUtilizadorInfo_clist_Select`(0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0);
END$$
CREATE PROCEDURE `tblUtilizadorInfo_clist_SelectAllByGrupo`(p_id BIGINT)
BEGIN
  CALL `tblUtilizadorInfo_clist_Select`(p_id, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0);
END$$
CREATE PROCEDURE `tblUtilizadorInfo_clist_SelectByUserEstado`(p_Estado INT)
BEGIN
  CALL `aux_NovosIds`();
  INSERT INTO `aux_ids` SELECT `ID` FROM `tblUtilizador` WHERE `deleted` <> 1 AND IFNULL(`Estado`, 0) = p_Estado;
  CALL `aux_UtilizadorInfoIds`(0);
END$$
CREATE PROCEDURE `tblUtilizadorInfo_clist_SelectByUserTipo`(p_Tipo INT)
BEGIN
  CALL `aux_NovosIds`();
  INSERT INTO `aux_ids` SELECT `ID` FROM `tblUtilizador` WHERE `deleted` <> 1 AND `Tipo` = p_Tipo;
  CALL `aux_UtilizadorInfoIds`(0);
END$$
-- The users of the local's access point that may pass it (an access rule whose profile covers the point; 0: any
-- point of the local).
CREATE PROCEDURE `tblUtilizadorInfo_clist_SelectAllByLocalPonto`(p_LocalID BIGINT, p_PontoID BIGINT)
BEGIN
  CALL `aux_NovosIds`();
  INSERT IGNORE INTO `aux_ids` SELECT ur.`refUtilizador` FROM `aux_UtilizadorRegra` ur
    JOIN `tblAcessoRegraProfiles` rp ON rp.`refAcessoRegra` = ur.`refAcessoRegra` AND rp.`deleted` <> 1
    JOIN `tblAcessoPonto` p ON p.`ID` = rp.`refAcessoPonto` AND p.`deleted` <> 1 AND p.`refAcessoLocal` = p_LocalID
   WHERE p_PontoID = 0 OR p.`ID` = p_PontoID;
  CALL `aux_UtilizadorInfoIds`(0);
END$$
-- Former users of the establishment: live users with a school year there but none in the current (latest active) year.
CREATE PROCEDURE `tblUtilizadorInfo_clist_SelectByExUtilizadores`(p_Establecimento BIGINT)
BEGIN
  CALL `aux_NovosIds`();
  INSERT IGNORE INTO `aux_ids` SELECT a.`refUtilizador` FROM `tblUtilizadorAnoLectivo` a
   WHERE a.`deleted` <> 1 AND (p_Establecimento = 0 OR a.`refEstabelecimento` = p_Establecimento)
     AND NOT EXISTS (SELECT 1 FROM `tblUtilizadorAnoLectivo` b WHERE b.`refUtilizador` = a.`refUtilizador` AND b.`deleted` <> 1
          AND b.`refAnoLectivo` = (SELECT MAX(al.`ID`) FROM `tblAnoLectivo` al WHERE al.`deleted` <> 1 AND al.`Activo` = 1));
  CALL `aux_UtilizadorInfoIds`(0);
END$$
-- The users of the establishment in the school year without a fingerprint.
CREATE PROCEDURE `tblUtilizadorInfo_clist_SelectByUserSemBiometria`(p_Establecimento BIGINT, p_anolectivo BIGINT)
BEGIN
  CALL `aux_NovosIds`();
  INSERT IGNORE INTO `aux_ids` SELECT u.`ID` FROM `tblUtilizador` u JOIN `tblUtilizadorAnoLectivo` a ON a.`refUtilizador` = u.`ID` AND a.`deleted` <> 1
      AND (p_anolectivo = 0 OR a.`refAnoLectivo` = p_anolectivo) AND (p_Establecimento = 0 OR a.`refEstabelecimento` = p_Establecimento)
   WHERE u.`deleted` <> 1 AND IFNULL(u.`FingerPrintNumber`, 0) = 0 AND IFNULL(u.`FingerPrint`, '') = ''
     AND NOT EXISTS (SELECT 1 FROM `BioTerminalFinger` f WHERE f.`refUtilizador` = u.`ID` AND f.`deleted` <> 1);
  CALL `aux_UtilizadorInfoIds`(0);
END$$
-- The users of the entity (tblUtilizadorEntidade, or their own) in the school year.
CREATE PROCEDURE `tblUtilizadorInfo_clist_SelectRowByEntidadeAnolectivo`(p_EntidadeID BIGINT, p_AnoLectivoID BIGINT)
BEGIN
  CALL `aux_NovosIds`();
  INSERT IGNORE INTO `aux_ids` SELECT u.`ID` FROM `tblUtilizador` u
   WHERE u.`deleted` <> 1 AND `aux_NoAno`(u.`ID`, p_AnoLectivoID) AND (u.`refEntidade` = p_EntidadeID
      OR EXISTS (SELECT 1 FROM `tblUtilizadorEntidade` e WHERE e.`refUtilizador` = u.`ID` AND e.`refEntidade` = p_EntidadeID AND e.`deleted` <> 1));
  CALL `aux_UtilizadorInfoIds`(0);
END$$
-- A fresh aux_ids (the users a grid procedure selects).
CREATE PROCEDURE `aux_NovosIds`()
BEGIN
  CREATE TEMPORARY TABLE IF NOT EXISTS `aux_ids` (`ID` BIGINT PRIMARY KEY);
  DELETE FROM `aux_ids`;
END$$
-- The users' grid rows of the users in aux_ids (the tier of the school year; 0: of the latest).
CREATE PROCEDURE `aux_UtilizadorInfoIds`(p_anolectivo BIGINT)
BEGIN
  SELECT IFNULL(u.`Codigo`, '') AS `Codigo`, IFNULL(u.`BI`, '') AS `BI`, u.`ID` AS `UtilizadorID`, IFNULL(u.`Processo`, 0) AS `Processo`,
         IFNULL((SELECT c.`CardNumber` FROM `tblCartao` c WHERE c.`refUtilizador` = u.`ID` AND c.`deleted` <> 1 ORDER BY c.`ID` LIMIT 1), 0) AS `CardNumber`,
         IFNULL(u.`NomeCompleto`, u.`Nome`) AS `NomeCompleto`,
         IFNULL((SELECT g.`Nome` FROM `tblUtilizadorGrupos` l JOIN `tblUtilizadorGrupo` g ON g.`ID` = l.`refUtilizadorGrupo` AND g.`deleted` <> 1
                  WHERE l.`refUtilizador` = u.`ID` AND l.`deleted` <> 1 ORDER BY l.`ID` LIMIT 1), '') AS `Grupo`,
         IFNULL((SELECT t.`Codigo` FROM `tblTerceiroDependente` d JOIN `tblTerceiro` t ON t.`ID` = d.`refTerceiro` AND t.`deleted` <> 1
                  WHERE d.`refUtilizador` = u.`ID` AND d.`deleted` <> 1 ORDER BY d.`ID` LIMIT 1), '') AS `TerceiroCodigo`,
         IFNULL((SELECT e.`Nome` FROM `tblUtilizadorAnoLectivo` a JOIN `tblEscaloes` e ON e.`ID` = a.`refEscalao`
                  WHERE a.`refUtilizador` = u.`ID` AND a.`deleted` <> 1 AND (p_anolectivo = 0 OR a.`refAnoLectivo` = p_anolectivo) ORDER BY a.`ID` DESC LIMIT 1), '') AS `Escalao`,
         IFNULL(u.`refGestorConta`, 0) AS `refGestorConta`,
         IFNULL((SELECT GROUP_CONCAT(DISTINCT r.`Nome` ORDER BY r.`Nome` SEPARATOR ', ') FROM `aux_UtilizadorRegra` ur
                  JOIN `tblAcessoRegra` r ON r.`ID` = ur.`refAcessoRegra` AND r.`deleted` <> 1 WHERE ur.`refUtilizador` = u.`ID`), '') AS `Regras`
    FROM `tblUtilizador` u JOIN `aux_ids` i ON i.`ID` = u.`ID`
   ORDER BY u.`Nome`, u.`ID`;
END$$
-- ProdutoInfoList (the products grid): each live product (of the product group; 0: every one) with its stock in the
-- warehouse and in all of them (as propProduto_Stock counts it), base price and first group's name; the active ones,
-- or (SelectInactivos) the inactive.
CREATE PROCEDURE `aux_ProdutoInfo`(p_GrupoID BIGINT, p_armazemid BIGINT, p_activos TINYINT(1))
BEGIN
  SELECT p.`ID` AS `ProdutoID`, IFNULL(p.`IsComposto`, 0) AS `IsComposto`, IFNULL(p.`Codigo`, '') AS `Codigo`, IFNULL(p.`Descricao`, '') AS `Descricao`,
         IFNULL((SELECT SUM(CASE WHEN io.`Tipo` IN (2, 4) THEN -io.`Quant` ELSE io.`Quant` END) FROM `tblProdutoIO` io
                  WHERE io.`refProduto` = p.`ID` AND io.`refArmazem` = p_armazemid AND io.`deleted` <> 1), 0) AS `StockDisplay`,
         IFNULL((SELECT SUM(CASE WHEN io.`Tipo` IN (2, 4) THEN -io.`Quant` ELSE io.`Quant` END) FROM `tblProdutoIO` io
                  WHERE io.`refProduto` = p.`ID` AND io.`deleted` <> 1), 0) AS `StockGeralDisplay`,
         IFNULL(p.`PrecoBase`, 0) AS `PrecoBase`,
         IFNULL((SELECT g.`Nome` FROM `tblProdutoGrupos` l JOIN `tblProdutoGrupo` g ON g.`ID` = l.`refProdutoGrupo` AND g.`deleted` <> 1
                  WHERE l.`refProduto` = p.`ID` AND l.`deleted` <> 1 ORDER BY l.`ID` LIMIT 1), '') AS `GrupoNome`
    FROM `tblProduto` p
   WHERE p.`deleted` <> 1 AND (IFNULL(p.`Activo`, 0) = 1) = (p_activos = 1)
     AND (p_GrupoID = 0 OR EXISTS (SELECT 1 FROM `tblProdutoGrupos` l WHERE l.`refProduto` = p.`ID` AND l.`refProdutoGrupo` = p_GrupoID AND l.`deleted` <> 1))
   ORDER BY p.`Descricao`, p.`ID`;
END$$
CREATE PROCEDURE `tblProdutoInfo_clist_Select`(p_GrupoID BIGINT, p_armazemid BIGINT)
BEGIN
  CALL `aux_ProdutoInfo`(p_GrupoID, p_armazemid, 1);
END$$
CREATE PROCEDURE `tblProdutoInfo_clist_SelectInactivos`(p_armazemid BIGINT)
BEGIN
  CALL `aux_ProdutoInfo`(0, p_armazemid, 0);
END$$
-- ProdutoList.SelectByEscalao: the live products with a live price for the tier.
CREATE PROCEDURE `tblProduto_clist_SelectRowByEscalao`(p_ID BIGINT)
BEGIN
  SELECT p.* FROM `r_tblProduto` p
   WHERE p.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblProdutoEscalao` e WHERE e.`refProduto` = p.`ID` AND e.`refEscalao` = p_ID AND e.`deleted` <> 1)
   ORDER BY p.`Descricao`, p.`ID`;
END$$
-- TerceiroValoresDividaList (clients in debt): each live client whose account balance is above zero, with that debt
-- and the days since his oldest unpaid movement.
CREATE PROCEDURE `customTerceiroValoresDivida_clist_SelectAll`()
BEGIN
  SELECT t.`ID` AS `TerceiroID`, IFNULL(t.`Codigo`, '') AS `Codigo`, IFNULL(t.`Nome`, '') AS `Nome`, IFNULL(t.`Telefone`, '') AS `Telefone`,
         CAST(s.`Divida` AS DECIMAL(19,6)) AS `Divida`, CAST(DATEDIFF(CURDATE(), s.`Desde`) AS SIGNED) AS `Dias`
    FROM `tblTerceiro` t
    JOIN (SELECT cc.`refPlano`, SUM(cc.`Valor`) AS `Divida`, MIN(CASE WHEN cc.`Valor` > 0 THEN cc.`Data` END) AS `Desde`
            FROM `tblPlanoCC` cc WHERE cc.`deleted` <> 1 GROUP BY cc.`refPlano`) s ON s.`refPlano` = t.`refPlano`
   WHERE t.`deleted` <> 1 AND s.`Divida` > 0
   ORDER BY `Dias` DESC, t.`Nome`;
END$$
-- AdultoList (adults authorised to collect pupils): each document number with its adult's name and how many live
-- pupils he may collect.
CREATE PROCEDURE `tblAdulto1_clist_SelectRowAll1`()
BEGIN
  SELECT a.`Doc`, MAX(a.`Nome`) AS `Nome`, CAST(COUNT(DISTINCT a.`refUtilizador`) AS SIGNED) AS `NumAlunos`
    FROM `tblUtilizadorAdultoAutorizado` a JOIN `tblUtilizador` u ON u.`ID` = a.`refUtilizador` AND u.`deleted` <> 1
   WHERE a.`deleted` <> 1 GROUP BY a.`Doc` ORDER BY `Nome`;
END$$
CREATE PROCEDURE `tblUtilizadorAdultoAutorizado_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblUtilizadorAdultoAutorizado` WHERE `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- UtilizadorAdultoAutorizadoList.GetByDoc / GetByUtilizador: the live authorisations of the adult's document / of the pupil.
CREATE PROCEDURE `tblUtilizadorAdultoAutorizado_clist_SelectRowByDoc`(p_Doc LONGTEXT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAdultoAutorizado` WHERE `Doc` = p_Doc AND `deleted` <> 1 ORDER BY `ID`;
END$$
CREATE PROCEDURE `tblUtilizadorAdultoAutorizado_clist_SelectRowByUtilizador`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorAdultoAutorizado` WHERE `refUtilizador` = p_ID AND `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- The school grades (tblTurma.Ano) of the year's live classes, each once.
CREATE PROCEDURE `tblDistinctAno_clist_SelectAll`(p_anolectivo BIGINT)
BEGIN
  SELECT DISTINCT `Ano` FROM `tblTurma` WHERE `deleted` <> 1 AND (p_anolectivo = 0 OR `refAnoLectivo` = p_anolectivo) AND IFNULL(`Ano`, '') <> '' ORDER BY `Ano`;
END$$
-- Inovar exports for a period: the staff's top-ups (the documents of top-up type Carregamento/Recargas 48 of users of
-- type funcionario 3), each product family's sales, and the canteen's meal revenue split into meals and fines.
CREATE PROCEDURE `tblInovarCarregamentosPorFuncionario_clist_Select`(p_Inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT CAST(IFNULL(SUM(d.`Total`), 0) AS DECIMAL(19,6)) AS `Total`
    FROM `tblDocumento` d JOIN `tblUtilizador` u ON u.`ID` = d.`refUtilizador` AND u.`Tipo` = 3
   WHERE d.`deleted` <> 1 AND IFNULL(d.`Anulado`, 0) = 0 AND d.`TipoDocumentoTipo` = 48 AND d.`Data` >= p_Inicio AND d.`Data` <= p_fim;
END$$
CREATE PROCEDURE `tblInovarMovimentosPorFamilia_clist_Select`(p_Inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT f.`ID`, f.`deleted`, f.`UPD`, f.`USR`, f.`PC`, IFNULL(f.`Nome`, '') AS `Nome`, IFNULL(f.`refSectorIRS`, 0) AS `refSectorIRS`,
         IFNULL(f.`Codigo`, '') AS `Codigo`, IFNULL(f.`refEntidade`, 0) AS `refEntidade`, IFNULL(f.`ExternalID`, '') AS `ExternalID`,
         CAST(IFNULL(SUM(l.`PrecoUnitario` * l.`Quant`), 0) AS DECIMAL(19,6)) AS `Total`, f.`ID` AS `refFamilia`
    FROM `tblFamilia` f JOIN `tblProduto` p ON p.`refFamilia` = f.`ID`
    JOIN `tblDocumentoLinha` l ON l.`refProduto` = p.`ID` AND l.`deleted` <> 1
    JOIN `tblDocumento` d ON d.`ID` = l.`refDocumento` AND d.`deleted` <> 1 AND IFNULL(d.`Anulado`, 0) = 0 AND d.`Data` >= p_Inicio AND d.`Data` <= p_fim
   WHERE f.`deleted` <> 1
   GROUP BY f.`ID` ORDER BY f.`Nome`;
END$$
CREATE PROCEDURE `tblInovarReceitasRefeitorioPorSubSidio_clist_Select`(p_Inicio DATETIME(3), p_fim DATETIME(3))
BEGIN
  SELECT CAST(IFNULL(SUM(CASE WHEN IFNULL(r.`IsMulta`, 0) = 0 THEN r.`CustoRefeicao` * IFNULL(r.`RefeicoesMarcadas`, 0) END), 0) AS DECIMAL(19,6)) AS `TotalRefeicoes`,
         CAST(IFNULL(SUM(CASE WHEN r.`IsMulta` = 1 THEN IFNULL(r.`ValorMulta`, 0) END), 0) AS DECIMAL(19,6)) AS `TotalMultas`
    FROM `tblRefeicao` r WHERE r.`deleted` <> 1 AND r.`DataRefeicao` >= p_Inicio AND r.`DataRefeicao` <= p_fim;
END$$
-- SIGA partner totals of a month: consumptions sent and not yet sent (consumption history rows of users with a SIGA
-- account, sent when tblConsumosEnviados has them) and meals booked; documents synchronised and not yet (tblSIGADocumento,
-- count and value); SIGA users, their SIGA accounts (ContaTipos.SIGA 8) and the accounts' balance.
CREATE PROCEDURE `tblTotaisConsumosSIGA_clist_Select`(p_mes INT, p_ano INT)
BEGIN
  SELECT CAST((SELECT COUNT(*) FROM `tblConsumosEnviados` e WHERE e.`deleted` <> 1 AND MONTH(e.`Data`) = p_mes AND YEAR(e.`Data`) = p_ano) AS SIGNED) AS `ConsumosEnviadas`,
         CAST((SELECT COUNT(*) FROM `tblRefeicaoHistorico` h JOIN `tblRefeicao` r ON r.`ID` = h.`refRefeicao`
                 JOIN `tblSIGAUtilizador` s ON s.`refUtilizador` = r.`refUtilizador` AND s.`deleted` <> 1
                WHERE h.`deleted` <> 1 AND h.`Tipo` = 1 AND MONTH(h.`Data`) = p_mes AND YEAR(h.`Data`) = p_ano
                  AND NOT EXISTS (SELECT 1 FROM `tblConsumosEnviados` e WHERE e.`refRefeicaoHistorico` = h.`ID` AND e.`deleted` <> 1)) AS SIGNED) AS `ConsumosPorEnviar`,
         CAST((SELECT IFNULL(SUM(r.`RefeicoesMarcadas`), 0) FROM `tblRefeicao` r JOIN `tblSIGAUtilizador` s ON s.`refUtilizador` = r.`refUtilizador` AND s.`deleted` <> 1
                WHERE r.`deleted` <> 1 AND MONTH(r.`DataRefeicao`) = p_mes AND YEAR(r.`DataRefeicao`) = p_ano) AS SIGNED) AS `RefeicoesMarcadas`;
END$$
CREATE PROCEDURE `tblTotaisDocumentosSIGA_clist_Select`(p_mes INT, p_ano INT)
BEGIN
  SELECT CAST(IFNULL(SUM(`Sincronizado` = 1), 0) AS SIGNED) AS `QuantidadeEnviados`, CAST(IFNULL(SUM(CASE WHEN `Sincronizado` = 1 THEN `Valor` END), 0) AS DECIMAL(19,6)) AS `TotalEnviados`,
         CAST(IFNULL(SUM(IFNULL(`Sincronizado`, 0) = 0), 0) AS SIGNED) AS `QuantidadePorEnviar`, CAST(IFNULL(SUM(CASE WHEN IFNULL(`Sincronizado`, 0) = 0 THEN `Valor` END), 0) AS DECIMAL(19,6)) AS `TotalPorEnviar`
    FROM `tblSIGADocumento` WHERE `deleted` <> 1 AND MONTH(`Data`) = p_mes AND YEAR(`Data`) = p_ano;
END$$
CREATE PROCEDURE `tblTotaisUtilizadoresSIGA_clist_Select`(p_mes INT, p_ano INT)
BEGIN
  SELECT CAST((SELECT COUNT(*) FROM `tblSIGAUtilizador` s WHERE s.`deleted` <> 1 AND s.`UPD` < MAKEDATE(p_ano, 1) + INTERVAL p_mes MONTH) AS SIGNED) AS `UtilizadorSIGA`,
         CAST((SELECT COUNT(*) FROM `tblUtilizadorConta` c WHERE c.`deleted` <> 1 AND c.`Tipo` = 8) AS SIGNED) AS `ContaSIGA`,
         CAST((SELECT IFNULL(SUM(cc.`Valor`), 0) FROM `tblPlanoCC` cc JOIN `tblUtilizadorConta` c ON c.`refPlano` = cc.`refPlano` AND c.`deleted` <> 1 AND c.`Tipo` = 8
                WHERE cc.`deleted` <> 1 AND cc.`Data` < MAKEDATE(p_ano, 1) + INTERVAL p_mes MONTH) AS SIGNED) AS `SaldoSIGA`;
END$$
-- ConsumosEnviados (SIGA): the consumptions sent today / in the month of the day.
CREATE PROCEDURE `tblConsumosEnviados_clist_SelectEnviadosHoje`()
BEGIN
  SELECT * FROM `r_tblConsumosEnviados` WHERE `deleted` <> 1 AND DATE(`Data`) = CURDATE() ORDER BY `Data`, `ID`;
END$$
CREATE PROCEDURE `tblConsumosEnviados_clist_SelectEnviadosMes`(p_dia DATETIME(3))
BEGIN
  SELECT * FROM `r_tblConsumosEnviados` WHERE `deleted` <> 1 AND YEAR(`Data`) = YEAR(p_dia) AND MONTH(`Data`) = MONTH(p_dia) ORDER BY `Data`, `ID`;
END$$
-- TotaisRefeicoesDiaList.GetByDia / GetByMes: the meals booked (still booked plus cancelled, as
-- corAgendaRefeicao_Dias counts them), eaten and cancelled on the day / in its month.
CREATE PROCEDURE `tblTotaisRefeicoesDia_clist_Select`(p_date DATETIME(3))
BEGIN
  SELECT CAST(IFNULL(SUM(IFNULL(`RefeicoesMarcadas`, 0) + IFNULL(`RefeicoesAnuladas`, 0)), 0) AS SIGNED) AS `Marcadas`,
         CAST(IFNULL(SUM(`RefeicoesConsumidas`), 0) AS SIGNED) AS `Consumidas`, CAST(IFNULL(SUM(`RefeicoesAnuladas`), 0) AS SIGNED) AS `Anuladas`
    FROM `tblRefeicao` WHERE `deleted` <> 1 AND DATE(`DataRefeicao`) = DATE(p_date);
END$$
CREATE PROCEDURE `tblTotaisRefeicoesDia_clist_SelectByMes`(p_date DATETIME(3))
BEGIN
  SELECT CAST(IFNULL(SUM(IFNULL(`RefeicoesMarcadas`, 0) + IFNULL(`RefeicoesAnuladas`, 0)), 0) AS SIGNED) AS `Marcadas`,
         CAST(IFNULL(SUM(`RefeicoesConsumidas`), 0) AS SIGNED) AS `Consumidas`, CAST(IFNULL(SUM(`RefeicoesAnuladas`), 0) AS SIGNED) AS `Anuladas`
    FROM `tblRefeicao` WHERE `deleted` <> 1 AND YEAR(`DataRefeicao`) = YEAR(p_date) AND MONTH(`DataRefeicao`) = MONTH(p_date);
END$$
-- The user's live meals whose product is of one of the two kinds (0: that kind not asked for), the newest first.
CREATE PROCEDURE `tblRefeicao_clist_SelectRowByUtilizador`(p_ID BIGINT, p_tipo1 INT, p_tipo2 INT)
BEGIN
  SELECT r.* FROM `r_tblRefeicao` r JOIN `tblProduto` p ON p.`ID` = r.`refProduto`
   WHERE r.`refUtilizador` = p_ID AND r.`deleted` <> 1 AND (p.`Tipo` = p_tipo1 OR (p_tipo2 <> 0 AND p.`Tipo` = p_tipo2))
   ORDER BY r.`DataRefeicao` DESC, r.`ID` DESC;
END$$
-- Laundry: a machine is occupied when it has a live occupation not yet freed (Status other than Livre 0; read as int 1).
CREATE PROCEDURE `propLavandariaOcupacao`(p_maquina BIGINT)
BEGIN
  DECLARE r INT;
  SELECT IF(EXISTS (SELECT 1 FROM `tblLavandariaOcupacao` WHERE `refLavandariaMaquina` = p_maquina AND `deleted` <> 1 AND IFNULL(`Status`, 0) <> 0), 1, 0) INTO r;
  SELECT r;
END$$
CREATE PROCEDURE `tblLavandariaOcupacao_clist_SelectRowByMaquinaOcupada`(p_Lavandaria BIGINT)
BEGIN
  SELECT * FROM `r_tblLavandariaOcupacao` WHERE `refLavandariaMaquina` = p_Lavandaria AND `deleted` <> 1 AND IFNULL(`Status`, 0) <> 0 ORDER BY `Inicio`, `ID`;
END$$
-- LavandariaProgramaList.SelectByMaquina: the live programmes of the machine (tblLavandariaProduto).
CREATE PROCEDURE `tblLavandariaPrograma_clist_SelectRowByMaquina`(p_maquinaid BIGINT)
BEGIN
  SELECT p.* FROM `r_tblLavandariaPrograma` p
   WHERE p.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblLavandariaProduto` l WHERE l.`refLavandariaPrograma` = p.`ID` AND l.`refLavandariaMaquina` = p_maquinaid AND l.`deleted` <> 1)
   ORDER BY p.`Numero`, p.`ID`;
END$$
-- LavandariaTraducaoList: the live laundry translations of the language.
CREATE PROCEDURE `tblLavandariaTraducao_clist_SelectRowByLingua`(p_linguaid BIGINT)
BEGIN
  SELECT * FROM `r_tblLavandariaTraducao` WHERE `refLanguage` = p_linguaid AND `deleted` <> 1 ORDER BY `Chave`, `ID`;
END$$
-- Utilizador.GetMensagensNovas / GetMensagensLeituraObrigatoria: the recipient's live messages not yet read whose
-- origin is live and still valid / those that ask a question (it has possible answers) not yet answered.
CREATE PROCEDURE `tblMensagemDestino_clist_SelectByDestinatarioNovaMensagem`(p_refDestinatario BIGINT)
BEGIN
  SELECT d.* FROM `r_tblMensagemDestino` d JOIN `tblMensagemOrigem` o ON o.`ID` = d.`refMensagemOrigem` AND o.`deleted` <> 1
   WHERE d.`refDestinatario` = p_refDestinatario AND d.`deleted` <> 1 AND d.`DataLeitura` IS NULL AND (o.`Validade` IS NULL OR o.`Validade` >= NOW(3))
   ORDER BY o.`DataEnvio`, d.`ID`;
END$$
CREATE PROCEDURE `tblMensagemDestino_clist_SelectByDestinatarioLeituraObrigatoria`(p_refDestinatario BIGINT)
BEGIN
  SELECT d.* FROM `r_tblMensagemDestino` d JOIN `tblMensagemOrigem` o ON o.`ID` = d.`refMensagemOrigem` AND o.`deleted` <> 1
   WHERE d.`refDestinatario` = p_refDestinatario AND d.`deleted` <> 1 AND d.`DataReposta` IS NULL AND IFNULL(d.`refPerguntaMensagemPossivel`, 0) = 0
     AND (o.`Validade` IS NULL OR o.`Validade` >= NOW(3))
     AND EXISTS (SELECT 1 FROM `tblMensagenPerguntaRepostasPossivel` p WHERE p.`refMensagemOrigem` = o.`ID` AND p.`deleted` <> 1)
   ORDER BY o.`DataEnvio`, d.`ID`;
END$$
-- The live sending-rule recipient rows that reach the user: his own, his groups', his classes' or their grades'.
CREATE PROCEDURE `tblMensagemRegraEnvioDestinatario_clist_SelectByUtilizador`(p_Utente BIGINT)
BEGIN
  SELECT r.* FROM `r_tblMensagemRegraEnvioDestinatario` r
   WHERE r.`deleted` <> 1 AND (r.`refUtente` = p_Utente OR `aux_NoGrupo`(p_Utente, r.`refGrupo`) OR `aux_NaTurma`(p_Utente, r.`refTurma`)
      OR (IFNULL(r.`refAno`, 0) <> 0 AND EXISTS (SELECT 1 FROM `tblTurmaUtilizador` tu JOIN `tblTurma` t ON t.`ID` = tu.`refTurma` AND t.`deleted` <> 1
          WHERE tu.`refUtilizador` = p_Utente AND tu.`deleted` <> 1 AND t.`refAno` = r.`refAno`)))
   ORDER BY r.`ID`;
END$$
-- OcorrenciaList.SelectByUtilizador: the live disciplinary occurrences the user is in (tblOcorrenciaUtilizador) or reported.
CREATE PROCEDURE `tblOcorrencia_clist_SelectRowByUtilizador`(p_userid BIGINT)
BEGIN
  SELECT o.* FROM `r_tblOcorrencia` o
   WHERE o.`deleted` <> 1 AND (o.`refutilizadorParticipante` = p_userid
      OR EXISTS (SELECT 1 FROM `tblOcorrenciaUtilizador` ou WHERE ou.`refOcorrencia` = o.`ID` AND ou.`refUtilizador` = p_userid AND ou.`deleted` <> 1))
   ORDER BY o.`DataRegisto` DESC, o.`ID` DESC;
END$$
-- PontosUtilizadorList.ListarPontos (the points to convert): each live user's points balance as one row, for those
-- with points left.
CREATE PROCEDURE `tblPontosUtilizador_clist_ListPontos`()
BEGIN
  SELECT MAX(p.`Data`) AS `Data`, 0 AS `deleted`, '' AS `Descricao`, MAX(p.`ID`) AS `ID`, 0 AS `PC`, CAST(SUM(p.`Pontos`) AS SIGNED) AS `Pontos`,
         p.`refUtilizador`, MAX(p.`UPD`) AS `UPD`, 0 AS `USR`
    FROM `tblPontosUtilizador` p JOIN `tblUtilizador` u ON u.`ID` = p.`refUtilizador` AND u.`deleted` <> 1
   WHERE p.`deleted` <> 1 GROUP BY p.`refUtilizador` HAVING SUM(p.`Pontos`) > 0 ORDER BY p.`refUtilizador`;
END$$
CREATE PROCEDURE `tblProcessamentoUtilizador_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblProcessamentoUtilizador` WHERE `deleted` <> 1 ORDER BY `refProcessamento`, `ID`;
END$$
CREATE PROCEDURE `tblProdAgenda_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblProdAgenda` WHERE `deleted` <> 1 ORDER BY `Data`, `ID`;
END$$
CREATE PROCEDURE `tblProdTurno_clist_SelectRowAll1`()
BEGIN
  SELECT * FROM `r_tblProdTurno` WHERE `deleted` <> 1 ORDER BY `Inicio`, `ID`;
END$$
-- The user's live Multibanco references that are active.
CREATE PROCEDURE `tblReferenciaUtilizador_clist_SelectRowByUtilizadorActivo`(p_userid BIGINT)
BEGIN
  SELECT * FROM `r_tblReferenciaUtilizador` WHERE `refUtilizador` = p_userid AND `deleted` <> 1 AND `Activa` = 1 ORDER BY `ID` DESC;
END$$
-- RelogioPerfilHorarioList (attendance clock): the live week schedules of the shift.
CREATE PROCEDURE `tblRelogioPerfilHorario_clist_SelectRowByTurno`(p_turnoid BIGINT)
BEGIN
  SELECT * FROM `r_tblRelogioPerfilHorario` WHERE `refRelogioTurno` = p_turnoid AND `deleted` <> 1 ORDER BY `Ano`, `Semana`, `ID`;
END$$
-- The user's live clock records from di to df.
CREATE PROCEDURE `tblRelogioRegisto_clist_SelectByUtilizadorPeriodo`(p_userid BIGINT, p_di DATETIME(3), p_df DATETIME(3))
BEGIN
  SELECT * FROM `r_tblRelogioRegisto` WHERE `refUtilizador` = p_userid AND `deleted` <> 1 AND `Data` >= p_di AND `Data` <= p_df ORDER BY `Data`, `ID`;
END$$
-- The live rooms of the block / in no block.
CREATE PROCEDURE `tblSala_clist_SelectRowByBloco`(p_Bloco BIGINT)
BEGIN
  SELECT * FROM `r_tblSala` WHERE `refSalaBloco` = p_Bloco AND `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
CREATE PROCEDURE `tblSala_clist_SelectRowByNotBloco`()
BEGIN
  SELECT * FROM `r_tblSala` WHERE IFNULL(`refSalaBloco`, 0) = 0 AND `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- TabelaCodigoList (codes given to rows of other tables): the live codes of the table (of its row).
CREATE PROCEDURE `tblTabelaCodigo_clist_SelectByTabela`(p_Nome LONGTEXT)
BEGIN
  SELECT * FROM `r_tblTabelaCodigo` WHERE `NomeTabela` = p_Nome AND `deleted` <> 1 ORDER BY `Codigo`, `ID`;
END$$
CREATE PROCEDURE `tblTabelaCodigo_clist_SelectByTabelaAndID`(p_Nome LONGTEXT, p_id BIGINT)
BEGIN
  SELECT * FROM `r_tblTabelaCodigo` WHERE `NomeTabela` = p_Nome AND `refID` = p_id AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- The next free numeric code of the code table (read as long).
CREATE PROCEDURE `propGetCodigo`()
BEGIN
  DECLARE r BIGINT;
  SELECT IFNULL(MAX(CAST(`Codigo` AS UNSIGNED)), 0) + 1 INTO r FROM `tblTabelaCodigo` WHERE `deleted` <> 1 AND `Codigo` REGEXP '^[0-9]+$';
  SELECT r;
END$$
-- Utilizador.CodigoExists (read as int): how many other live users have the code.
CREATE PROCEDURE `propUtilizadorCodigoExists`(p_UtilizadorID BIGINT, p_Codigo LONGTEXT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblUtilizador` WHERE `Codigo` = p_Codigo AND `ID` <> p_UtilizadorID AND `deleted` <> 1;
  SELECT r;
END$$
-- Utilizador (the TR2000 clock's special key): the number of the user's first live card; the system ID names this
-- installation's own database, so it narrows nothing.
CREATE PROCEDURE `propGetChaveTr2000`(p_UserID BIGINT, p_SysID LONGTEXT)
BEGIN
  DECLARE r BIGINT;
  SELECT `CardNumber` INTO r FROM `tblCartao` WHERE `refUtilizador` = p_UserID AND `deleted` <> 1 ORDER BY `ID` LIMIT 1;
  SELECT r;
END$$
-- PartnersLog.GetLastNumber (read as long): the value of the kind's latest live partner log.
CREATE PROCEDURE `propGetLastPartnersLog`(p_tipo INT)
BEGIN
  DECLARE r BIGINT;
  SELECT `Valor` INTO r FROM `logPartners` WHERE `Tipo` = p_tipo AND `deleted` <> 1 ORDER BY `ID` DESC LIMIT 1;
  SELECT r;
END$$
-- Utilizador.CanSellPosParque (NULL: no rule links the product to the user): the user's live access rule row for the
-- product (tblAcessoRegraUtilizador).
CREATE PROCEDURE `propGetRegraProdutoUser`(p_Produto BIGINT, p_utilizador BIGINT)
BEGIN
  DECLARE r BIGINT;
  SELECT MIN(`ID`) INTO r FROM `tblAcessoRegraUtilizador` WHERE `refProduto` = p_Produto AND `refUtilizador` = p_utilizador AND `deleted` <> 1;
  SELECT r;
END$$
-- CopierList / CopierProdutoList (a product's copiers): the live copiers whose default product it is / the live
-- size-and-kind rows of it.
CREATE PROCEDURE `tblCopier_clist_SelectRowByProdutoID`(p_ProdutoID BIGINT)
BEGIN
  SELECT * FROM `r_tblCopier` WHERE `refProduto` = p_ProdutoID AND `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
CREATE PROCEDURE `tblCopierProduto_clist_SelectRowByProdutoID`(p_ProdutoID BIGINT)
BEGIN
  SELECT * FROM `r_tblCopierProduto` WHERE `refProduto` = p_ProdutoID AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- The live user kind (custom) with that name.
CREATE PROCEDURE `tblCustomTipoUtente_clist_GetByName`(p_Name LONGTEXT)
BEGIN
  SELECT * FROM `r_tblCustomTipoUtente` WHERE `nome` = p_Name AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- CustomUtilizadorList.GetUpdates (terminal sync): the users' custom rows changed after data up to datalimite.
CREATE PROCEDURE `tblCustomUtilizador_clist_SelectRowByUpdates`(p_data DATETIME(3), p_datalimite DATETIME(3))
BEGIN
  SELECT * FROM `r_tblCustomUtilizador` WHERE `UPD` > p_data AND `UPD` <= p_datalimite ORDER BY `UPD`, `ID`;
END$$
-- EntidadeList.GetByUtilizador: the live entities of the user (his own and tblUtilizadorEntidade's).
CREATE PROCEDURE `tblEntidade_clist_SelectRowByUtilizador`(p_ID BIGINT)
BEGIN
  SELECT e.* FROM `r_tblEntidade` e
   WHERE e.`deleted` <> 1 AND (EXISTS (SELECT 1 FROM `tblUtilizador` u WHERE u.`ID` = p_ID AND u.`refEntidade` = e.`ID`)
      OR EXISTS (SELECT 1 FROM `tblUtilizadorEntidade` l WHERE l.`refUtilizador` = p_ID AND l.`refEntidade` = e.`ID` AND l.`deleted` <> 1))
   ORDER BY e.`Nome`, e.`ID`;
END$$
-- Images: the live pictures of the kind that something uses (a user's or product's refImagem); the users' pictures
-- of the kind, a page of 100 at a time (pagenumber from 1); the pictures of the kind changed after LastUpd.
CREATE PROCEDURE `tblImagem_clist_SelectByTipoWithAssociation`(p_Tipo INT)
BEGIN
  SELECT i.* FROM `r_tblImagem` i
   WHERE i.`deleted` <> 1 AND i.`Tipo` = p_Tipo AND (EXISTS (SELECT 1 FROM `tblUtilizador` u WHERE u.`refImagem` = i.`ID` AND u.`deleted` <> 1)
      OR EXISTS (SELECT 1 FROM `tblProduto` p WHERE p.`refImagem` = i.`ID` AND p.`deleted` <> 1))
   ORDER BY i.`Nome`, i.`ID`;
END$$
CREATE PROCEDURE `tblImagem_clist_SelectRowByUtilizadoresTipo`(p_Tipo INT, p_pagenumber INT)
BEGIN
  DECLARE salto INT DEFAULT (GREATEST(p_pagenumber, 1) - 1) * 100;
  SELECT i.* FROM `r_tblImagem` i
   WHERE i.`deleted` <> 1 AND i.`Tipo` = p_Tipo AND EXISTS (SELECT 1 FROM `tblUtilizador` u WHERE u.`refImagem` = i.`ID` AND u.`deleted` <> 1)
   ORDER BY i.`ID` LIMIT 100 OFFSET salto;
END$$
CREATE PROCEDURE `tblImagem_clist_SelectRowUpdatesByTipo`(p_Tipo INT, p_LastUpd DATETIME(3))
BEGIN
  SELECT * FROM `r_tblImagem` WHERE `Tipo` = p_Tipo AND `UPD` > p_LastUpd ORDER BY `UPD`, `ID`;
END$$
-- The live support articles of the school year.
CREATE PROCEDURE `tblUtilizadorArtigoApoio_clist_SelectRowAll1`(p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorArtigoApoio` WHERE `deleted` <> 1 AND (p_anolectivo = 0 OR `refAnoLectivo` = p_anolectivo) ORDER BY `refUtilizador`, `ID`;
END$$
-- UtilizadorSuplementoList.SelectByUtilizador: the user's live supplements of the school year.
CREATE PROCEDURE `tblUtilizadorSuplemento_clist_SelectRowByUtilizador`(p_userid BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT * FROM `r_tblUtilizadorSuplemento` WHERE `refUtilizador` = p_userid AND `deleted` <> 1 AND IFNULL(`refAnoLectivo`, 0) = p_anolectivo ORDER BY `DataI`, `ID`;
END$$
-- Utilizador.GrupoByConta: the live groups of the users whose account has that plan.
CREATE PROCEDURE `tblUtilizadorGrupo_clist_SelecRowByPlanoID`(p_PlanoID BIGINT)
BEGIN
  SELECT g.* FROM `r_tblUtilizadorGrupo` g
   WHERE g.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblUtilizadorGrupos` l JOIN `tblUtilizadorConta` c ON c.`refUtilizador` = l.`refUtilizador` AND c.`deleted` <> 1
      WHERE l.`refUtilizadorGrupo` = g.`ID` AND l.`deleted` <> 1 AND c.`refPlano` = p_PlanoID)
   ORDER BY g.`Nome`, g.`ID`;
END$$
-- UtilizadorGrupoList (attendance on a terminal): the user's live groups linked to the access point for attendance
-- (a live tblAcessosUtilizador row of the user there).
CREATE PROCEDURE `tblUtilizadorGrupo_clist_SelecRowByV2Assiduidade`(p_UtilizadorID BIGINT, p_AcessoPontoID BIGINT)
BEGIN
  SELECT g.* FROM `r_tblUtilizadorGrupo` g
   WHERE g.`deleted` <> 1 AND `aux_NoGrupo`(p_UtilizadorID, g.`ID`)
     AND EXISTS (SELECT 1 FROM `tblAcessosUtilizador` a WHERE a.`refUtilizador` = p_UtilizadorID AND a.`refAcessoPonto` = p_AcessoPontoID AND a.`deleted` <> 1)
   ORDER BY g.`Nome`, g.`ID`;
END$$
-- The live groups of users with recurring fees of the product (ID: the product's ID as text).
CREATE PROCEDURE `tblUtilizadorGrupo_clist_SelectRowByAvencas`(p_ID LONGTEXT)
BEGIN
  SELECT g.* FROM `r_tblUtilizadorGrupo` g
   WHERE g.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblUtilizadorGrupos` l JOIN `tblUtilizadorAvenca` a ON a.`refUtilizador` = l.`refUtilizador` AND a.`deleted` <> 1
      WHERE l.`refUtilizadorGrupo` = g.`ID` AND l.`deleted` <> 1 AND CAST(a.`refProduto` AS CHAR) = p_ID)
   ORDER BY g.`Nome`, g.`ID`;
END$$
-- The live groups of the kind (PlanoAlimentar: the group type).
CREATE PROCEDURE `tblUtilizadorGrupo_clist_SelectRowByPlanoAlimentar`(p_PlanoAlimentar INT)
BEGIN
  SELECT * FROM `r_tblUtilizadorGrupo` WHERE `Tipo` = p_PlanoAlimentar AND `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- UtilizadorGrupo.GetByExternalID: the live groups with the ExternalID.
CREATE PROCEDURE `tblUtilizadorGrupo_clist_SelectRowBy_ExternalID`(p_CodigoExtra LONGTEXT)
BEGIN
  SELECT * FROM `r_tblUtilizadorGrupo` WHERE `ExternalID` = p_CodigoExtra AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- The user's live pending sales (tblVendaPendente over its document line; in force on the date).
CREATE PROCEDURE `tblVendaPendente_clist_SelectRowByUtilizador`(p_Utilizador BIGINT)
BEGIN
  SELECT v.* FROM `r_tblVendaPendente` v JOIN `tblDocumentoLinha` l ON l.`ID` = v.`refDocumentoLinha` JOIN `tblDocumento` d ON d.`ID` = l.`refDocumento`
   WHERE v.`deleted` <> 1 AND d.`refUtilizador` = p_Utilizador AND d.`deleted` <> 1 ORDER BY v.`Inicio`, v.`ID`;
END$$
CREATE PROCEDURE `tblVendaPendente_clist_SelectRowByUtilizadorData`(p_Utilizador BIGINT, p_data DATETIME(3))
BEGIN
  SELECT v.* FROM `r_tblVendaPendente` v JOIN `tblDocumentoLinha` l ON l.`ID` = v.`refDocumentoLinha` JOIN `tblDocumento` d ON d.`ID` = l.`refDocumento`
   WHERE v.`deleted` <> 1 AND d.`refUtilizador` = p_Utilizador AND d.`deleted` <> 1
     AND (IFNULL(v.`InicioActivo`, 0) = 0 OR DATE(v.`Inicio`) <= DATE(p_data)) AND (IFNULL(v.`FimActivo`, 0) = 0 OR DATE(v.`Fim`) >= DATE(p_data))
   ORDER BY v.`Inicio`, v.`ID`;
END$$
-- Vending machines' sales of the day: each live document line of a vending machine's document (date and time as
-- text, product code, quantity, unit, the user's process number and name).
CREATE PROCEDURE `tblVendingInfo_clist_SelectByDia`(p_Dia DATETIME(3))
BEGIN
  SELECT DATE_FORMAT(d.`Data`, '%Y-%m-%d') AS `Data`, DATE_FORMAT(d.`Data`, '%H:%i:%s') AS `Hora`, IFNULL(p.`Codigo`, '') AS `Codigo`,
         IFNULL(l.`Quant`, 0) AS `Quant`, IFNULL(p.`Unidade`, '') AS `Unidade`, IFNULL(u.`Processo`, 0) AS `Processo`, IFNULL(u.`Nome`, '') AS `Nome`
    FROM `tblDocumento` d JOIN `tblDocumentoLinha` l ON l.`refDocumento` = d.`ID` AND l.`deleted` <> 1
    JOIN `tblProduto` p ON p.`ID` = l.`refProduto` LEFT JOIN `tblUtilizador` u ON u.`ID` = d.`refUtilizador`
   WHERE d.`deleted` <> 1 AND IFNULL(d.`refVending`, 0) <> 0 AND DATE(d.`Data`) = DATE(p_Dia)
   ORDER BY d.`Data`, l.`ID`;
END$$
-- VendingProdutoList (a user at a vending machine): the machine's live products the user may not buy (a live
-- restriction of the product for him, his group, class, tier or class: tblProdutoRestricao not a permission).
CREATE PROCEDURE `tblVendingProduto_clist_SelectBloqueadosByUserVending`(p_userID BIGINT, p_vendingID BIGINT)
BEGIN
  SELECT vp.* FROM `r_tblVendingProduto` vp
   WHERE vp.`deleted` <> 1 AND vp.`refVending` = p_vendingID AND EXISTS (SELECT 1 FROM `tblProdutoRestricao` r
      WHERE r.`refProduto` = vp.`refProduto` AND r.`deleted` <> 1 AND IFNULL(r.`IsPermissao`, 0) = 0
        AND (r.`refUtilizador` = p_userID OR `aux_NoGrupo`(p_userID, r.`refUtilizadorGrupo`) OR `aux_NaTurma`(p_userID, r.`refTurma`)
          OR EXISTS (SELECT 1 FROM `tblUtilizadorAnoLectivo` a WHERE a.`refUtilizador` = p_userID AND a.`deleted` <> 1 AND a.`refEscalao` = r.`refEscalao`)
          OR EXISTS (SELECT 1 FROM `tblUtilizador` u WHERE u.`ID` = p_userID AND u.`refUtilizadorClasse` = r.`refClasse` AND IFNULL(r.`refClasse`, 0) <> 0)))
   ORDER BY vp.`Nome`, vp.`ID`;
END$$
-- VendingList.GetByEstablecimento: the live vending machines of the establishment.
CREATE PROCEDURE `tblVending_clist_SelectEstablecimento`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblVending` WHERE `refEstablecimento` = p_ID AND `deleted` <> 1 ORDER BY `Nome`, `ID`;
END$$
-- WebMenu.Childs: the live menu tree entries under the parent.
CREATE PROCEDURE `tblWebMenuTree_SelectByParentID`(p_ParentID BIGINT)
BEGIN
  SELECT * FROM `r_tblWebMenuTree` WHERE IFNULL(`ParentID`, 0) = p_ParentID AND `deleted` <> 1 ORDER BY `ID`;
END$$
DELIMITER ;
