/*
 * Reads access events from biometric terminals, stores each new one as a BLogAcesso row and passes
 * it on through TransferToUser. CheckLogAcesso picks one of three readers by the terminal type in
 * _tipo. Each reader fetches a batch and maps the device user ID to a local user ID. It skips
 * events already held in _logAcessoCache, then inserts and transfers the rest inside one database
 * transaction. After a commit it moves data.LogAcessoUPD to dataret, trims the cache to the last
 * three hours, adds the new rows to it and raises the terminal's daily count of recovered events;
 * a failure rolls back and returns false, leaving the read window to be fetched again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using QuabeLor.Business.Biometria.enums; 

using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Config;
using QuabeLor.Business.Logs;
using QuabeLor.Business.ControloAcessos.Results;
using System.Net.Sockets;
using QuabeLor.Data;
using NLog;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using QuabeLor.Strings;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Types;



namespace QuabeLor.Business.Biometria.Terminais
{
    public partial class BioBase
    {
        /// <summary>
        /// Subscriptions go straight to the backing delegate _onAccessRefeitorio, which
        /// RaiseAccessRefeitorio invokes.
        /// </summary>
        public event EventAccessRefeitorio onAccessRefeitorio
        {
            add { _onAccessRefeitorio += value; }
            remove { _onAccessRefeitorio -= value; }
        }
        /// <summary>
        /// Calls every handler synchronously with the card, canteen list and verification type. The
        /// null check keeps the call from throwing when nobody has subscribed, and the method
        /// returns false either way.
        /// </summary>
        protected bool RaiseAccessRefeitorio(Cartao cartao, RefeitorioList refeitorios, QuabeLor.Types.Enums2.TipoVerificacoes tipoverificacoes)
        {
            if (_onAccessRefeitorio != null) _onAccessRefeitorio(cartao, refeitorios,tipoverificacoes);
            return false;
        }

    
        /// <summary>
        /// Subscriptions go straight to the backing delegate _onAccess, which RaiseAccess invokes.
        /// </summary>
        public event EventAccess onAccess
        {
            add { _onAccess += value; }
            remove { _onAccess -= value; }
        }
        /// <summary>
        /// Hands the access result to every subscribed handler synchronously; returns false whether
        /// or not a handler was attached.
        /// </summary>
        protected bool RaiseAccess(AccessResults ua)
        {
            if (_onAccess != null) _onAccess(ua);
            return false;
        }

        /// <summary>
        /// Has two modes. With notifica false it polls the terminal for a time range through
        /// ReadLogEx; with notifica true it drains ReadLogCacheEx, which takes no range. Both
        /// return true and move data.LogAcessoUPD to dataret only after the whole batch commits. On
        /// failure they roll back and store the batch's record count in data.LogAcessoTransferUPD,
        /// and on success they reset that field to 0.
        /// </summary>
        private bool CheckLogAcessoV1Ex(BActualizar data, BTerminal terminal, bool notifica, DateTime dataret)
        {
            DateTime inicio = data.LogAcessoUPD;
            if (!notifica)
            {
                
                 Log.Trace(terminal.IP + "|CheckLogAcessoV1Ex -> ReadLogEx(" + data.LogAcessoUPD.AddSeconds(1).ToString() + " , "+ dataret.ToString()+ ")");
                // The read starts two hours before LogAcessoUPD, so events already stored are
                // fetched again and must be filtered out below. For example, LogAcessoUPD 10:00:00
                // and dataret 10:30:00 request 08:00:00 to 10:30:00. A null result returns false
                // without changing data.
                ResultBIO<BStationStruct.BSLogRecordTotalEx> result= ReadLogEx(data.LogAcessoUPD.AddHours(-2), dataret);
                
                if (result != null)
                {

                    BLogAcesso bioLogAcesso;
                    BStationStruct.BSLogRecordEx[] BSlogRecordEx = new BStationStruct.BSLogRecordEx[result.Dados.numrecord];

                    // Rows inserted in this batch are collected here and only merged into
                    // _logAcessoCache after the commit, so a rolled-back batch never marks its
                    // events as already seen.
                    BLogAcessoList logstocache = new BLogAcessoList(Sige3AppBase.Database);

                    int eventos_recuperados = 0;
                    // Every insert and transfer of the batch shares this transaction: one failure
                    // undoes the whole batch, not just the failing record.
                    Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
                    try
                    {
                        this.Debug(terminal.IP+"|CheckLogAcessoV1Ex -> Numero de registos: " + result.Dados.numrecord.ToString(), EventLogEntryType.Information);
                        BSlogRecordEx = result.Dados.record;
                        // The loop trusts numrecord and expects the record array to hold at least
                        // that many entries.
                        for (int i = 0; i < result.Dados.numrecord; i++)
                        {



                            BStationStruct.BSLogRecordEx log = BSlogRecordEx[i];

                            // Only event codes accepted by GravaEvento are stored; the block after
                            // this line simply groups the rest of the record's handling.
                            if (!GravaEvento((EVENT)log.eventType)) continue;
                            {
                                long id_user = 0;
                                this.Debug("BiometriaUsaVariosCartoes: " + MioApplication.Params.BiometriaUsaVariosCartoes.ToString(), EventLogEntryType.Information);
                                this.Debug("BiometriaUsaProcesso: " + MioApplication.Params.BiometriaUsaProcesso.ToString(), EventLogEntryType.Information);

                                // Maps the device user ID to a local user. For card sync, or unset
                                // sync (0) with BiometriaUsaVariosCartoes, it is a card ID
                                // resolved to the card's user, and stays 0 if the card or its user
                                // is unknown. For process sync it is looked up as a process
                                // number, first among current users, then in the process history.
                                // With no match the negated number is stored, so process 1234
                                // becomes -1234. Otherwise, including a userID of 0, the device ID
                                // is used as is.
                                if ((terminal.TipoSincronizacao == SincronizacaoTipos.CartaoID ||
                                    ((int)terminal.TipoSincronizacao == 0 && MioApplication.Params.BiometriaUsaVariosCartoes)) &&
                                    (log.userID > 0))
                                {
                                    Cartao cartao = Cartao.GetByID(log.userID);
                                    if (cartao != null && cartao.Utilizador != null)
                                        id_user = cartao.Utilizador.UtilizadorID;
                                }
                                else
                            if ((terminal.TipoSincronizacao == SincronizacaoTipos.Processo ||
                                ((int)terminal.TipoSincronizacao == 0 && MioApplication.Params.BiometriaUsaProcesso)) &&
                                (log.userID > 0))
                                {
                                    QuabeLor.Business.Utilizadores.Utilizador utilizador = QuabeLor.Business.Utilizadores.Utilizador.GetByProcessoTipo(log.userID, 0);
                                    if (utilizador != null)
                                        id_user = utilizador.UtilizadorID;
                                    else
                                    {
                                        UtilizadorHistoricoProcesso hprocesso;
                                        hprocesso = UtilizadorHistoricoProcesso.GetByProcesso(log.userID);
                                        if (hprocesso != null)
                                            id_user = hprocesso.refUtilizador;
                                        else
                                            id_user = -log.userID;
                                    }
                                }
                                else
                                    id_user = log.userID;

                                // verificar se já se encontra no log de eventos
                                
                                if (_logAcessoCache.Existe(id_user, (new DateTime(1970, 1, 1)).AddSeconds(log.eventTime), log.eventType)) continue;
                                // eventTime is seconds since 1970-01-01, so 86400 becomes
                                // 1970-01-02 00:00:00. An event older than LogAcessoUPD that got
                                // past the cache check came from the two-hour overlap and counts
                                // as recovered.
                                if((new DateTime(1970,1,1)).AddSeconds(log.eventTime)<data.LogAcessoUPD)
                                    eventos_recuperados++;
                                // SupremaLogID gets the event time in seconds, as this record type
                                // is stored here without a separate event id.
                                bioLogAcesso = new BLogAcesso(Sige3AppBase.Database);
                                bioLogAcesso.deleted = 0;
                                bioLogAcesso.refUtilizadorID = id_user;
                                bioLogAcesso.TnaEvento = log.tnaEvent;
                                bioLogAcesso.Data = (new DateTime(1970, 1, 1)).AddSeconds(log.eventTime);
                                bioLogAcesso.Evento = log.eventType;
                                bioLogAcesso.refTerminal = terminal.ID;
                                bioLogAcesso.SupremaLogID = log.eventTime;
                                bioLogAcesso.IsImagem = false;
                                bioLogAcesso.TipoTerminal = (int)_tipo;

                                // A duplicate SupremaLogID error only logs and skips the record,
                                // which then does not go into the cache. Any other insert error
                                // aborts the batch: rollback, record count saved, false returned
                                // and LogAcessoUPD left as it was.
                                if (bioLogAcesso.Insert() <= 0)
                                {
                                    if (bioLogAcesso.Error == BLogAcesso.Errors.SupremaLogIDDuplicado)
                                    {
                                        this.Debug("BioLogAcesso_Insert | CheckLogAcessoV1Ex | SupremaLogID" + bioLogAcesso.SupremaLogID + " Data Início: " + (data.LogAcessoUPD.AddSeconds(1)) + " | Data Fim " + dataret.ToString() + " | TerminalID: " + terminal.ID.ToString(), EventLogEntryType.Error);
                                        continue;
                                    }
                                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                                    data.LogAcessoTransferUPD = result.Dados.numrecord;
                                    return false;
                                }

                                // Only enrollment events, as judged by CheckRegistoValido, reach
                                // this check. When the user has no stored fingerprint for this
                                // terminal, or only an older one, the code just writes a warning.
                                if (MioApplication.Params.RecebeFPITerminal && CheckRegistoValido(bioLogAcesso))
                                {
                                    // verificar se existe uma fp deste utilizador e deste terminal
                                    if (bioLogAcesso.Utilizador != null)
                                    {
                                        BTerminalFinger finger = BTerminalFingerList.GetByUserTerminal(bioLogAcesso.Utilizador.ID, bioLogAcesso.refTerminal);

                                        if (finger == null || finger.Data < bioLogAcesso.Data)
                                        {
                                            this.Debug("RecebeFPITerminal | InsertUtilizador -> " + terminal.ID.ToString(), EventLogEntryType.Warning);
                                        }
                                    }

                                }

                                // A transfer failure aborts the batch just like an insert failure,
                                // undoing rows already inserted in it.
                                if (!TransferToUser(bioLogAcesso))
                                {
                                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                                    data.LogAcessoTransferUPD = result.Dados.numrecord;
                                    return false;
                                }

                                logstocache.Add(bioLogAcesso);
                            }
                        }
                        data.LogAcessoTransferUPD = 0;
                        Sige3AppBase.Database.CommitIfStartedByMe(true);

                        // Entries are pruned by their age against the current time, not against
                        // the batch. At 12:00 every cached entry dated before 09:00 is removed,
                        // and then this batch's rows are added.
                        _logAcessoCache.RemoveAll(p => p.Data < Sige3AppBase.Now.AddHours(-3));
                        _logAcessoCache.AddRange(logstocache);

                        // The recovered count is kept per day. If the stored date is before today
                        // the count is replaced and the date set to today, otherwise it is added
                        // to. For example, 5 from yesterday plus 3 now gives 3, and a later 2
                        // gives 5. A terminal without a BTerminalInfo2 row is not counted.
                        if (eventos_recuperados > 0)
                        {
                            BTerminalInfo2 info = BTerminalInfo2List.SelectByTerminal(terminal);
                            if (info != null)
                            {

                                if (info.EventosRecuperadosData.Date < Sige3AppBase.Now.Date)
                                {
                                    info.EventosRecuperados = eventos_recuperados;
                                    info.EventosRecuperadosData = Sige3AppBase.Now.Date;
                                    info.Update();
                                }
                                else
                                {
                                    info.EventosRecuperados += eventos_recuperados;
                                    info.Update();
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the loop, the commit or the statistics update ends
                        // here: it is logged, the transaction is rolled back and false is returned
                        // with LogAcessoUPD unchanged.
                        this.Debug("CheckLogAcessoV1Ex | " + terminal.ID.ToString() + " > " + ex.ToString(), EventLogEntryType.Error);
                        Sige3AppBase.Database.RollbackIfStartedByMe(true);
                        data.LogAcessoTransferUPD = result.Dados.numrecord;
                        return false;
                    }

                    // The window only moves forward once the batch succeeded, so the next poll
                    // starts from dataret.
                    data.LogAcessoUPD = dataret;
                    return true;
                }

                return false;
            }
            else
            {
                // Notification mode takes whatever the terminal's log cache returns, with no date
                // range, and then handles records much like the polling branch.
                ResultBIO<BStationStruct.BSLogRecordTotalEx> result = ReadLogCacheEx();
                DateTime dt;
                int eventos_recuperados = 0;
                if (result != null)
                {
                    // An empty cache counts as success: the window moves to dataret without
                    // opening a transaction.
                    if (result.Dados.numrecord == 0)
                    {
                        data.LogAcessoUPD = dataret;
                        return true;
                    }
                    BLogAcesso bioLogAcesso;
                    BStationStruct.BSLogRecordEx[] BSlogRecordEx = new BStationStruct.BSLogRecordEx[result.Dados.numrecord];

                    BLogAcessoList logstocache = new BLogAcessoList(Sige3AppBase.Database);

                    Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
                    try
                    {
                        this.Debug("CheckLogAcessoV1Ex -> " + result.Dados.numrecord.ToString(), EventLogEntryType.Information);
                        BSlogRecordEx = result.Dados.record;


                        for (int i = 0; i < result.Dados.numrecord; i++)
                        {

                            BStationStruct.BSLogRecordEx log = BSlogRecordEx[i];

                            // The Unix-seconds time is converted once and reused for the cache
                            // check, the recovered count and the stored Data.
                            dt = (new DateTime(1970, 1, 1)).AddSeconds(log.eventTime);


                            if (!GravaEvento((EVENT)log.eventType)) continue;
                            {
                                long id_user = 0;
                                this.Debug("BiometriaUsaVariosCartoes: " + MioApplication.Params.BiometriaUsaVariosCartoes.ToString(), EventLogEntryType.Information);
                                this.Debug("BiometriaUsaProcesso: " + MioApplication.Params.BiometriaUsaProcesso.ToString(), EventLogEntryType.Information);

                                if ((terminal.TipoSincronizacao == SincronizacaoTipos.CartaoID ||
                                    ((int)terminal.TipoSincronizacao == 0 && MioApplication.Params.BiometriaUsaVariosCartoes)) &&
                                    (log.userID > 0))
                                {
                                    Cartao cartao = Cartao.GetByID(log.userID);
                                    if (cartao != null && cartao.Utilizador != null)
                                        id_user = cartao.Utilizador.UtilizadorID;
                                }
                                else
                            if ((terminal.TipoSincronizacao == SincronizacaoTipos.Processo ||
                                ((int)terminal.TipoSincronizacao == 0 && MioApplication.Params.BiometriaUsaProcesso)) &&
                                (log.userID > 0))
                                {
                                    QuabeLor.Business.Utilizadores.Utilizador utilizador = QuabeLor.Business.Utilizadores.Utilizador.GetByProcessoTipo(log.userID, 0);
                                    if (utilizador != null)
                                        id_user = utilizador.UtilizadorID;
                                    else
                                    {
                                        UtilizadorHistoricoProcesso hprocesso;
                                        hprocesso = UtilizadorHistoricoProcesso.GetByProcesso(log.userID);
                                        if (hprocesso != null)
                                            id_user = hprocesso.refUtilizador;
                                        else
                                            id_user = -log.userID;
                                    }
                                }
                                else
                                    id_user = log.userID;

                                // verificar se já se encontra no log de eventos

                                if (_logAcessoCache.Existe(id_user, dt, log.eventType)) continue;
                                // As in polling mode, a new event dated before LogAcessoUPD is
                                // counted as recovered.
                                if (dt<data.LogAcessoUPD)
                                    eventos_recuperados++;

                                bioLogAcesso = new BLogAcesso(Sige3AppBase.Database);
                                // Here the row is first created with InsertTemp, then filled in
                                // and saved with Update, whose false result is treated like a
                                // failed insert. This branch does not run the RecebeFPITerminal
                                // fingerprint check.
                                bioLogAcesso.InsertTemp();
                                bioLogAcesso.deleted = 0;
                                bioLogAcesso.refUtilizadorID = id_user;
                                bioLogAcesso.TnaEvento = log.tnaEvent;
                                
                                bioLogAcesso.Data = dt;
                                bioLogAcesso.Evento = log.eventType;
                                bioLogAcesso.refTerminal = terminal.ID;
                                bioLogAcesso.SupremaLogID = log.eventTime;
                                bioLogAcesso.IsImagem = false;
                                bioLogAcesso.TipoTerminal = (int)_tipo;

                                if (!bioLogAcesso.Update())
                                {
                                    if (bioLogAcesso.Error == BLogAcesso.Errors.SupremaLogIDDuplicado)
                                    {
                                        this.Debug("BioLogAcesso_Insert | CheckLogAcessoV1Ex | SupremaLogID" + bioLogAcesso.SupremaLogID + " Data Início: " + (data.LogAcessoUPD.AddSeconds(1)) + " | Data Fim " + dataret.ToString() + " | TerminalID: " + terminal.ID.ToString(), EventLogEntryType.Error);
                                        continue;
                                    }
                                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                                    data.LogAcessoTransferUPD = result.Dados.numrecord;
                                    return false;
                                }

                                if (!TransferToUser(bioLogAcesso))
                                {
                                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                                    data.LogAcessoTransferUPD = result.Dados.numrecord;
                                    return false;
                                }


                                logstocache.Add(bioLogAcesso);

                            }
                        }

                        data.LogAcessoTransferUPD = 0;
                        Sige3AppBase.Database.CommitIfStartedByMe(true);

                        _logAcessoCache.RemoveAll(p => p.Data < Sige3AppBase.Now.AddHours(-3));
                        _logAcessoCache.AddRange(logstocache);

                        if (eventos_recuperados > 0)
                        {
                            BTerminalInfo2 info = BTerminalInfo2List.SelectByTerminal(terminal);
                            if (info != null)
                            {
                                if (info.EventosRecuperadosData.Date < Sige3AppBase.Now.Date)
                                {
                                    info.EventosRecuperados = eventos_recuperados;
                                    info.EventosRecuperadosData = Sige3AppBase.Now.Date;
                                    info.Update();
                                }
                                else
                                {
                                    info.EventosRecuperados += eventos_recuperados;
                                    info.Update();
                                }
                            }
                        }
                    }
                    catch
                    {
                        Sige3AppBase.Database.RollbackIfStartedByMe(true);
                        data.LogAcessoTransferUPD = result.Dados.numrecord;
                        return false;
                    }

                    data.LogAcessoUPD = dataret;
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Whitelist of first-generation EVENT codes worth storing: enroll, verify, identify and
        /// delete results, duress, not-granted, expired user, system start and time set. Any other
        /// code returns false and is skipped by both CheckLogAcessoV1Ex branches.
        /// </summary>
        private bool GravaEvento(EVENT eVENT)
        {
            switch (eVENT)
            {
                case EVENT.EVENT_ENROLL_SUCCESS:
                case EVENT.EVENT_ENROLL_FAIL:
                case EVENT.EVENT_ENROLL_CANCELED:
                case EVENT.EVENT_VERIFY_BAD_FINGER:
                case EVENT.EVENT_VERIFY_SUCCESS:
                case EVENT.EVENT_VERIFY_FAIL:
                case EVENT.EVENT_VERIFY_CANCELED:
                case EVENT.EVENT_VERIFY_NO_FINGER:
                case EVENT.EVENT_IDENTIFY_BAD_FINGER:
                case EVENT.EVENT_IDENTIFY_SUCCESS:
                case EVENT.EVENT_IDENTIFY_FAIL:
                case EVENT.EVENT_IDENTIFY_CANCELED:
                case EVENT.EVENT_DELETE_BAD_FINGER:
                case EVENT.EVENT_DELETE_SUCCESS:
                case EVENT.EVENT_DELETE_FAIL:
                case EVENT.EVENT_DELETE_ALL_SUCCESS:
                case EVENT.EVENT_VERIFY_DURESS:
                case EVENT.EVENT_IDENTIFY_DURESS:
                case EVENT.EVENT_SYS_STARTED:
                case EVENT.EVENT_IDENTIFY_NOT_GRANTED:
                case EVENT.EVENT_VERIFY_NOT_GRANTED:
                case EVENT.EVENT_EXPIRED_USER:
                case EVENT.EVENT_NOT_GRANTED:
                case EVENT.EVENT_TIME_SET:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only for enrollment events, reading la.Evento by terminal generation.
        /// Second-generation types accept USER_ENROLL_SUCCESS and USER_UPDATE_SUCCESS as
        /// BS2EventCodeEnum, while first-generation types accept only EVENT_ENROLL_SUCCESS. Any
        /// type in neither list returns false.
        /// </summary>
        private bool CheckRegistoValido(BLogAcesso la)
        {
            switch (_tipo)
            {
                case BioTerminalTipos.BIOSTATION_2:
                case BioTerminalTipos.XPASS2:
                case BioTerminalTipos.XPASS_S2:
                case BioTerminalTipos.FACELITE:
                case BioTerminalTipos.BIOENTRY_W2:
                case BioTerminalTipos.BIOLITE_N2:
                case BioTerminalTipos.BIOSTATION_A2:
                case BioTerminalTipos.BIOSTATION_L2:
                case BioTerminalTipos.FACESTATION_2:
                case BioTerminalTipos.IO_DEVICE:
                    switch ((BS2EventCodeEnum)la.Evento)
                    {
                        case BS2EventCodeEnum.USER_ENROLL_SUCCESS:
                        case BS2EventCodeEnum.USER_UPDATE_SUCCESS:
                            return true;
                        default:
                            return false;
                    }
                case BioTerminalTipos.FACESTATION:
                case BioTerminalTipos.BioStation_1:
                case BioTerminalTipos.BIOENTRY_PLUS:
                case BioTerminalTipos.BIOENTRY_W:
                case BioTerminalTipos.BIOLITE_NET:
                case BioTerminalTipos.XPASS:
                    switch ((EVENT)la.Evento)
                    {
                        case EVENT.EVENT_ENROLL_SUCCESS:
                            return true;
                        default:
                            return false;
                    }
            }
            return false;
        }

       
        /// <summary>
        /// Processa os logs no terminal
        /// </summary>
        /// <param name="data">actualizar</param>
        /// <param name="terminal">terminal</param>
        /// <param name="notifica">true se ligação utlizar método de notificação, false se for pooling</param>
        /// <returns>resultado do processamento dos log</returns>

        public bool CheckLogAcesso(BActualizar data, BTerminal terminal, bool notifica)
        {
            // The default window ends 15 seconds before now, so a call at 10:00:15 reads up to
            // 10:00:00.
            return CheckLogAcesso(data, terminal, notifica, Sige3AppBase.Now.AddSeconds(-15));
        }

        public bool CheckLogAcesso(BActualizar data, BTerminal terminal, bool notifica, DateTime dataret)
        {
            // FACESTATION is the only type that uses the extended V1 reader. Other first
            // generation terminals use V1, and second generation uses V2, which ignores notifica.
            // Unknown types return false and nothing is read. The duplicate cache is loaded here
            // when no LoadLogAcesso came first.
            if (_logAcessoCache == null) LoadLogAcesso(terminal);
            switch (_tipo)
            {
                case BioTerminalTipos.FACESTATION:
                    return CheckLogAcessoV1Ex(data, terminal, notifica, dataret);

                case BioTerminalTipos.BIOENTRY_PLUS:
                case BioTerminalTipos.BIOENTRY_W:
                case BioTerminalTipos.BIOLITE_NET:
                case BioTerminalTipos.XPASS:
                case BioTerminalTipos.BioStation_1:

                    return CheckLogAcessoV1(data, terminal, notifica, dataret);


                case BioTerminalTipos.BIOSTATION_2:
                case BioTerminalTipos.XPASS2:
                case BioTerminalTipos.XPASS_S2:
                case BioTerminalTipos.FACELITE:
                case BioTerminalTipos.BIOENTRY_W2:
                case BioTerminalTipos.BIOLITE_N2:
                case BioTerminalTipos.BIOSTATION_A2:
                case BioTerminalTipos.BIOSTATION_L2:
                case BioTerminalTipos.FACESTATION_2:
                case BioTerminalTipos.IO_DEVICE:
                
                    return CheckLogAcessoV2(data, terminal, dataret);


            }
            return false;
        }

        /// <summary>
        /// Second-generation reader: it fetches events through SupremaSDK2Log, applies no
        /// GravaEvento filter and keeps the device's own event id. If LogAcessoUPD is already at or
        /// past dataret it returns false at once, reading nothing and leaving data unchanged.
        /// </summary>
        private bool CheckLogAcessoV2(BActualizar dataupd, BTerminal terminal, DateTime dataret)
        {
            DateTime inicio = dataupd.LogAcessoUPD;

            if (inicio >= dataret) return false;
            
            BLogAcesso bioLogAcesso;
            SupremaSDK2Log supremaSDK2;
            supremaSDK2 = new SupremaSDK2Log();

            BLogAcessoList logstocache = new BLogAcessoList(Sige3AppBase.Database);

            // lockdevice is held for the whole read, store and commit, so calls that share it
            // cannot use sdkContext and DeviceID at the same time.
            lock (lockdevice)
            {
                // The range starts one second after the last processed time and is widened two
                // hours back for the request. LogAcessoUPD 10:00:00 and dataret 10:30:00 give di
                // 10:00:01 and a request from 08:00:01 to 10:30:00.
                DateTime di = inicio.AddSeconds(1);
                DateTime df = dataret;

                Debug("A processar logs " + terminal.ID.ToString() + ": " + di.ToString("yyyy-MM-dd HH:mm:ss") + " | " + df.ToString("yyyy-MM-dd HH:mm:ss"), EventLogEntryType.Information);

                List<BS2Event> logs = supremaSDK2.getFilteredLog(sdkContext, DeviceID, false, 0, di.AddHours(-2), df, 0, "");

                if (logs != null) Debug("A processar logs " + terminal.ID.ToString() + ": " + logs.Count.ToString(), EventLogEntryType.Information);

                // A null list is handled like an empty one: the window still moves to dataret and
                // true is returned.
                if (logs == null || logs.Count <= 0)
                {
                    dataupd.LogAcessoUPD = dataret;
                    return true;
                }
                DateTime dt;
                int eventos_recuperados = 0;
                Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
                try
                {
                    for (int i = 0; i < logs.Count; i++)
                    {
                        // dateTime is converted from a Unix timestamp, and the byte-array userID
                        // goes through SupremaUtil.GetFromByte each time it is used.
                        dt = SupremaUtil.ConvertFromUnixTimestamp(logs[i].dateTime);
                        long id_user = 0;
                        this.Debug("BiometriaUsaVariosCartoes: " + MioApplication.Params.BiometriaUsaVariosCartoes.ToString(), EventLogEntryType.Information);
                        this.Debug("BiometriaUsaProcesso: " + MioApplication.Params.BiometriaUsaProcesso.ToString(), EventLogEntryType.Information);

                        // Same mapping as the first-generation readers: card ID, then process
                        // number with history and a negated fallback, otherwise the raw ID.
                        if ((terminal.TipoSincronizacao == SincronizacaoTipos.CartaoID ||
                            ((int)terminal.TipoSincronizacao == 0 && MioApplication.Params.BiometriaUsaVariosCartoes)) &&
                            (SupremaUtil.GetFromByte(logs[i].userID) > 0))
                        {
                            Cartao cartao = Cartao.GetByID(SupremaUtil.GetFromByte(logs[i].userID));
                            if (cartao != null && cartao.Utilizador != null)
                                id_user = cartao.Utilizador.UtilizadorID;
                        }
                        else
                    if ((terminal.TipoSincronizacao == SincronizacaoTipos.Processo ||
                        ((int)terminal.TipoSincronizacao == 0 && MioApplication.Params.BiometriaUsaProcesso)) &&
                        (SupremaUtil.GetFromByte(logs[i].userID) > 0))
                        {
                            QuabeLor.Business.Utilizadores.Utilizador utilizador = QuabeLor.Business.Utilizadores.Utilizador.GetByProcessoTipo(SupremaUtil.GetFromByte(logs[i].userID), 0);
                            if (utilizador != null)
                                id_user = utilizador.UtilizadorID;
                            else
                            {
                                UtilizadorHistoricoProcesso hprocesso;
                                hprocesso = UtilizadorHistoricoProcesso.GetByProcesso(SupremaUtil.GetFromByte(logs[i].userID));
                                if (hprocesso != null)
                                    id_user = hprocesso.refUtilizador;
                                else
                                    id_user = -SupremaUtil.GetFromByte(logs[i].userID);
                            }
                        }
                        else
                            id_user = SupremaUtil.GetFromByte(logs[i].userID);

                        // verificar se já se encontra no log de eventos
                        if (_logAcessoCache.Existe(id_user, dt, logs[i].code))
                            continue;

                        // Here recovered events are those dated before di, the start of the
                        // requested range without the two-hour overlap.
                        if (dt<di)
                            eventos_recuperados++;

                        // Unlike the first-generation readers, SupremaLogID is the device's event
                        // id, TnaEvento comes from param, and IsImagem is true only when the image
                        // flag equals 1.
                        bioLogAcesso = new BLogAcesso(Sige3AppBase.Database);
                        bioLogAcesso.deleted = 0;
                        bioLogAcesso.refUtilizadorID = id_user;
                        bioLogAcesso.TnaEvento = logs[i].param;
                        bioLogAcesso.Data = dt;
                        bioLogAcesso.Evento = logs[i].code;
                        bioLogAcesso.refTerminal = terminal.ID;                        
                        bioLogAcesso.SupremaLogID = logs[i].id;
                        bioLogAcesso.IsImagem = (logs[i].image == 1);
                        bioLogAcesso.TipoTerminal = (int)_tipo;

                        // A duplicate SupremaLogID is skipped with a log entry. Any other error
                        // rolls back, logs ErrorMsg and returns false, and LogAcessoTransferUPD
                        // keeps the last id it was set to.
                        if (bioLogAcesso.Insert() <= 0)
                        {
                            if (bioLogAcesso.Error == BLogAcesso.Errors.SupremaLogIDDuplicado)
                            {
                                this.Debug("BioLogAcesso_Insert | CheckLogAcessoV2 | SupremaLogID" + bioLogAcesso.SupremaLogID + " Data Início: " + (dataupd.LogAcessoUPD) + " | Data Fim " + dataret.ToString() + " | TerminalID: " + terminal.ID.ToString(), EventLogEntryType.Error);
                                continue;
                            }
                            Sige3AppBase.Database.RollbackIfStartedByMe(true);
                            this.Debug("Erro a gravar log: "+bioLogAcesso.ErrorMsg(), EventLogEntryType.Information);
                            return false;
                        }

                        if (MioApplication.Params.RecebeFPITerminal && CheckRegistoValido(bioLogAcesso))
                        {
                            // verificar se existe uma fp deste utilizador e deste terminal
                            if (bioLogAcesso.Utilizador != null)
                            {
                                BTerminalFinger finger = BTerminalFingerList.GetByUserTerminal(bioLogAcesso.Utilizador.ID, bioLogAcesso.refTerminal);

                                if (finger == null || finger.Data < bioLogAcesso.Data)
                                {
                                    this.Debug("RecebeFPITerminal | InsertUtilizador -> " + terminal.ID.ToString(), EventLogEntryType.Warning);
                                }
                            }

                        }

                        // A transfer failure rolls back the whole batch and returns false, leaving
                        // LogAcessoUPD unchanged.
                        if (!TransferToUser(bioLogAcesso))
                        {
                            Sige3AppBase.Database.RollbackIfStartedByMe(true);
                            this.Debug("Erro a transferir para utilizador", EventLogEntryType.Information);
                            return false;
                        }

                        // In this reader LogAcessoTransferUPD tracks the id of the last event
                        // handled, not the record count that the first-generation readers store.
                        dataupd.LogAcessoTransferUPD = logs[i].id;

                        logstocache.Add(bioLogAcesso);
                    }

                    // This is set before the commit, so an exception from the commit or the
                    // statistics update returns false with LogAcessoUPD already at dataret.
                    dataupd.LogAcessoUPD = dataret;

                    Sige3AppBase.Database.CommitIfStartedByMe(true);

                    // Entries older than three hours are pruned and the committed rows added, so
                    // the next call's two-hour overlap finds them in the cache.
                    _logAcessoCache.RemoveAll(p => p.Data < Sige3AppBase.Now.AddHours(-3));
                    _logAcessoCache.AddRange(logstocache);

                    if (eventos_recuperados > 0)
                    {
                        BTerminalInfo2 info = BTerminalInfo2List.SelectByTerminal(terminal);
                        if (info != null)
                        {

                            if (info.EventosRecuperadosData.Date < Sige3AppBase.Now.Date)
                            {
                                info.EventosRecuperados = eventos_recuperados;
                                info.EventosRecuperadosData = Sige3AppBase.Now.Date;
                                info.Update();
                            }
                            else
                            {
                                info.EventosRecuperados += eventos_recuperados;
                                info.Update();
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Any exception rolls back the batch, is logged in full and makes the method
                    // return false while still inside the lock.
                    Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    this.Debug(ex.ToString(), EventLogEntryType.Error);
                    return false;
                }

                // Reached only after a successful batch; the method then releases the lock and
                // returns true.
                this.Debug("A processar logs " + terminal.ID.ToString() + " final ", EventLogEntryType.Information);

            }
            return true;
        }
    }
}
