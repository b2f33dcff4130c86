-- Space booking (GestaoEspacos): a series (tblGestaoEspacoHorarioBase) has slots (tblGestaoEspacoHorario: day
-- Data, hours HoraI..Horaf, Estado Reservado 0 / Ausencia 1 / Cancelado 2) in rooms (tblGestaoEspacoSubLocal, linked
-- through tblGestaoEspacoHorarioLocais); each user of a slot has a charge (tblGestaoEspacoPagamento), paid once a
-- document line pays it (refDocumentolinha), and a user who came is registered (tblGestaoEspacoRegisto).
-- A slot starts at its day's date with HoraI's time.
DELIMITER $$
-- GestaoEspacoBaseList.GetAllMensalidade: the live monthly series.
CREATE PROCEDURE `tblGestaoEspacoHorarioBase_clist_SelectRowMensalidade`()
BEGIN
  SELECT * FROM `r_tblGestaoEspacoHorarioBase` WHERE `deleted` <> 1 AND `IsMensalidade` = 1 ORDER BY `nome`, `ID`;
END$$
-- GestaoEspacoHorarioList.SelectByBase: the series' live slots.
CREATE PROCEDURE `tblGestaoEspacoHorario_clist_SelectRowByBase`(p_baseid BIGINT)
BEGIN
  SELECT * FROM `r_tblGestaoEspacoHorario` WHERE `deleted` <> 1 AND `refHorarioBase` = p_baseid ORDER BY `Data`, TIME(`HoraI`), `ID`;
