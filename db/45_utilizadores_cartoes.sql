-- Cards and card requests (CartaoList, CartaoPedido, CartaoInfoList): list and scalar procedures, from their
-- names, arguments and callers. A card is free when it names no user (refUtilizador 0 or NULL).
DELIMITER $$
-- Cartao.Atribuir / Utilizador (a user's cards of one technology): the user's live cards of the technology.
CREATE PROCEDURE `tblCartao_clist_SelectByUtilizadorTipoTecnologia`(p_Tipo BIGINT, p_refUtilizador BIGINT)
BEGIN
  SELECT * FROM `r_tblCartao` WHERE `refUtilizador` = p_refUtilizador AND `refTipoTecnologia` = p_Tipo AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- CartaoList.GetByEstado: the live cards in the state.
CREATE PROCEDURE `tblCartao_clist_SelectRowAllByEstado`(p_Estado INT)
BEGIN
  SELECT * FROM `r_tblCartao` WHERE `Estado` = p_Estado AND `deleted` <> 1 ORDER BY `CardNumber`, `ID`;
END$$
-- CartaoList.SelectAllFree / GetAllFree / GetFreeByEstado / GetByTipo: the live free cards (in the state / of the type).
CREATE PROCEDURE `tblCartao_clist_SelectRowAllFree`()
BEGIN
  SELECT * FROM `r_tblCartao` WHERE IFNULL(`refUtilizador`, 0) = 0 AND `deleted` <> 1 ORDER BY `CardNumber`, `ID`;
END$$
CREATE PROCEDURE `tblCartao_clist_SelectRowAllFreeByEstado`(p_estado INT)
BEGIN
  SELECT * FROM `r_tblCartao` WHERE IFNULL(`refUtilizador`, 0) = 0 AND `Estado` = p_estado AND `deleted` <> 1 ORDER BY `CardNumber`, `ID`;
END$$
CREATE PROCEDURE `tblCartao_clist_SelectRowFreeByTipo`(p_Tipo INT)
BEGIN
  SELECT * FROM `r_tblCartao` WHERE IFNULL(`refUtilizador`, 0) = 0 AND `Tipo` = p_Tipo AND `deleted` <> 1 ORDER BY `CardNumber`, `ID`;
END$$
-- CartaoList.SelectAtribuidosFPI: the live cards given to a user that carry a fingerprint.
CREATE PROCEDURE `tblCartao_clist_SelectRowByAtribuidosFPI`()
BEGIN
  SELECT * FROM `r_tblCartao`
   WHERE IFNULL(`refUtilizador`, 0) <> 0 AND `deleted` <> 1 AND (IFNULL(`FingerPrintNumber`, 0) > 0 OR IFNULL(`FingerPrint`, '') <> '')
   ORDER BY `CardNumber`, `ID`;
END$$
-- CartaoList.GetOcupadosByNumber: the live cards with the number that are given to a user.
CREATE PROCEDURE `tblCartao_clist_SelectRowByCardNumberOcupados`(p_CardNumber BIGINT)
BEGIN
  SELECT * FROM `r_tblCartao` WHERE `CardNumber` = p_CardNumber AND IFNULL(`refUtilizador`, 0) <> 0 AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- CartaoList.SelectByGrupoTurma: the live cards of the users of the group in the class.
CREATE PROCEDURE `tblCartao_clist_SelectRowByGrupoTurma`(p_Grupo BIGINT, p_Turma BIGINT)
BEGIN
  SELECT c.* FROM `r_tblCartao` c JOIN `tblUtilizador` u ON u.`ID` = c.`refUtilizador` AND u.`deleted` <> 1
   WHERE c.`deleted` <> 1 AND `aux_NoGrupo`(u.`ID`, p_Grupo) AND `aux_NaTurma`(u.`ID`, p_Turma)
   ORDER BY u.`Nome`, c.`ID`;
END$$
-- CartaoInfoList.GetByGrupoTurma / GetByUtilizador / GetAll: the live cards with their user's name, first group, the
-- card kind's name, the user's entity and account manager; each ID argument 0 filters nothing; Livre: the free cards
-- instead; SemTurma: the users in no class of the school year; class filters (class, regime, cycle, grade) on the
-- users' classes of that year.
CREATE PROCEDURE `tblCartaoInfo_clist_Select`(p_GrupoID BIGINT, p_TurmaID BIGINT, p_SemTurma TINYINT(1), p_Establecimento BIGINT, p_Regime BIGINT,
  p_Ciclo BIGINT, p_Ano BIGINT, p_Livre TINYINT(1), p_Utilizador BIGINT, p_anolectivo BIGINT)
BEGIN
  SELECT c.`ID` AS `CartaoID`, c.`CardNumber`, IFNULL(u.`NomeCompleto`, '') AS `NomeCompleto`,
         IFNULL((SELECT g.`Nome` FROM `tblUtilizadorGrupos` l JOIN `tblUtilizadorGrupo` g ON g.`ID` = l.`refUtilizadorGrupo` AND g.`deleted` <> 1
                  WHERE l.`refUtilizador` = u.`ID` AND l.`deleted` <> 1 ORDER BY l.`ID` LIMIT 1), '') AS `Grupo`,
         IFNULL(t.`Nome`, '') AS `TipoNome`, IFNULL(e.`Nome`, '') AS `EntidadeNome`, IFNULL(c.`Estado`, 0) AS `Estado`, IFNULL(u.`refGestorConta`, 0) AS `refGestorConta`
    FROM `tblCartao` c LEFT JOIN `tblUtilizador` u ON u.`ID` = c.`refUtilizador` AND u.`deleted` <> 1
    LEFT JOIN `tblCartaoTipo` t ON t.`ID` = c.`Tipo` LEFT JOIN `tblEntidade` e ON e.`ID` = u.`refEntidade`
   WHERE c.`deleted` <> 1
     AND (CASE WHEN p_Livre = 1 THEN IFNULL(c.`refUtilizador`, 0) = 0 ELSE u.`ID` IS NOT NULL END)
     AND (p_Utilizador = 0 OR u.`ID` = p_Utilizador)
     AND (p_GrupoID = 0 OR `aux_NoGrupo`(u.`ID`, p_GrupoID))
     AND (p_Establecimento = 0 OR c.`refEstablecimento` = p_Establecimento OR EXISTS (SELECT 1 FROM `tblUtilizadorAnoLectivo` a
          WHERE a.`refUtilizador` = u.`ID` AND a.`deleted` <> 1 AND a.`refEstabelecimento` = p_Establecimento AND (p_anolectivo = 0 OR a.`refAnoLectivo` = p_anolectivo)))
     AND (p_SemTurma = 0 OR NOT `aux_TemTurma`(u.`ID`, p_anolectivo))
     AND (p_TurmaID = 0 AND p_Regime = 0 AND p_Ciclo = 0 AND p_Ano = 0 OR EXISTS (SELECT 1 FROM `tblTurmaUtilizador` tu
          JOIN `tblTurma` tt ON tt.`ID` = tu.`refTurma` AND tt.`deleted` <> 1
          WHERE tu.`refUtilizador` = u.`ID` AND tu.`deleted` <> 1 AND (p_anolectivo = 0 OR tt.`refAnoLectivo` = p_anolectivo)
            AND (p_TurmaID = 0 OR tt.`ID` = p_TurmaID) AND (p_Regime = 0 OR tt.`refRegime` = p_Regime)
            AND (p_Ciclo = 0 OR tt.`refCiclo` = p_Ciclo) AND (p_Ano = 0 OR tt.`refAno` = p_Ano)))
   ORDER BY u.`Nome`, c.`CardNumber`, c.`ID`;
END$$
-- CartaoPedidoLinha.IsProcessado / IsPedido (read as int; 0: processed, all of them: just ordered): how many of the
-- request's live lines have no live processing line yet.
CREATE PROCEDURE `propCartaoPedidoIsProcessado`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblCartaoPedidoLinha` l
   WHERE l.`refCartaoPedido` = p_ID AND l.`deleted` <> 1
     AND NOT EXISTS (SELECT 1 FROM `tblCartaoPedidoProcessamentoLinha` pl WHERE pl.`refCartaoPedidoLinha` = l.`ID` AND pl.`deleted` <> 1);
  SELECT r;
END$$
-- CartaoPedidoLinhaList: the request's live lines of the kind / of users with a photo; a user's live lines in
-- requests not yet processed (CartaoPedidoEstados Processado 2).
CREATE PROCEDURE `tblCartaoPedidoLinha_clist_SelectRowByCartaoPedidoTipo`(p_refCartaoPedidoID BIGINT, p_tipo INT)
BEGIN
  SELECT * FROM `r_tblCartaoPedidoLinha` WHERE `refCartaoPedido` = p_refCartaoPedidoID AND `Tipo` = p_tipo AND `deleted` <> 1 ORDER BY `ID`;
END$$
-- tblCartaoPedidoLinha_clist_SelectRowByCartaoPedidoUtilizadoresWithFoto, shortened as Sige3Database calls it:
CREATE PROCEDURE `tblCartaoPedidoLinha_clist_SelectRowByCartaoPedidoUtili_60e54071`(p_refCartaoPedidoID BIGINT)
BEGIN
  SELECT l.* FROM `r_tblCartaoPedidoLinha` l JOIN `tblUtilizador` u ON u.`ID` = l.`refUtilizador` AND IFNULL(u.`refImagem`, 0) <> 0
   WHERE l.`refCartaoPedido` = p_refCartaoPedidoID AND l.`deleted` <> 1 ORDER BY l.`ID`;
END$$
CREATE PROCEDURE `tblCartaoPedidoLinha_clist_SelectRowPendenteByUtilizador`(p_refUtilizador BIGINT)
BEGIN
  SELECT l.* FROM `r_tblCartaoPedidoLinha` l JOIN `tblCartaoPedido` p ON p.`ID` = l.`refCartaoPedido` AND p.`deleted` <> 1 AND IFNULL(p.`Estado`, 0) <> 2
   WHERE l.`refUtilizador` = p_refUtilizador AND l.`deleted` <> 1 ORDER BY l.`ID`;
END$$
-- The live request with that ID.
CREATE PROCEDURE `tblCartaoPedido_clist_SelectRowByCartaoPedido`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblCartaoPedido` WHERE `ID` = p_ID AND `deleted` <> 1;
END$$
-- CartaoPedidoList (requests sent): the live requests ordered, processed or partly processed, the newest first.
CREATE PROCEDURE `tblCartaoPedido_clist_SelectRowByPedidosAndProcessados`()
BEGIN
  SELECT * FROM `r_tblCartaoPedido` WHERE `deleted` <> 1 AND `Estado` IN (1, 2, 3) ORDER BY `Data` DESC, `ID` DESC;
END$$
DELIMITER ;
