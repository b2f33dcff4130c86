/*
 * Turns one access log record read from a biometric terminal into stored access rows, time-clock
 * entries and raised events. TransferToUser first asks VerificaEvento whether the event is a
 * verify or identify result for this terminal type (_tipo). For a known user in an access or
 * attendance mode it builds a UtilizadorAcesso whose direction comes from VerificaTnaEvento, whose
 * validity comes from VerificaAcessoValido and whose reason comes from VerificaAcessos, then
 * inserts it and raises an access result. Canteen modes raise a canteen access with the user's
 * card, and an event with no valid user is stored as an invalid access. Event codes are read in
 * two families: BS2EventCodeEnum for newer terminals, masked with 0xFF00, and EVENT for older
 * ones.
 */
using System;
using System.Diagnostics;

using QuabeLor.Business.Biometria;
using QuabeLor.Business.Biometria.Terminais;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Licences;
using QuabeLor.Business.Biometria.enums;
using QuabeLor.Business.TempoIO;
using QuabeLor.Hardware;
using System.Xml.Serialization;

//BIO
using QuabeLor.Strings;

namespace QuabeLor.Business.Biometria.Terminais
{
    public partial class BioBase
    {
        /// <summary>
        /// Returns false only when an insert fails, when the clock record cannot be created or when
        /// an exception is caught; every other path returns true, including events that are neither
        /// access events nor enrolments and records that match neither user branch.
        /// </summary>
        private bool TransferToUser(BLogAcesso la)
        {
            // The whole TNA code table is loaded once per call and shared with VerificaAcessos,
            // GetEvento and VerificaTnaEvento, which look up names and access types by code.
            BCodigoTnaList codigotnal = new BCodigoTnaList(Sige3AppBase.Database);
            codigotnal.SelectAll();

            bool ok = true;
            Debug("TransferToUser start", EventLogEntryType.Warning);
            DateTime now = Sige3AppBase.Now;
            // Only verify and identify events for this terminal type produce access records; any
            // other event goes on to the enrolment check below.
            if (VerificaEvento(la))
            {
                // The known-user path needs both IDs positive and both related objects loaded; a
                // positive user ID whose Utilizador is null matches neither branch and the call
                // ends with true.
                if (la.refTerminal > 0 && la.refUtilizadorID > 0 && la.Terminal != null && la.Utilizador != null)
                {
                    Debug("TransferToUser existe user " + la.refUtilizadorID, EventLogEntryType.Warning);
                    try
                    {
                        // Modes not listed here leave the switch without storing anything and
                        // still return true.
                        switch (la.Terminal.Modo)
                        {
                            case CanCardModes.AccessControl:
                            case CanCardModes.Assidiuidade:
                            case CanCardModes.AssiduidadeColheita:
                            case CanCardModes.AssiduidadeEscola:
                                {
                                    ok = false;
                                    Debug("TransferToUser " + la.Terminal.ModoAsStr, EventLogEntryType.Warning);
                                    // Data and Hora both take the log timestamp, and Motivo is the
                                    // TNA name for valid events or a failure reason for invalid
                                    // ones.
                                    UtilizadorAcesso useracesso = new UtilizadorAcesso(Sige3AppBase.Database)
                                    {
                                        Hora = la.Data,
                                        Data = la.Data,
                                        Manual = false,
                                        Motivo = VerificaAcessos(la.Evento, la.TnaEvento, codigotnal),
                                        Obs = ""
                                    };
                                    // Without an access point, refPontoAcesso and refLocal keep
                                    // their defaults; a refLocal of 0 makes VerificaTnaEvento
                                    // derive the direction from the user's last movement instead
                                    // of the terminal setting.
                                    AcessoPonto pontoacesso = la.Terminal.AcessoPonto;
                                    if (pontoacesso != null)
                                    {
                                        useracesso.refPontoAcesso = pontoacesso.ID;
                                        useracesso.refLocal = pontoacesso.refAcessoLocal;
                                    }

                                    // Stays Unknow unless the event is an attendance event, and is
                                    // only used for the time-clock record.
                                    AccessTypes tnaEvento = AccessTypes.Unknow;

                                    useracesso.refUtilizador = la.refUtilizadorID;

                                    string eventnome = "";
                                    bool isassiduiadde = false;
                                    isassiduiadde = IsAssiduidade(la.Terminal, la.Terminal.refAcessoPonto, la.refUtilizadorID);
                                    // In attendance mode the access row stores InOut as Unknow and
                                    // the derived direction goes only to the clock record through
                                    // tnaEvento, with eventnome being the TNA name or "" when the
                                    // code is not in the table; otherwise the derived direction is
                                    // stored on the access row itself.
                                    if (isassiduiadde)
                                    {
                                        useracesso.InOut = AccessTypes.Unknow;
                                        eventnome = GetEvento(la.TnaEvento, codigotnal);
                                        tnaEvento = VerificaTnaEvento(la.TnaEvento, la.Terminal.Modo, useracesso.refLocal, useracesso.refUtilizador, codigotnal, la.Terminal.Sentido, useracesso.Data, isassiduiadde);
                                    }
                                    else
                                        useracesso.InOut = VerificaTnaEvento(la.TnaEvento, la.Terminal.Modo, useracesso.refLocal, useracesso.refUtilizador, codigotnal, la.Terminal.Sentido, useracesso.Data, isassiduiadde);

                                    // Validity depends only on the event code, not on the TNA key
                                    // or the user.
                                    AccessValidation valido =VerificaAcessoValido(la.Evento);
                                    useracesso.TipoAcesso = valido;

                                    //guardar tna real
                                    useracesso.Evento = la.TnaEvento;

                                    // Insert returns the new record's key; a result of zero or
                                    // less logs the error and returns false before any event is
                                    // raised.
                                    long res = useracesso.Insert();
                                    if (res > 0)
                                    {
                                        // A clock record is written only for attendance events
                                        // that VerificaEventoAssiduidade accepts; if Registar
                                        // returns null the access row inserted above stays stored
                                        // but the call returns false, and for terminals whose
                                        // Sentido is Automatico the later clock records are
                                        // re-derived by AssiduidadeAccessTypesValidation.
                                        if (isassiduiadde && VerificaEventoAssiduidade(la))
                                        {
                                            //guardar no Relógio de Ponto
                                            RelogioRegisto relregisto = RelogioRegisto.Registar(la.refUtilizadorID, la.Data, useracesso.refPontoAcesso, tnaEvento, false, eventnome);
                                            if (relregisto == null)
                                            {
                                                Debug("TransferToUser erro a inserir em relógio de ponto ", EventLogEntryType.Error);
                                                return false;
                                            }

                                            //terminais que não fazem o controlo Tna tem que ser gerar tna
                                            if (la.Terminal.Sentido == AccessTypes.Automatico)
                                            {
                                                //corrigir tnas seguintes                                                
                                                AssiduidadeAccessTypesValidation(relregisto);
                                            }
                                        }

                                        ok = true;
                                        // Listeners receive the stored access row only after the
                                        // insert and any clock record have succeeded.
                                        RaiseAccess(new QuabeLor.Business.ControloAcessos.Results.AccessResults(useracesso));
                                    }
                                    else
                                    {
                                        Debug("TransferToUser erro a inserir " + useracesso.ErrorMsg(), EventLogEntryType.Error);
                                        return false;
                                    }
                                }
                                break;
                            case CanCardModes.Refeitorio:
                            case CanCardModes.RefeitorioIntegrado:

                                // RefeitorioIntegrado maps to the Integrado check and plain
                                // Refeitorio maps to Dinheiro.
                                TipoVerificacoes tipotrans = la.Terminal.Modo == CanCardModes.RefeitorioIntegrado ? TipoVerificacoes.Integrado : TipoVerificacoes.Dinheiro;
                                // The list holds at most one canteen, the terminal's own; it is
                                // empty when the terminal has none.
                                RefeitorioList refeitoriol = new RefeitorioList(Sige3AppBase.Database);
                                if (la.Terminal.Refeitorio != null)
                                    refeitoriol.Add(la.Terminal.Refeitorio);

                                // The user is loaded again by ID to read the card; with no user or
                                // no card a null card is passed so the canteen handler still
                                // receives the event.
                                Utilizador u = Utilizador.GetByID(la.refUtilizadorID);
                                if (u != null && u.Cartao != null)
                                    RaiseAccessRefeitorio(u.Cartao, refeitoriol, tipotrans);
                                else
                                    RaiseAccessRefeitorio(null, refeitoriol, tipotrans);

                                ok = true;
                                break;
                        }
                        // Reached after every mode branch that did not return false.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Any exception in the known-user path is logged in full and turns into
                        // false, so the caller sees it as a failed transfer.
                        Debug("TransferToUser  " + ex.ToString(), EventLogEntryType.Error);
                        return false;
                    }
                }
                else if (la.refTerminal > 0 && la.Terminal != null && la.refUtilizadorID <= 0)
                {
                    // Handles events from a known terminal whose user ID is zero or negative, and
                    // stores them as invalid accesses.
                    Debug("TransferToUser existe user inválido " + la.refUtilizadorID, EventLogEntryType.Warning);
                    try
                    {
                        ok = false;
                        UtilizadorAcesso useracesso = new UtilizadorAcesso(Sige3AppBase.Database)
                        {
                            Hora = la.Data,
                            Data = la.Data,
                            Manual = false,
                            Motivo = VerificaAcessos(la.Evento, la.TnaEvento, codigotnal),
                            Obs = ""
                        };

                        AcessoPonto pontoacesso = la.Terminal.AcessoPonto;
                        if (pontoacesso != null)
                        {
                            useracesso.refPontoAcesso = pontoacesso.ID;
                            useracesso.refLocal = pontoacesso.refAcessoLocal;
                        }
                        // The row is always stored against user 0, whatever negative ID the log
                        // carried.
                        useracesso.refUtilizador = 0;

                        // Direction is derived as non-attendance; when refLocal is 0 this looks up
                        // the last movement of user 0.
                        useracesso.InOut = VerificaTnaEvento(la.TnaEvento, la.Terminal.Modo, useracesso.refLocal, useracesso.refUtilizador, codigotnal, la.Terminal.Sentido, useracesso.Data, false);
                        // Marked invalid regardless of the event code, since no user could be
                        // matched.
                        useracesso.TipoAcesso = AccessValidation.Invalido;
                        //guardar tna real
                        useracesso.Evento = la.TnaEvento;

                        long res = useracesso.Insert();
                        if (res > 0)
                        {
                            ok = true;
                            // Raises a UtilizadorNull result with Unknow direction and no
                            // semaphore change; pontoacesso may be null here.
                            RaiseAccess(new QuabeLor.Business.ControloAcessos.Results.AccessResults(QuabeLor.Business.ControloAcessos.Results.AccessResults.Results.UtilizadorNull, AccessTypes.Unknow, pontoacesso, QuabeLor.Business.ControloAcessos.Results.SemaforoTipos.SemAlteracao));
                        }
                        else
                        {
                            Debug("TransferToUser erro a inserir " + useracesso.ErrorMsg(), EventLogEntryType.Error);
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Debug("TransferToUser  " + ex.ToString(), EventLogEntryType.Error);
                        return false;
                    }
                }
            }
            else if (IsRegistoV2(la))
            {
                // Enrolment and update events from newer terminals are accepted as handled without
                // storing anything.
                return true;
            }

            if (!ok)
                Debug("TransferToUser end", EventLogEntryType.Error);
            return true;
        }

        /// <summary>
        /// Walks forward through one user's clock records: it takes the record after the given one,
        /// recomputes the direction it should have from the last attendance movement before it, and
        /// if that differs it updates the record and recurses on it. The walk stops when there is
        /// no later record, when a record already matches, or when an update fails. For example,
        /// after an inserted Entrada, a later record stored as Entrada becomes Saida, and the
        /// record after that is checked next.
        /// </summary>
        private void AssiduidadeAccessTypesValidation(RelogioRegisto relogioRegisto) 
        {
            // The third argument is true when the given record carries an event name; GetDepois
            // then picks the record after its timestamp.
            RelogioRegistoList relogioRegistoL = RelogioRegistoList.GetNextTo(relogioRegisto.ID, relogioRegisto.refUtilizador, !string.IsNullOrEmpty(relogioRegisto.Evento));                       
            RelogioRegisto relRegisATestar = relogioRegistoL.GetDepois(relogioRegisto.Data);

            if (relRegisATestar == null)
                return;

            DateTime ultimaData;
            // The look-back window starts MaxTempoTrabalho hours before the record when the user's
            // first group has a schedule with a positive limit, e.g. a record at 14:00 with a
            // limit of 8 looks back to 06:00; otherwise it starts at midnight of the record's day,
            // and only the first group is considered.
            if (Utilizador.GetByID(relRegisATestar.refUtilizador) != null && Utilizador.GetByID(relRegisATestar.refUtilizador).Grupos.Count > 0 && Utilizador.GetByID(relRegisATestar.refUtilizador).Grupos[0] != null && Utilizador.GetByID(relRegisATestar.refUtilizador).Grupos[0].HorarioUtilizadoresGrupo != null
                && Utilizador.GetByID(relRegisATestar.refUtilizador).Grupos[0].HorarioUtilizadoresGrupo.MaxTempoTrabalho > 0)
            {
                ultimaData = relRegisATestar.Data.AddHours(-(Utilizador.GetByID(relRegisATestar.refUtilizador).Grupos[0].HorarioUtilizadoresGrupo.MaxTempoTrabalho));
            }
            else
            {
                ultimaData = new DateTime(relRegisATestar.Data.Year, relRegisATestar.Data.Month, relRegisATestar.Data.Day, 0, 0, 0);

            }

            // The expected direction is the opposite of the last attendance movement in the
            // window, and Entrada when there is none.
            AccessTypes tnaCorrecto = GetLastMovimentoAssiduidade(relRegisATestar.refUtilizador, relRegisATestar.Data, ultimaData);
            if (tnaCorrecto != relRegisATestar.InOut)
            {
                //update inouts
                relRegisATestar.InOut = tnaCorrecto;
                // A failed update is logged and ends the walk, so records after it are left
                // unchecked.
                if (!relRegisATestar.Update())
                {
                    Debug("AssiduidadeAccessTypesValidation | Não foi possível actualizar o RelogioRegisto", EventLogEntryType.Error);
                }
                else
                    AssiduidadeAccessTypesValidation(relRegisATestar);
            }
        }

        /// <summary>
        /// True only for newer terminal types whose masked event is a user enrolment, user update
        /// or AOC issue success; older and unlisted types always give false.
        /// </summary>
        private bool IsRegistoV2(BLogAcesso la)
        {
            switch (_tipo)
            {
                case BioTerminalTipos.BIOSTATION_2:
                case BioTerminalTipos.BIOSTATION_A2:
                case BioTerminalTipos.FACESTATION_2:
                case BioTerminalTipos.BIOSTATION_L2:
                case BioTerminalTipos.BIOENTRY_W2:
                case BioTerminalTipos.BIOLITE_N2:
                case BioTerminalTipos.XPASS_S2:
                case BioTerminalTipos.XPASS2:
                case BioTerminalTipos.FACELITE:
                case BioTerminalTipos.IO_DEVICE:
                    // The mask keeps bits 8 to 15 and drops the low byte, so for example 0x1234
                    // becomes 0x1200 and every code sharing those bits matches the listed case.
                    switch ((BS2EventCodeEnum)(la.Evento & 0xFF00))
                    {
                        case BS2EventCodeEnum.USER_ENROLL_SUCCESS:
                        case BS2EventCodeEnum.USER_UPDATE_SUCCESS:
                        case BS2EventCodeEnum.USER_ISSUE_AOC_SUCCESS:
                            return true;
                        default:
                            return false;
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// Returns the name of the TNA code from the preloaded table, or "" when the code is not in
        /// it.
        /// </summary>
        private string GetEvento(int tna, BCodigoTnaList bcodigol)
        {
            int index = bcodigol.IndexOfCodigo(tna);
            if (index == -1)
                return "";
            else
                return bcodigol[index].Nome;
        }
        /// <summary>
        /// Attendance needs both the system parameter and the attendance licence module; after
        /// that, an Assidiuidade terminal counts as attendance for everyone, and any other terminal
        /// counts only when the database flags this access point for this user.
        /// </summary>
        private bool IsAssiduidade(BTerminal bTerminal, long pontoid, long userid)
        {
            if (!MioApplication.SIGE.Sistema.Params.ControlaAssiduidade || !Licenca.CheckModuloAssiduidade())
                return false;

            //sempre assid
            if (bTerminal.Modo == CanCardModes.Assidiuidade)
                return true;

            //assid de acesso
            object res = Sige3AppBase.Database.PropertiesProvider.GetPontoUtilizadorIsAssiduidade(pontoid, userid);
            if (res == null || res == DBNull.Value)
                return false;
            else
            {
                // The provider must return a boxed int here; any other boxed type makes the
                // unboxing cast throw, which TransferToUser's catch turns into false.
                if ((int)res > 0)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Gives the direction the next movement at this location should take: the opposite of the
        /// last stored one, so Entrada gives Saida, while Saida, any other value or no movement at
        /// all gives Entrada.
        /// </summary>
        private AccessTypes GetLastMovimento(long localid, long utid, DateTime data)
        {
            //null tb conta como entrada
            object res = Sige3AppBase.Database.PropertiesProvider.GetLastMovimentoUser(localid, utid, data);
            if (res == null || res == DBNull.Value)
                return AccessTypes.Entrada;
            else if ((AccessTypes)res == AccessTypes.Entrada)
                return AccessTypes.Saida;
            else
                return AccessTypes.Entrada;
        }

        /// <summary>
        /// Same alternation as GetLastMovimento, but over the user's attendance movements across
        /// all locations, bounded by the window start ultima and the event time data.
        /// </summary>
        private AccessTypes GetLastMovimentoAssiduidade(long utid, DateTime data, DateTime ultima)
        {
            //null tb conta como entrada
            object res = Sige3AppBase.Database.PropertiesProvider.GetLastMovimentoAssiduidadeUser(utid, data, ultima);
            if (res == null || res == DBNull.Value)
                return AccessTypes.Entrada;
            else if ((AccessTypes)res == AccessTypes.Entrada)
                return AccessTypes.Saida;
            else
                return AccessTypes.Entrada;
        }
        /// <summary>
        /// The direction is derived from history when the terminal is an attendance terminal, its
        /// direction setting is Assiduidade, or the event has no location (localid 0); otherwise a
        /// fixed Entrada or Saida setting wins, then the TNA table's TipoAcesso for the key, then
        /// the hardware key mapping for the terminal type, and finally Unknow.
        /// </summary>
        private AccessTypes VerificaTnaEvento(int tna, CanCardModes modo, long localid, long utid, BCodigoTnaList bcodigol, AccessTypes sentido, DateTime data, bool isassiduidade)
        {
            if ((modo == CanCardModes.Assidiuidade || sentido == AccessTypes.Assiduidade) || localid == 0)
            {
                DateTime ultimaData;
                // Same window as in AssiduidadeAccessTypesValidation: MaxTempoTrabalho hours back
                // from the event, or midnight of its day, so an event at 09:30 with no limit looks
                // back to 00:00.
                if (Utilizador.GetByID(utid) != null && Utilizador.GetByID(utid).Grupos.Count > 0 && Utilizador.GetByID(utid).Grupos[0] != null && Utilizador.GetByID(utid).Grupos[0].HorarioUtilizadoresGrupo != null
                    && Utilizador.GetByID(utid).Grupos[0].HorarioUtilizadoresGrupo.MaxTempoTrabalho > 0)
                {
                    ultimaData = data.AddHours(-(Utilizador.GetByID(utid).Grupos[0].HorarioUtilizadoresGrupo.MaxTempoTrabalho));
                }
                else
                {
                    ultimaData = new DateTime(data.Year, data.Month, data.Day, 0, 0, 0);

                }

                // Attendance events alternate against attendance history within the window, and
                // other events alternate against the history at this one location.
                return isassiduidade ? GetLastMovimentoAssiduidade(utid, data, ultimaData) : GetLastMovimento(localid, utid, data);
            }
            else
            {
                switch (sentido)
                {
                    case AccessTypes.Entrada:
                        return AccessTypes.Entrada;
                    case AccessTypes.Saida:
                        return AccessTypes.Saida;
                    default:
                        // A table entry for the key overrides the hardware key mapping; an empty
                        // table or a missing code falls through to the key mapping.
                        if (bcodigol.Count > 0)
                        {
                            int index = bcodigol.IndexOfCodigo(tna);
                            if (index != -1)
                                return (AccessTypes)bcodigol[index].TipoAcesso;
                        }

                        // Newer terminal types use the BS2 key mapping and older ones use the TNA
                        // function keys; any other type yields Unknow.
                        switch (_tipo)
                        {
                            case BioTerminalTipos.BIOSTATION_2:
                            case BioTerminalTipos.BIOSTATION_A2:
                            case BioTerminalTipos.FACESTATION_2:
                            case BioTerminalTipos.BIOSTATION_L2:
                            case BioTerminalTipos.BIOENTRY_W2:
                            case BioTerminalTipos.BIOLITE_N2:
                            case BioTerminalTipos.XPASS_S2:
                            case BioTerminalTipos.XPASS2:
                            case BioTerminalTipos.FACELITE:
                            case BioTerminalTipos.IO_DEVICE:
                                return GetTnaV2(tna);
                            case BioTerminalTipos.BIOENTRY_PLUS:
                            case BioTerminalTipos.BIOENTRY_W:
                            case BioTerminalTipos.BIOLITE_NET:
                            case BioTerminalTipos.XPASS:
                            case BioTerminalTipos.BIOSTATION:
                            case BioTerminalTipos.DSTATION:
                                return GetTnaV1(tna);
                        }

                        return AccessTypes.Unknow;
                }
            }
        }

        /// <summary>
        /// KEY1 and KEY3 mean entry, KEY2 and KEY4 mean exit, and every other key, including custom
        /// keys, gives Unknow unless the TNA table mapped it earlier.
        /// </summary>
        private AccessTypes GetTnaV2(int tna)
        {
            switch ((BS2TNAKeyEnum)tna)
            {
                case BS2TNAKeyEnum.KEY1:
                case BS2TNAKeyEnum.KEY3:
                    return AccessTypes.Entrada;
                case BS2TNAKeyEnum.KEY2:
                case BS2TNAKeyEnum.KEY4:
                    return AccessTypes.Saida;
                default:
                    //aqui vem o custom 
                    return AccessTypes.Unknow;
            }
        }

        /// <summary>
        /// F1 and F3 mean entry, F2 and F4 mean exit, and any other function key gives Unknow.
        /// </summary>
        private AccessTypes GetTnaV1(int tna)
        {
            switch ((TnaEvento)tna)
            {
                case TnaEvento.TNA_F1:
                case TnaEvento.TNA_F3:
                    return AccessTypes.Entrada;
                case TnaEvento.TNA_F2:
                case TnaEvento.TNA_F4:
                    return AccessTypes.Saida;
                default:
                    //aqui vem o custom 
                    return AccessTypes.Unknow;
            }
        }

        /// <summary>
        /// For valid events it returns the TNA name, or "" when the table is empty or the code is
        /// not in it; for invalid events it returns a localised failure reason chosen by terminal
        /// type and event, falling back to an enum name as text.
        /// </summary>
        private string VerificaAcessos(int eVENT, int tna, BCodigoTnaList bcodigol)
        {
            if (VerificaAcessoValido(eVENT) == AccessValidation.Valido)
            {
                if (bcodigol.Count == 0)
                    return "";

                int index = bcodigol.IndexOfCodigo(tna);
                return index == -1 ? "" : bcodigol[index].Nome;
            }
            else
            {
                switch (_tipo)
                {
                    case BioTerminalTipos.BIOSTATION_2:
                    case BioTerminalTipos.BIOSTATION_A2:
                    case BioTerminalTipos.FACESTATION_2:
                    case BioTerminalTipos.BIOSTATION_L2:
                    case BioTerminalTipos.BIOENTRY_W2:
                    case BioTerminalTipos.BIOLITE_N2:
                    case BioTerminalTipos.XPASS_S2:
                    case BioTerminalTipos.XPASS2:
                    case BioTerminalTipos.FACELITE:
                    case BioTerminalTipos.IO_DEVICE:
                        // Newer codes are compared after masking, but the fallback names the full,
                        // unmasked code through the older EVENT enum, so an undefined value prints
                        // as its number.
                        BS2EventCodeEnum bs2Event = (BS2EventCodeEnum)(eVENT & 0xFF00);
                        switch (bs2Event)
                        {
                            case BS2EventCodeEnum.VERIFY_FAIL:
                                return MioResources.UtilizadorInvalido;
                            case BS2EventCodeEnum.AUTH_FAILED:
                                return MioResources.VerificacaoRecusada;
                            case BS2EventCodeEnum.DUAL_AUTH_FAIL: //identify not granted
                                return MioResources.IdentificacaoRecusada;
                            case BS2EventCodeEnum.ACCESS_DENIED:
                                return MioResources.AcessoNegado;
                            case BS2EventCodeEnum.IDENTIFY_FAIL:
                                return MioResources.IdentificacaoFalhou;
                            default:
                                EVENT e = (EVENT)eVENT;
                                return e.ToString();

                        }
                        break;
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.XPASS:
                    case BioTerminalTipos.BIOSTATION:
                    case BioTerminalTipos.DSTATION:
                        // Older terminals compare the full code and also report expired-user and
                        // expired-identification reasons, which the newer list does not have.
                        EVENT eventTipo = (EVENT)eVENT;
                        switch (eventTipo)
                        {
                            case EVENT.EVENT_VERIFY_FAIL:
                                return MioResources.UtilizadorInvalido;
                            case EVENT.EVENT_VERIFY_NOT_GRANTED:
                                return MioResources.VerificacaoRecusada;
                            case EVENT.EVENT_IDENTIFY_NOT_GRANTED:
                                return MioResources.IdentificacaoRecusada;
                            case EVENT.EVENT_NOT_GRANTED:
                                return MioResources.AcessoNegado;
                            case EVENT.EVENT_EXPIRED_USER:
                                return MioResources.UtilizadorExpirado;
                            case EVENT.EVENT_IDENTIFY_FAIL:
                                return MioResources.IdentificacaoFalhou;
                            case EVENT.EVENT_IDENTIFY_EXPIRED:
                                return MioResources.IdentificacaoExpirada;
                            default:
                                EVENT e = (EVENT)eVENT;
                                return e.ToString();

                        }
                        break;
                }

                // Terminal types in neither list name the unmasked code through BS2EventCodeEnum.
                return ((BS2EventCodeEnum)eVENT).ToString();
            }
        }
        /// <summary>
        /// Only verify or identify success and duress count as valid, so a duress event is stored
        /// as a valid access; every other event and every unlisted terminal type gives Invalido.
        /// </summary>
        private AccessValidation VerificaAcessoValido(int eVENT)
        {
            switch (_tipo)
            {
                case BioTerminalTipos.BIOSTATION_2:
                case BioTerminalTipos.BIOSTATION_A2:
                case BioTerminalTipos.FACESTATION_2:
                case BioTerminalTipos.BIOSTATION_L2:
                case BioTerminalTipos.BIOENTRY_W2:
                case BioTerminalTipos.BIOLITE_N2:
                case BioTerminalTipos.XPASS_S2:
                case BioTerminalTipos.XPASS2:
                case BioTerminalTipos.FACELITE:
                case BioTerminalTipos.IO_DEVICE:
                    BS2EventCodeEnum bs2Event = (BS2EventCodeEnum)(eVENT & 0xFF00);
                    switch (bs2Event)
                    {
                        case BS2EventCodeEnum.VERIFY_SUCCESS:
                        case BS2EventCodeEnum.VERIFY_DURESS:
                        case BS2EventCodeEnum.IDENTIFY_SUCCESS:
                        case BS2EventCodeEnum.IDENTIFY_DURESS:
                            return AccessValidation.Valido;
                        default:
                            return AccessValidation.Invalido;
                    }
                    break;
                case BioTerminalTipos.BIOENTRY_PLUS:
                case BioTerminalTipos.BIOENTRY_W:
                case BioTerminalTipos.BIOLITE_NET:
                case BioTerminalTipos.XPASS:
                case BioTerminalTipos.BIOSTATION:
                case BioTerminalTipos.DSTATION:
                    EVENT eventTipo = (EVENT)eVENT;
                    switch (eventTipo)
                    {
                        case EVENT.EVENT_VERIFY_SUCCESS:
                        case EVENT.EVENT_IDENTIFY_SUCCESS:
                        case EVENT.EVENT_VERIFY_DURESS:
                        case EVENT.EVENT_IDENTIFY_DURESS:
                            return AccessValidation.Valido;
                        default:
                            return AccessValidation.Invalido;
                    }

                    break;
            }
            return AccessValidation.Invalido;
        }
        /// <summary>
        /// Decides which events become access records: for newer terminals the masked verify and
        /// identify success, fail and duress codes; for older terminals a wider set that also
        /// includes cancelled, no-finger, not-granted and expired events. Unlisted terminal types
        /// give false.
        /// </summary>
        private bool VerificaEvento(BLogAcesso la)
        {
            switch (_tipo)
            {

                case BioTerminalTipos.BIOSTATION_2:
                case BioTerminalTipos.BIOSTATION_A2:
                case BioTerminalTipos.FACESTATION_2:
                case BioTerminalTipos.BIOSTATION_L2:
                case BioTerminalTipos.BIOENTRY_W2:
                case BioTerminalTipos.BIOLITE_N2:
                case BioTerminalTipos.XPASS_S2:
                case BioTerminalTipos.XPASS2:
                case BioTerminalTipos.FACELITE:
                case BioTerminalTipos.IO_DEVICE:
                    switch ((BS2EventCodeEnum)(la.Evento & 0xFF00))
                    {
                        case BS2EventCodeEnum.VERIFY_SUCCESS:
                        case BS2EventCodeEnum.VERIFY_FAIL:
                        case BS2EventCodeEnum.VERIFY_DURESS:
                        case BS2EventCodeEnum.IDENTIFY_SUCCESS:
                        case BS2EventCodeEnum.IDENTIFY_FAIL:
                        case BS2EventCodeEnum.IDENTIFY_DURESS:
                            return true;
                        default:
                            return false;
                    }
                    break;
                case BioTerminalTipos.BIOENTRY_PLUS:
                case BioTerminalTipos.BIOENTRY_W:
                case BioTerminalTipos.BIOLITE_NET:
                case BioTerminalTipos.XPASS:
                case BioTerminalTipos.BIOSTATION:
                case BioTerminalTipos.DSTATION:
                    switch ((EVENT)la.Evento)
                    {
                        case EVENT.EVENT_VERIFY_SUCCESS:
                        case EVENT.EVENT_VERIFY_FAIL:
                        case EVENT.EVENT_VERIFY_CANCELED:
                        case EVENT.EVENT_VERIFY_NO_FINGER:
                        case EVENT.EVENT_IDENTIFY_SUCCESS:
                        case EVENT.EVENT_IDENTIFY_FAIL:
                        case EVENT.EVENT_VERIFY_DURESS:
                        case EVENT.EVENT_IDENTIFY_DURESS:
                        case EVENT.EVENT_IDENTIFY_NOT_GRANTED:
                        case EVENT.EVENT_VERIFY_NOT_GRANTED:
                        case EVENT.EVENT_IDENTIFY_EXPIRED:
                        case EVENT.EVENT_EXPIRED_USER:
                        case EVENT.EVENT_NOT_GRANTED:
                            return true;
                        default:
                            return false;
                    }
                    break;
            }

            return false;
        }       
    }
}
