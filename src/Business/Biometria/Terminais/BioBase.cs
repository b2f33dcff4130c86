/*
 * Base behaviour shared by the biometric terminal drivers. It keeps the device handle, connection
 * flags and events, and it routes log messages to NLog and to subscribers. It reports capabilities
 * from the terminal type, and its virtual operations fail with BS_In_Error unless a subclass
 * overrides them. Concrete code here pushes time schedules and access groups to the device through
 * the BSFunction calls on _handle. It reconciles the users held on the terminal with the validated
 * user list by queuing BTerminalTransfer jobs. It also writes send outcomes to the terminal and
 * per-user info records, and it tears the connection down when a call returns a channel or network
 * error code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using QuabeLor.Business.Biometria.enums;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using NLog;

namespace QuabeLor.Business.Biometria.Terminais
{
    public partial class BioBase
    {

        private BLogAcessoList _logAcessoCache;

        #region Events

        #region ONEBUG
        public event EventDebug OnDebug;
        /// <summary>
        /// Logs the message at an NLog level chosen from the entry type and then passes it to
        /// OnDebug subscribers. Error and FailureAudit map to Error, Information to Debug,
        /// SuccessAudit to Trace and Warning to Warn, and any other value falls back to Trace.
        /// </summary>
        public void Debug(String msg, EventLogEntryType tipo = EventLogEntryType.Information)
        {
            switch (tipo)
            {
                case EventLogEntryType.Error: Log.Error(msg); break;
                case EventLogEntryType.FailureAudit: Log.Error(msg); break;
                case EventLogEntryType.Information: Log.Debug(msg); break;
                case EventLogEntryType.SuccessAudit: Log.Trace(msg); break;
                case EventLogEntryType.Warning: Log.Warn(msg); break;
                default: Log.Trace(msg); break;
            }
            // Subscribers are raised only after the message has been logged, so an exception
            // thrown by a handler cannot stop the log entry.
            if (OnDebug != null)
                OnDebug(msg, tipo);
        }
        #endregion
        #region ONMONITOR
        public event EventMonitor OnMonitor;
        /// <summary>
        /// Forwards the text to OnMonitor subscribers only and does nothing when there are none.
        /// Unlike Debug, nothing is written to the log here.
        /// </summary>
        public void Monitor(String msg)
        {
            if (OnMonitor != null)
                OnMonitor(msg);
        }
        #endregion

        /// <summary>
        /// Filled by subclasses and exposed read-only through the DeviceInfo and FaceConfig
        /// properties; the base class never assigns them.
        /// </summary>
        protected BS2SimpleDeviceInfo _deviceInfo;
        protected BS2FaceConfig _faceConfig;

        #region CONNECTED
        public event EventConnected OnConnected;
        /// <summary>
        /// Notifies OnConnected subscribers, then logs the current handle. The return value is
        /// false on every path, so callers cannot use it to tell whether anything happened.
        /// </summary>
        protected Boolean RaiseConnected(Boolean connected, string erro)
        {
            if (this.OnConnected != null) this.OnConnected(connected, erro);
            Debug("RaiseConnected -> Handle: " + _handle, EventLogEntryType.Information);
                return false;
        }
        #endregion

        #region ACCESS
        public event EventAccessRefeitorio OnAccessRefeitorio;
        public event EventAccess OnAccess;
        #endregion

        
        #endregion

        public Boolean Firsttime
        {
            get { return _firsttime; }
            set { _firsttime = value; }
        }

        public UInt32 DeviceID
        {
            get { return _DeviceID; }
        }

        public BS2SimpleDeviceInfo DeviceInfo
        {
            get { return _deviceInfo; }
        }

        public BS2FaceConfig FaceConfig
        {
            get { return _faceConfig; }
        }

        #region SUPORTE
        /// <summary>
        /// True only for BIOLITE_NET and BioStation_1; every other type, including all of the V2
        /// families, reports false unless a subclass overrides this.
        /// </summary>
        public virtual Boolean PinSupported
        {
            get
            {
                switch (this._tipo)
                {
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.BioStation_1:
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Card reading is reported for six types, including both XPASS models, which support cards
        /// but neither PIN nor fingerprint here.
        /// </summary>
        public virtual Boolean CardSupported
        {
            get
            {
                switch (this._tipo)
                {
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.BioStation_1:
                    case BioTerminalTipos.XPASS:
                    case BioTerminalTipos.XPASS_S2:
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Fingerprint support is the card list minus the two XPASS models.
        /// </summary>
        public virtual Boolean FingerSupported
        {
            get
            {
                switch (this._tipo)
                {
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.BioStation_1:
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// The base never reports face support; face-capable drivers have to override this.
        /// </summary>
        public virtual Boolean FaceSupported
        {
            get { return false; }
        }

        #endregion

        /// <summary>
        /// Sends a single ICMP echo to _endereco with the default timeout and reports only whether
        /// the status was Success. Errors thrown by Ping.Send, such as an unresolvable host name,
        /// are not caught and reach the caller.
        /// </summary>
        public Boolean SearchNetwork()
        {
            System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
            System.Net.NetworkInformation.PingReply reply = pingSender.Send(_endereco);
            return reply.Status == System.Net.NetworkInformation.IPStatus.Success ? true : false;
        }
        #region INIT

        public Dictionary<int, bool> AuthMode
        {
            get { return authMode; }
        }
        /// <summary>
        /// Only records the handle, device ID and device type that the caller supplies; no call to
        /// the device is made. DeviceID and deviceType return these values afterwards.
        /// </summary>
        public void SetOnline(int handle, UInt32 deviceID, int deviceType)
        {
            _handle = handle;
            _DeviceID = deviceID;
            _deviceType = deviceType;
        }

        public int deviceType
        {
            get { return _deviceType; }
        }

        /// <summary>
        /// The virtual operations below that do nothing but return false with BS_In_Error are
        /// defaults for subclasses to override. Calling one on a driver that lacks an override
        /// reports failure rather than throwing.
        /// </summary>
        public virtual ResultBIO<bool> Connect(DateTime data)
        {
            return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);
        }
        public virtual ResultBIO<bool> GetDeviceInfo()
        {
            return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);
        }

        public virtual ResultBIO<bool> GetFaceConfig()
        {
            return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);
        }

        public virtual ResultBIO<Object> ScanFace(byte enrollThreshold)
        {
            return new ResultBIO<Object>(null, BioError.BS_RET_CODE.BS_In_Error);
        }

        public virtual ResultBIO<bool> RemoveDoor()
        {
            return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);
        }
        public virtual ResultBIO<bool> SetDoor(BTerminal terminal)
        {
            return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);

        }
        /// <summary>
        /// Deletes every time schedule stored on the device in one call. A device error comes back
        /// as its return code, and an exception comes back as its message.
        /// </summary>
        public virtual ResultBIO<bool> RemoveAccessSchedule()
        {
            try
            {
                // Apagar todos os horarios
                BioError.BS_RET_CODE resposta = BSFunction.BS_DeleteAllTimeScheduleEx(_handle);
                if (resposta != BioError.BS_RET_CODE.BS_SUCCESS) return new ResultBIO<bool>(false, resposta);
                return new ResultBIO<bool>(true, resposta);
            }
            catch (Exception ex)
            {
                return new ResultBIO<bool>(false, ex.Message, false);
            }
        }
        /// <summary>
        /// Writes one device time schedule for each schedule of this terminal that has a positive
        /// number. The schedule number serves as both the schedule ID and its name.
        /// </summary>
        public virtual ResultBIO<bool> SetAccessSchedule(BTerminal terminal)
        {
            try
            {
                // Recolhe os horários da base de dados
                BScheduleList listSchedule = BScheduleList.GetByTerminalTipo(terminal.ID);

                // Restirar horários Não usados
                listSchedule.RemoveAll(p => p.numero <= 0);

                // Para cada horário 
                foreach (BSchedule schedule in listSchedule)
                {
                    int iTimeCount = 0;
                    // Slot 0 holds Sunday and slot 6 holds Saturday, in the same order as the
                    // blocks below.
                    BioStruct.BSTimeCode[] arTimeCode = new BioStruct.BSTimeCode[7];// Array com os 7 dias da semana
                    // Each day holds at most five intervals. Later intervals are silently dropped,
                    // and unused slots keep their default value. Example: a day with 7 intervals
                    // sends only the first 5.
                    BioStruct.BSTimeCodeElem[] arBSTimeCodeElem = new BioStruct.BSTimeCodeElem[5]; // Array com as 5 entradas possiveis por dia


                    //  Domingos
                    iTimeCount = 0;
                    // The Sunday block uses the array allocated above. Every later day allocates a
                    // new one, so entries from a previous day cannot remain in the unused slots of
                    // the next.
                    if (schedule.GetHorariosDomingo().Count != 0)
                    {
                        foreach (BScheduleTime st in schedule.GetHorariosDomingo())
                        {
                            if (iTimeCount < 5)
                            {
                                arBSTimeCodeElem[iTimeCount] = new BioStruct.BSTimeCodeElem(st.HoraInicio, st.HoraFim);
                                iTimeCount++;
                            }
                        }
                    }
                    arTimeCode[0] = new BioStruct.BSTimeCode(arBSTimeCodeElem);


                    // Segunda
                    arBSTimeCodeElem = new BioStruct.BSTimeCodeElem[5];
                    iTimeCount = 0;
                    if (schedule.GetHorariosSegunda().Count != 0)
                    {
                        foreach (BScheduleTime st in schedule.GetHorariosSegunda())
                        {
                            if (iTimeCount < 5)
                            {
                                arBSTimeCodeElem[iTimeCount] = new BioStruct.BSTimeCodeElem(st.HoraInicio, st.HoraFim);
                                iTimeCount++;
                            }
                        }
                    }
                    arTimeCode[1] = new BioStruct.BSTimeCode(arBSTimeCodeElem);


                    // Terca
                    arBSTimeCodeElem = new BioStruct.BSTimeCodeElem[5];
                    iTimeCount = 0;
                    if (schedule.GetHorariosTerca().Count != 0)
                    {
                        foreach (BScheduleTime st in schedule.GetHorariosTerca())
                        {
                            if (iTimeCount < 5)
                            {
                                arBSTimeCodeElem[iTimeCount] = new BioStruct.BSTimeCodeElem(st.HoraInicio, st.HoraFim);
                                iTimeCount++;
                            }
                        }
                    }
                    arTimeCode[2] = new BioStruct.BSTimeCode(arBSTimeCodeElem);


                    // Quarta
                    arBSTimeCodeElem = new BioStruct.BSTimeCodeElem[5];
                    iTimeCount = 0;
                    if (schedule.GetHorariosQuarta().Count != 0)
                    {
                        foreach (BScheduleTime st in schedule.GetHorariosQuarta())
                        {
                            if (iTimeCount < 5)
                            {
                                arBSTimeCodeElem[iTimeCount] = new BioStruct.BSTimeCodeElem(st.HoraInicio, st.HoraFim);
                                iTimeCount++;
                            }
                        }
                    }
                    arTimeCode[3] = new BioStruct.BSTimeCode(arBSTimeCodeElem);

                    // Quinta
                    arBSTimeCodeElem = new BioStruct.BSTimeCodeElem[5];
                    iTimeCount = 0;
                    if (schedule.GetHorariosQuinta().Count != 0)
                    {
                        foreach (BScheduleTime st in schedule.GetHorariosQuinta())
                        {
                            if (iTimeCount < 5)
                            {
                                arBSTimeCodeElem[iTimeCount] = new BioStruct.BSTimeCodeElem(st.HoraInicio, st.HoraFim);
                                iTimeCount++;
                            }
                        }
                    }
                    arTimeCode[4] = new BioStruct.BSTimeCode(arBSTimeCodeElem);

                    //Sexta
                    arBSTimeCodeElem = new BioStruct.BSTimeCodeElem[5];
                    iTimeCount = 0;
                    if (schedule.GetHorariosSexta().Count != 0)
                    {
                        foreach (BScheduleTime st in schedule.GetHorariosSexta())
                        {
                            if (iTimeCount < 5)
                            {
                                arBSTimeCodeElem[iTimeCount] = new BioStruct.BSTimeCodeElem(st.HoraInicio, st.HoraFim);
                                iTimeCount++;
                            }
                        }
                    }
                    arTimeCode[5] = new BioStruct.BSTimeCode(arBSTimeCodeElem);

                    //Sabado
                    arBSTimeCodeElem = new BioStruct.BSTimeCodeElem[5];
                    iTimeCount = 0;
                    if (schedule.GetHorariosSab().Count != 0)
                    {
                        foreach (BScheduleTime st in schedule.GetHorariosSab())
                        {
                            if (iTimeCount < 5)
                            {
                                arBSTimeCodeElem[iTimeCount] = new BioStruct.BSTimeCodeElem(st.HoraInicio, st.HoraFim);
                                iTimeCount++;
                            }
                        }
                    }
                    arTimeCode[6] = new BioStruct.BSTimeCode(arBSTimeCodeElem);

                    int[] reserved = new int[2];

                    reserved[0] = 0;
                    // The schedule number is written both as the ID and, in text form, as the
                    // name. SetAccessGroup refers back to this same number.
                    BioStruct.BSTimeScheduleEx newTimeScheduleEx = new BioStruct.BSTimeScheduleEx(schedule.numero, arTimeCode, reserved, schedule.numero.ToString());
                    BioError.BS_RET_CODE resposta = BSFunction.BS_AddTimeScheduleEx(_handle, ref newTimeScheduleEx);
                    // The loop stops at the first schedule the device rejects and returns that
                    // code. Schedules already added stay on the device.
                    if (resposta != BioError.BS_RET_CODE.BS_SUCCESS) return new ResultBIO<bool>(false, resposta);

                }
                return new ResultBIO<bool>(true, BioError.BS_RET_CODE.BS_SUCCESS);
            }
            catch (Exception ex)
            {
                // Exceptions, for example from the database lookup, are returned as a failed
                // result carrying the message rather than a device code.
                return new ResultBIO<bool>(false, ex.Message, false);
            }
        }
        
        public virtual ResultBIO<List<long>> GetAccessGroup(object schedule = null)
        {
            return new ResultBIO<List<long>>(null, BioError.BS_RET_CODE.BS_In_Error);
        }
        /// <summary>
        /// Deletes every access group on the device in one call and returns the device code either
        /// way.
        /// </summary>
        public virtual ResultBIO<Boolean> RemoveAccessGroup()
        {
            try
            {
                BioError.BS_RET_CODE resposta = BSFunction.BS_DeleteAllAccessGroupEx(_handle);
                if (resposta != BioError.BS_RET_CODE.BS_SUCCESS) return new ResultBIO<bool>(false, resposta);
                return new ResultBIO<bool>(true, resposta);
            }
            catch (Exception ex)
            {
                return new ResultBIO<bool>(false, ex.Message, false);
            }
        }
        /// <summary>
        /// Creates one access group per positive-numbered schedule. The group ID equals the
        /// schedule number, and the group contains this device and that single time schedule. It
        /// relies on numbering that matches the schedules written by SetAccessSchedule.
        /// </summary>
        public virtual ResultBIO<Boolean> SetAccessGroup(BTerminal terminal)
        {
            try
            {
                BioError.BS_RET_CODE resposta;

                // Recolhe os horários da base de dados
                BScheduleList listSchedule = BScheduleList.GetByTerminalTipo(terminal.ID);

                // Restirar horários Não usados
                listSchedule.RemoveAll(p => p.numero <= 0);

                // Para cada horário 
                foreach (BSchedule schedule in listSchedule)
                {
                    // Enviar Acesso
                    UInt32[] arDevcieID = new UInt32[32];
                    // The device array has 32 slots and the schedule array 16. Only slot 0 of each
                    // is filled, and the count passed to the struct is 1.
                    int[] arTimeScheduleID = new int[16];

                    arDevcieID[0] = this.DeviceID;

                    arTimeScheduleID[0] = schedule.numero;

                    BioStruct.BSAccessGroupEx newPermGroup = new BioStruct.BSAccessGroupEx(schedule.numero, 1, arDevcieID, arTimeScheduleID, "Acesso " + schedule.numero);
                    resposta = BSFunction.BS_AddAccessGroupEx(this._handle, ref newPermGroup);
                    // A rejection is reported as BS_In_Error rather than the device's own code.
                    // Groups already added before the failing one stay on the device.
                    if (resposta != BioError.BS_RET_CODE.BS_SUCCESS)
                        return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);
                }
                return new ResultBIO<bool>(true, BioError.BS_RET_CODE.BS_SUCCESS);
            }
            catch (Exception ex)
            {
                return new ResultBIO<bool>(false, ex.Message, false);
            }
        }

        public virtual ResultBIO<bool> RemoveLift()
        {
            return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);
        }
        public virtual ResultBIO<bool> SetLift(BTerminal terminal)
        {
            return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);
        }
        public virtual ResultBIO<bool> RemoveFloorLevel()
        {
            return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);
        }
        public virtual ResultBIO<bool> SetFloorLevel(BTerminal terminal)
        {
            return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);
        }

        public virtual ResultBIO<bool> RemoveAccessLevel()
        {
            return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);
        }
        public virtual ResultBIO<bool> SetAccessLevel(BTerminal terminal)
        {
            return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);
        }

        public virtual ResultBIO<bool> SetAuthConfig(BTerminal terminal)
        {
            return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);
        }

        public virtual ResultBIO<bool> DelAllAuthOperatorLevel()
        {
            return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);
        }

        public virtual ResultBIO<bool> SetAuthOperatorLevel(uint userID)
        {
            return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);
        }

        // Pesquisar pelo todos os utilizadores no terminal para adicionar os novos e remover os existentes que já não estão validados para esse terminal
        public virtual ResultBIO<bool> RefreshUsersTerminalAcessos(BTerminal terminal, UtilizadorList utilizadoresSIGE)
        {
            try
            {
                List<long> utilizadoresBio = new List<long>();
                
                // buscar todos os utilizadores do Terminal e criar uma lista dos utilizadores validados SIGE
                ResultBIO<List<object>> resposta = GetAllUserInfoBEPlus();
                // When the device user list cannot be read, nothing is queued and the device's
                // return code is passed back.
                if (!resposta.Ok) return new ResultBIO<bool>(false,resposta.Retorno, false);
                foreach (Object user in resposta.Dados)
                {
                    // How a device user ID maps to a system user depends on configuration. With
                    // multiple cards it is a card ID resolved to its owner. With processo it is a
                    // process number looked up with type 0. Otherwise the ID is taken as the user
                    // ID directly.
                    long SID = 0;
                    if (MioApplication.Params.BiometriaUsaVariosCartoes)
                    {
                        if (SupremaUtil.UserGetID(user) > 0)
                        {
                            QuabeLor.Business.Cartoes.Cartao cartao = QuabeLor.Business.Cartoes.Cartao.GetByID(SupremaUtil.UserGetID(user));
                            if (cartao != null && cartao.Utilizador != null)
                                SID = cartao.Utilizador.UtilizadorID; 
                        }
                    }
                    else if (MioApplication.Params.BiometriaUsaProcesso)
                    {
                        if (SupremaUtil.UserGetID(user) > 0)
                        {
                            QuabeLor.Business.Utilizadores.Utilizador utilizador = QuabeLor.Business.Utilizadores.Utilizador.GetByProcessoTipo(SupremaUtil.UserGetID(user), 0);
                            if (utilizador != null)
                                SID = utilizador.UtilizadorID;  
                        }
                    }
                    else
                        SID = SupremaUtil.UserGetID(user);
                    // Device users that cannot be resolved, with ID 0, no card or no matching
                    // user, are left out. Because of that they are never queued for deletion
                    // either.
                    if (SID > 0)
                        utilizadoresBio.Add(SID);
                }

                // Para todos os utilizadores encontardos SIGE garatir que estão no Terminal
                foreach (QuabeLor.Business.Utilizadores.Utilizador userSIGE in utilizadoresSIGE)
                    if (utilizadoresBio.IndexOf(userSIGE.ID) == -1)
                        BTerminalTransfer.InsertUtilizador(terminal.ID, userSIGE.ID, TransferTipos.NormalAccessGroupValidado);

                // Para todos os utilizadores atribuidos ao Terminal garatir que ainda estão validados SIGE, se não estiverem remover do Terminal
                foreach (long UID in utilizadoresBio)
                    if (utilizadoresSIGE.IndexOfID(UID) == -1)
                    {
                        BTerminalTransfer.DeletetUtilizador(terminal.ID, UID, TransferTipos.ApagarUtilizador);
                        BUtilizadorTerminalInfo.SetGrupoAcessoValido(QuabeLor.Business.Utilizadores.Utilizador.GetByID(Sige3AppBase.Database, UID), terminal, false);
                    }
                // On success the result is built from the device user-list response rather than a
                // fixed success code.
                return new ResultBIO<bool>(true, resposta);
            }
            catch (Exception ex)
            {
                return new ResultBIO<bool>(false, ex.Message, false);
            }
        }

        // Pesquisar pelo todos os utilizadores no terminal para adicionar os novos e remover os existentes que já não estão validados para esse terminal
        public virtual ResultBIO<bool> RefreshUsersTerminalAssiduidade(BTerminal terminal)
        {
            return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);
        }

        /// <summary>
        /// Records a successful send for the terminal: the user count read from the device, the
        /// rule names, Enviado 1 and the success code in Obs. An existing info row is updated, and
        /// a new one is created if none exists.
        /// </summary>
        public virtual ResultBIO<Boolean> RegistarTerminalInfoEnviado(BTerminal terminal)
        {
            // The lookup sits outside the try block so that the catch block can write the failure
            // onto the same record.
            BTerminalInfo2 info = BTerminalInfo2List.SelectByTerminal(terminal);
            try
            {
                if (info == null)
                {
                    info = new BTerminalInfo2(Sige3AppBase.Database);
                    info.refTerminal = terminal.ID;
                }

                ResultBIO<int> respostaNumUser = GetNumOfUserBEPlus();
                // If the device count cannot be read, the method returns before writing anything,
                // so the stored record keeps its previous state.
                if (!respostaNumUser.Ok)
                    return new ResultBIO<bool>(false,respostaNumUser.Retorno,false);

                info.NumUtilizadores = respostaNumUser.Dados;

                string regras = "";
                // Rule names are collected only when the terminal's Modo is non-zero; in mode 0
                // Regras is stored empty.
                if (terminal.Modo != 0)
                {
                    QuabeLor.Business.ControloAcessos.AcessoRegraList AuxiliarRegra = new QuabeLor.Business.ControloAcessos.AcessoRegraList(Sige3.Business.Sige3AppBase.Database);
                    foreach (QuabeLor.Business.ControloAcessos.AcessoRegraProfiles item in terminal.AcessoPonto.Profiles)
                    {
                        // Only rules whose ID is not found in AuxiliarRegra are named, which also
                        // keeps duplicates out once found.
                        if (AuxiliarRegra.IndexOfID(item.Regra.ID) == -1)
                        {
                            regras = regras + item.Regra.Nome + ", ";
                        }
                    }      
                    // Drops the trailing separator. Example: rules A and B build "A, B, ", which
                    // becomes "A, B". With no rules the string stays empty.
                    if(regras.Length>1)
                        regras = regras.Remove(regras.Length-2);
                }
                info.Regras = regras;

                info.Obs = BioError.BS_RET_CODE.BS_SUCCESS.ToString();
                info.Enviado = 1;
                // UpdateOrInsert must report more than zero affected rows to count as success.
                // Otherwise BS_ERR_UNKNOWN is returned.
                if(info.UpdateOrInsert()>0)
                    return new ResultBIO<Boolean>(true, BioError.BS_RET_CODE.BS_SUCCESS);
                return new ResultBIO<Boolean>(false, BioError.BS_RET_CODE.BS_ERR_UNKNOWN);
            }
            catch (Exception ex)
            {
                // On any exception the record is saved with Enviado 2 and the exception text. The
                // save is attempted once more, and its own result is ignored.
                info.Obs = ex.Message;
                info.Enviado = 2;
                info.UpdateOrInsert();
                return new ResultBIO<Boolean>(false, ex.Message, false);
            }
        }
        public virtual ResultBIO<int> GetNumOfUserBEPlus()
        {
            return new ResultBIO<int>(0, BioError.BS_RET_CODE.BS_In_Error);
        }
        /// <summary>
        /// Records that the terminal could not be sent to. Counts and rules are cleared, FullAccess
        /// is turned off, Enviado is set to 5 and the caller's text goes into Obs.
        /// </summary>
        public virtual ResultBIO<Boolean> RegistarTerminalInfoNotEnviado(BTerminal terminal, String result)
        {
            try
            {
                BTerminalInfo2 info = BTerminalInfo2List.SelectByTerminal(terminal);

                if (info == null)
                {
                    info = new BTerminalInfo2(Sige3AppBase.Database);
                    info.refTerminal = terminal.ID;
                }

                info.NumUtilizadores = 0; 
                info.Regras = "";
                info.FullAccess = false;
                info.Enviado = 5;
                info.Obs = result;
                // The first argument is true whether or not the save affected a row. Only the
                // message text and the third argument tell the two outcomes apart.
                if(info.UpdateOrInsert()>0)
                    return new ResultBIO<Boolean>(true, "RegistarTerminalInfoNotEnviado - SUCCESS", true);
                return new ResultBIO<bool>(true, "RegistarTerminalInfoNotEnviado - FAIL" ,false);
            }
            catch (Exception ex)
            {
                return new ResultBIO<bool>(false, ex.Message, false);
            }
        }

        /// <summary>
        /// Copies the validity range, counts of cards, fingers and faces, and the rules from
        /// utilizadorTerminal into the user's per-terminal info. It refreshes the terminal IDs from
        /// BiometriaUtils and marks the row sent with Enviado 1.
        /// </summary>
        public virtual ResultBIO<Boolean> RegistarInfoEnviado(UtilizadorTerminal utilizadorTerminal, BTerminal terminal, Utilizador utilizador, String result)
        {
            try
            {
                BUtilizadorTerminalInfo utilizadorTerminalInfo = BUtilizadorTerminalInfoList.SelectByUtilizadorTerminal(Sige3AppBase.Database, utilizador, terminal);

                // When no row exists yet, one is created for this user and terminal pair;
                // otherwise the existing row is overwritten.
                if (utilizadorTerminalInfo == null)
                {
                    utilizadorTerminalInfo = new BUtilizadorTerminalInfo(Sige3AppBase.Database);
                    utilizadorTerminalInfo.refTerminal = terminal.ID;
                    utilizadorTerminalInfo.refUtilizador = utilizador.ID;
                }

                utilizadorTerminalInfo.ValidadeInicio = utilizadorTerminal.ValidadeInicio;
                utilizadorTerminalInfo.ValidadeFim = utilizadorTerminal.ValidadeFim;
                utilizadorTerminalInfo.NumCartoes = utilizadorTerminal.NumCartoes;
                utilizadorTerminalInfo.NumDedos = utilizadorTerminal.NumDedos;
                utilizadorTerminalInfo.NumCaras = utilizadorTerminal.NumCaras;
                utilizadorTerminalInfo.Regras = utilizadorTerminal.Regras;

                utilizadorTerminalInfo.IDTerminal = BiometriaUtils.GetUserIDs(utilizador);
            
                utilizadorTerminalInfo.Enviado = 1;
                utilizadorTerminalInfo.Obs = result;

                if (utilizadorTerminalInfo.UpdateOrInsert() > 0)
                    return new ResultBIO<Boolean>(true, BioError.BS_RET_CODE.BS_SUCCESS);

                return new ResultBIO<Boolean>(false, BioError.BS_RET_CODE.BS_ERR_UNKNOWN);
            }
            catch (Exception ex)
            {
                return new ResultBIO<Boolean>(false, ex.Message, false);
            }
        }
        /// <summary>
        /// Finds or creates the info row for this user on this terminal and passes it to the
        /// overload below, which does the writing.
        /// </summary>
        public virtual ResultBIO<Boolean> RegistarInfoNotEnviado(BTerminal terminal, Utilizador utilizador, String result, bool grupoAcessoValido = false)
        {
            // This lookup runs outside any try block, so a failure here propagates to the caller
            // instead of becoming a failed result.
            BUtilizadorTerminalInfo userInfo = BUtilizadorTerminalInfoList.SelectByUtilizadorTerminal(Sige3AppBase.Database, utilizador, terminal);

            if (userInfo == null)
            {
                userInfo = new BUtilizadorTerminalInfo(Sige3AppBase.Database);
                userInfo.refTerminal = terminal.ID;
                userInfo.refUtilizador = utilizador.ID;
            }
            return RegistarInfoNotEnviado(userInfo, result, grupoAcessoValido);
        }
        /// <summary>
        /// Marks the user as not sent with Enviado 5. Both validity dates are reset to the same
        /// fixed early date, all counts go to zero and the rules are cleared. The access-group flag
        /// is stored as given, and it defaults to false.
        /// </summary>
        public virtual ResultBIO<Boolean> RegistarInfoNotEnviado(BUtilizadorTerminalInfo userInfo, String result, bool grupoAcessoValido = false)
        {
            try
            {
                userInfo.ValidadeInicio = new DateTime(1800,1,1);
                userInfo.ValidadeFim = new DateTime(1800, 1, 1);
                userInfo.NumCartoes = 0;
                userInfo.NumDedos = 0;
                userInfo.NumCaras = 0;
                userInfo.Regras = "";

                // The terminal IDs are taken from the Utilizador linked to the record, not from a
                // separately passed user.
                userInfo.IDTerminal = BiometriaUtils.GetUserIDs(userInfo.Utilizador);

                userInfo.Enviado = 5;
                userInfo.Obs = result;
                userInfo.GrupoAcessoValido = grupoAcessoValido;
                if (userInfo.UpdateOrInsert() > 0)
                    return new ResultBIO<Boolean>(true, BioError.BS_RET_CODE.BS_SUCCESS);
                return new ResultBIO<Boolean>(false, BioError.BS_RET_CODE.BS_ERR_UNKNOWN);
            }
            catch (Exception ex)
            {
                return new ResultBIO<Boolean>(false, ex.Message, false);
            }
        }

        /// <summary>
        /// Calls the virtual Connect and turns any exception into a null result instead of a failed
        /// ResultBIO. Callers have to check for null before reading Ok.
        /// </summary>
        public ResultBIO<bool> DoConnect(DateTime data)
        {
            try
            {
                return this.Connect(data);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Does nothing when _online is set. Otherwise, for the listed channel and communication
        /// errors, it clears _connected, raises OnConnected with the method name and code, and
        /// closes the socket. Any other code leaves the connection untouched.
        /// </summary>
        protected void VerificaProblemaRede(BioError.BS_RET_CODE resposta, string methodname)
        {
            if (this._online) return;
            switch (resposta)
            {
                case BioError.BS_RET_CODE.BS_ERR_CHANNEL_CLOSED: //COM Channel closed
                case BioError.BS_RET_CODE.BS_ERR_CHANNEL_OVERFLOW: //Communication Channel is full
                case BioError.BS_RET_CODE.BS_ERR_WRITE_CHANNEL_TIMEOUT:
                case BioError.BS_RET_CODE.BS_ERR_INVALID_COMM_HANDLE:
                case BioError.BS_RET_CODE.BS_ERR_NO_AVAILABLE_CHANNEL:
                    this._connected = false;
                    RaiseConnected(false, methodname + ": " + resposta.ToString());
                    // DisConnect also raises OnConnected(false) when the socket closes
                    // successfully, so subscribers can receive two disconnect notifications for a
                    // single error.
                    this.DisConnect();
                    break;

                case BioError.BS_RET_CODE.BS_ERR_READ_CHANNEL_TIMEOUT:
                case BioError.BS_RET_CODE.BS_ERR_CANNOT_READ_CHANNEL:
                    this._connected = false;
                    RaiseConnected(false, methodname + ": " + resposta.ToString());
                    this.DisConnect();
                    break;

                case BioError.BS_RET_CODE.BS_ERR_CANNOT_WRITE_CHANNEL:
                    this._connected = false;
                    RaiseConnected(false, methodname + ": " + resposta.ToString());
                    this.DisConnect();
                    break;
            }

        }

        /// <summary>
        /// Does the same for the BS2 error codes. The list also counts a wrong password, not
        /// allowed, out of memory, file full and file duplication as reasons to drop the
        /// connection.
        /// </summary>
        protected void VerificaProblemaRedeV2(QuabeLor.Business.Biometria.enums.BS2ErrorCode resposta, string methodname)
        {
            if (this._online) return;
            switch (resposta)
            {
                case QuabeLor.Business.Biometria.enums.BS2ErrorCode.BS_ERR_CONNECT:
                case QuabeLor.Business.Biometria.enums.BS2ErrorCode.BS_ERR_SEND_PACKET:
                case QuabeLor.Business.Biometria.enums.BS2ErrorCode.BS_ERR_RECV_PACKET:
                case QuabeLor.Business.Biometria.enums.BS2ErrorCode.BS_ERR_TIMEOUT:
                case QuabeLor.Business.Biometria.enums.BS2ErrorCode.BS_ERR_INVALID_PACKET:
                case QuabeLor.Business.Biometria.enums.BS2ErrorCode.BS_ERR_INCORRECT_PASSWORD:
                case QuabeLor.Business.Biometria.enums.BS2ErrorCode.BS_ERR_NOT_ALLOWED:
                case QuabeLor.Business.Biometria.enums.BS2ErrorCode.BS_ERR_OUT_OF_MEMORY:
                case QuabeLor.Business.Biometria.enums.BS2ErrorCode.BS_ERR_FILE_FULL:
                case QuabeLor.Business.Biometria.enums.BS2ErrorCode.BS_ERR_FILE_DUPLICATION:

                    this._connected = false;
                    RaiseConnected(false, methodname + ": " + resposta.ToString());
                    this.DisConnect();
                    break;
            }

        }


        /// <summary>
        /// Closes the socket while holding lockdevice, so it cannot run in the middle of another
        /// locked device call. Only a successful close resets the handle to -1, clears _connected
        /// and raises OnConnected. A failed close leaves the handle and flag unchanged.
        /// </summary>
        public virtual ResultBIO<Boolean> DisConnect()
        {
            try
            {
                BioError.BS_RET_CODE resposta;
                lock (lockdevice)
                {
                    resposta = BSFunction.BS_CloseSocket(_handle);
                }
                if (resposta != BioError.BS_RET_CODE.BS_SUCCESS)
                {
                    return new ResultBIO<bool>(false, resposta);
                }
                else
                {
                    this._handle = -1;
                    this._connected = false;
                    RaiseConnected(false, "DisConnect | "+resposta.ToString() );
                    return new ResultBIO<bool>(true, resposta);
                }
            }
            catch (Exception err)
            {
                return new ResultBIO<bool>(false, err.Message, false);
            }
        }

        /// <summary>
        /// Builds the text year-month-day hour:minute:second without zero padding. Example: a
        /// minute of 5 and a second of 9 give ":5:9" rather than ":05:09".
        /// </summary>
        private string LogDate(DateTime d)
        {
            return d.Year.ToString() + "-" + d.Month.ToString() + "-" + d.Day.ToString() + " " + d.Hour.ToString() + ":" + d.Minute.ToString() + ":" + d.Second.ToString();
        }

        /// <summary>
        /// The parameter hides the field of the same name, so only the argument decides. When it is
        /// true the device clock is set to the server's current time, and the result of SetTime is
        /// ignored.
        /// </summary>
        public virtual void ActualizarHora(Boolean _firsttime)
        {
            if (!_firsttime) return;
            ResultBIO<bool> respostaHora = this.SetTime(Sige3AppBase.Now);
        }

        /// <summary>
        /// True only when the driver reports itself initialised and is either connected or online.
        /// The base IsInicialized always returns false, so without an override this property is
        /// false.
        /// </summary>
        public Boolean CanExecuteMethod
        {
            get
            {
                return IsInicialized() 
                    && (_connected || _online); 

            }
        }
        public virtual Boolean IsInicialized()
        {
            return false;
        }

        #endregion

        #region Comandos AC GENERICOS

        /// <summary>
        /// Defaults for the message commands: each returns false until a subclass supplies device
        /// support.
        /// </summary>
        public virtual bool ClearMensagem()
        {
            return false;
        }
        public virtual bool SendMensagem(long id)
        {
            return false;
        }
       
        public virtual bool SetUserMessage(BStationStruct.BSPrivateInfo mensagem)
        {
            return false;
        }
        #endregion


        /// <summary>
        /// Returns Dados from GetTimeHard without checking Ok. After a failed read the caller gets
        /// whatever value that result carries, with no sign that the read failed.
        /// </summary>
        public DateTime GetTime()
        {
            ResultBIO<DateTime> retorno = GetTimeHard();
            return retorno.Dados;
        }

        /// <summary>
        /// Chooses the log-verification routine from the terminal type. FACESTATION uses the V1Ex
        /// variant, the older families use V1, and the BS2-generation types use V2. Any type not
        /// listed returns false without checking anything.
        /// </summary>
        public Boolean VerifyLogAcesso(DateTime datai, DateTime dataf, BTerminal terminal)
        {
            switch (_tipo)
            {
                case BioTerminalTipos.FACESTATION:
                    return VerifyLogV1Ex(datai, dataf, terminal);
                case BioTerminalTipos.BIOENTRY_PLUS:
                case BioTerminalTipos.BIOENTRY_W:
                case BioTerminalTipos.BIOLITE_NET:
                case BioTerminalTipos.XPASS:
                case BioTerminalTipos.BioStation_1:
                    return VerifyLogV1(datai, dataf, terminal);
                case BioTerminalTipos.XPASS_S2:
                case BioTerminalTipos.BIOSTATION_2:
                case BioTerminalTipos.BIOSTATION_A2:
                case BioTerminalTipos.FACESTATION_2:
                case BioTerminalTipos.IO_DEVICE:
                case BioTerminalTipos.BIOSTATION_L2:
                case BioTerminalTipos.BIOENTRY_W2:
                case BioTerminalTipos.BIOLITE_N2:
                case BioTerminalTipos.XPASS2:
                case BioTerminalTipos.FACELITE:
                    return VerifyLogV2(datai, dataf, terminal);
            }
            return false;
        }
    }
}