END$$
-- GestaoEspacoBase.GetHorariosSeguintes, GestaoEspacoHorario.SuspenderSeguintes / CancelarSeguintes: the series' live
-- slots starting at or after p_data.
CREATE PROCEDURE `tblGestaoEspacoHorario_clist_SelectRowByBaseRest`(p_baseid BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblGestaoEspacoHorario`
   WHERE `deleted` <> 1 AND `refHorarioBase` = p_baseid AND TIMESTAMP(DATE(`Data`), TIME(`HoraI`)) >= p_data
   ORDER BY `Data`, TIME(`HoraI`), `ID`;
END$$
-- GestaoEspacoHorario.NumeroSessoesFalta: those of them, not cancelled, the user takes part in (has a charge row, live or
-- removed by a suspension).
CREATE PROCEDURE `tblGestaoEspacoHorario_clist_SelectRowByBaseRestUser`(p_baseid BIGINT, p_data DATETIME(3), p_userid BIGINT)
BEGIN
  SELECT h.* FROM `r_tblGestaoEspacoHorario` h
   WHERE h.`deleted` <> 1 AND h.`refHorarioBase` = p_baseid AND TIMESTAMP(DATE(h.`Data`), TIME(h.`HoraI`)) >= p_data AND IFNULL(h.`Estado`, 0) <> 2
     AND EXISTS (SELECT 1 FROM `tblGestaoEspacoPagamento` p WHERE p.`refGestaoEspacoHorario` = h.`ID` AND p.`refutilizador` = p_userid)
   ORDER BY h.`Data`, TIME(h.`HoraI`), h.`ID`;
END$$
-- GestaoEspacoPagamentoList.AddUser: the series' live slots on the days from p_datai to p_dataf the user takes part in
-- (a charge row, live or removed by a suspension).
CREATE PROCEDURE `tblGestaoEspacoHorario_clist_SelectRowByBaseRestUserDatas`(p_baseid BIGINT, p_datai DATETIME(3), p_dataf DATETIME(3), p_userid BIGINT)
BEGIN
  SELECT h.* FROM `r_tblGestaoEspacoHorario` h
   WHERE h.`deleted` <> 1 AND h.`refHorarioBase` = p_baseid AND DATE(h.`Data`) BETWEEN DATE(p_datai) AND DATE(p_dataf)
     AND EXISTS (SELECT 1 FROM `tblGestaoEspacoPagamento` p WHERE p.`refGestaoEspacoHorario` = h.`ID` AND p.`refutilizador` = p_userid)
   ORDER BY h.`Data`, TIME(h.`HoraI`), h.`ID`;
END$$
-- GestaoEspacoPagamentoList.SelectByGestaoHorarioAntes: the slot's live charges recorded before p_data.
CREATE PROCEDURE `tblGestaoEspacoPagamento_clist_SelectRowByGestaoHorarioAntes`(p_ID BIGINT, p_data DATETIME(3))
BEGIN
  SELECT * FROM `r_tblGestaoEspacoPagamento` WHERE `deleted` <> 1 AND `refGestaoEspacoHorario` = p_ID AND `UPD` < p_data ORDER BY `ID`;
END$$
-- GestaoEspacoBase.CanDelete (read as int): how many live charges of the series' live slots are paid.
CREATE PROCEDURE `propExistePagamentoHorario`(p_ID BIGINT)
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblGestaoEspacoPagamento` p JOIN `tblGestaoEspacoHorario` h ON h.`ID` = p.`refGestaoEspacoHorario` AND h.`deleted` <> 1
   WHERE p.`deleted` <> 1 AND h.`refHorarioBase` = p_ID AND IFNULL(p.`refDocumentolinha`, 0) <> 0;
  SELECT r;
END$$
-- GestaoEspacoHorario.CanCancelar (read as int): likewise, of the slots starting at or after p_data.
CREATE PROCEDURE `propGestaoEspacoCanCancelar`(p_baseid BIGINT, p_data DATETIME(3))
BEGIN
  DECLARE r INT;
  SELECT COUNT(*) INTO r FROM `tblGestaoEspacoPagamento` p JOIN `tblGestaoEspacoHorario` h ON h.`ID` = p.`refGestaoEspacoHorario` AND h.`deleted` <> 1
   WHERE p.`deleted` <> 1 AND h.`refHorarioBase` = p_baseid AND TIMESTAMP(DATE(h.`Data`), TIME(h.`HoraI`)) >= p_data
     AND IFNULL(p.`refDocumentolinha`, 0) <> 0;
  SELECT r;
END$$
-- GestaoEspacosProdutoLocalList.SelectByLocal: the local's live product groups.
CREATE PROCEDURE `tblGestaoEspacoProdutoLocal_clist_SelectRowByLocal`(p_localid BIGINT)
BEGIN
  SELECT * FROM `r_tblGestaoEspacoProdutoLocal` WHERE `deleted` <> 1 AND `refacessolocal` = p_localid ORDER BY `ID`;
END$$
-- GestaoEspacoHorario.Registos: the slot's live registrations.
CREATE PROCEDURE `tblGestaoEspacoRegisto_clist_SelectRowByGestaoHorario`(p_ID BIGINT)
BEGIN
  SELECT * FROM `r_tblGestaoEspacoRegisto` WHERE `deleted` <> 1 AND `refGestaoEspacoHorario` = p_ID ORDER BY `ID`;
END$$
-- GestaoEspacoRegisto (is the user registered at the slot): the slot's live registrations of the user.
CREATE PROCEDURE `tblGestaoEspacoRegisto_clist_SelectRowByGestaoHorarioUtilizador`(p_ID BIGINT, p_UtilizadorID BIGINT)
BEGIN
  SELECT * FROM `r_tblGestaoEspacoRegisto` WHERE `deleted` <> 1 AND `refGestaoEspacoHorario` = p_ID AND `refUtilizador` = p_UtilizadorID ORDER BY `ID`;
END$$
-- GestaoEspacoSubLocalList.GetByHorario: the live rooms the slot takes.
CREATE PROCEDURE `tblGestaoEspacoSubLocal_clist_SelectRowByHorario`(p_HorarioID BIGINT)
BEGIN
  SELECT s.* FROM `r_tblGestaoEspacoSubLocal` s
   WHERE s.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblGestaoEspacoHorarioLocais` l
     WHERE l.`refGestaoEspacoHorario` = p_HorarioID AND l.`refAcessoSubLocal` = s.`ID` AND l.`deleted` <> 1)
   ORDER BY s.`Nome`, s.`ID`;
END$$
-- Likewise, the rooms of the series' live slot on the day of p_data starting at its time of day.
CREATE PROCEDURE `tblGestaoEspacoSubLocal_clist_SelectRowByHorarioBaseData`(p_BaseID BIGINT, p_data DATETIME(3))
BEGIN
  SELECT s.* FROM `r_tblGestaoEspacoSubLocal` s
   WHERE s.`deleted` <> 1 AND EXISTS (SELECT 1 FROM `tblGestaoEspacoHorarioLocais` l
     JOIN `tblGestaoEspacoHorario` h ON h.`ID` = l.`refGestaoEspacoHorario` AND h.`deleted` <> 1 AND h.`refHorarioBase` = p_BaseID
          AND DATE(h.`Data`) = DATE(p_data) AND TIME(h.`HoraI`) = TIME(p_data)
    WHERE l.`refAcessoSubLocal` = s.`ID` AND l.`deleted` <> 1)
   ORDER BY s.`Nome`, s.`ID`;
END$$
DELIMITER ;
