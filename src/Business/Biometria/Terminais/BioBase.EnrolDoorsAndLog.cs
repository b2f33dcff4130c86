/*
 * Drives Suprema biometric terminals through one BioBase instance and imports their access logs
 * into the database. Reset, StatusDoor and MakeEncriptedPin first check CanExecuteMethod and then
 * take the static lockdevice lock. Reset and StatusDoor then branch on _tipo: second-generation
 * models are called through SupremaAPI with sdkContext and a device ID, older models through
 * BSFunction with _handle, and IO_DEVICE does nothing but reports success. GetDataToEnroll turns a
 * user's first card, biometric mode, elevator relays and admin status into a UserV1 record and
 * passes it to the overridable EnrollUserBEPlus. ProcessaLog fetches device log entries, resolves
 * each to a user, and stores them together with TransferToUser in one database transaction.
 */
using QuabeLor.Business.Biometria.enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using static QuabeLor.Business.Biometria.Terminais.BioError;
using static QuabeLor.Business.Biometria.BSUser;
using QuabeLor.Business.Cartoes;

namespace QuabeLor.Business.Biometria.Terminais
{
    public partial class BioBase
    {
        /// <summary>
        /// Native context handed to each SupremaAPI call in this class; it starts as IntPtr.Zero.
        /// </summary>
        protected IntPtr sdkContext = IntPtr.Zero;

        internal SupremaAPI.OnDeviceFound cbOnDeviceFound = null;
        internal SupremaAPI.OnDeviceAccepted cbOnDeviceAccepted = null;
        internal SupremaAPI.OnDeviceConnected cbOnDeviceConnected = null;
        internal SupremaAPI.OnDeviceDisconnected cbOnDeviceDisconnected = null;
        protected bool _online = false;
        protected int _deviceType = 0;
        protected string _endereco = "";
        protected UInt16 _porta = 1471;
        protected bool _connected = false;
        /// <summary>
        /// Connection handle for the older BSFunction calls (Reset, door control, CheckConnection);
        /// it starts at -1.
        /// </summary>
        protected int _handle = -1;
        /// <summary>
        /// Device ID used by the SupremaAPI reboot call; StatusDoor and ProcessaLog pass the
        /// DeviceID property instead.
        /// </summary>
        protected UInt32 _DeviceID = 0;
        /// <summary>
        /// Terminal model; every switch in this class picks the SDK generation from it, and with
        /// the initial IO_DEVICE value Reset and StatusDoor send nothing to a device.
        /// </summary>
        protected BioTerminalTipos _tipo = BioTerminalTipos.IO_DEVICE;
        private bool _firsttime = true;
        protected Dictionary<int, bool> authMode = new Dictionary<int, bool>();
        public BioBase()
        {
        }
        private static NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Static, so it is shared by all instances and serialises SDK calls across different
        /// terminals, not just within one.
        /// </summary>
        public static object lockdevice = new object();
        public ResultBIO<bool> Reset()
        {
            object ret = null;

            // When CanExecuteMethod is false the device is not touched and the result is a failure
            // with BS_In_Error.
            if (!this.CanExecuteMethod)
                return new ResultBIO<bool>(false, BS_RET_CODE.BS_In_Error);
            lock (lockdevice)
            {
                // ret stays null for IO_DEVICE and for unlisted types, so those return success
                // with a null code.
                switch (_tipo)
                {
                    case BioTerminalTipos.IO_DEVICE:
                        {
                            // reset not supported
                        }
                        break;
                    case BioTerminalTipos.BIOENTRY_W2:
                    case BioTerminalTipos.BIOSTATION_A2:
                    case BioTerminalTipos.BIOLITE_N2:
                    case BioTerminalTipos.XPASS_S2:
                    case BioTerminalTipos.XPASS2:
                    case BioTerminalTipos.FACELITE:
                    case BioTerminalTipos.BIOSTATION_L2:
                    case BioTerminalTipos.BIOSTATION_2:
                    case BioTerminalTipos.FACESTATION_2:
                        {
                            // The SDK result is boxed in ret as a BS2ErrorCode; the cast below
                            // unboxes it, and a negative code goes through the network-problem
                            // check and is returned as failure.
                            ret = (BS2ErrorCode)SupremaAPI.BS2_RebootDevice(sdkContext, _DeviceID);

                            if ((BS2ErrorCode)ret < 0)
                            {
                                this.VerificaProblemaRedeV2((enums.BS2ErrorCode)ret, "Reset");
                                return new ResultBIO<bool>(false, ret);
                            }
                        }
                        break;
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.XPASS:
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOSTATION:
                    case BioTerminalTipos.DSTATION:
                        {
                            // Older-generation models reset through their connection handle
                            // instead of the SDK context; a negative BS_RET_CODE is a failure.
                            ret = BSFunction.BS_Reset(this._handle);
                            if ((BS_RET_CODE)ret < 0)
                            {
                                this.VerificaProblemaRede((BS_RET_CODE)ret, "Reset");
                                return new ResultBIO<bool>(false, ret);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            return new ResultBIO<bool>(true, ret);
        }

        /// <summary>
        /// Callback signatures for connection state, access results, monitor text, debug messages
        /// and canteen access.
        /// </summary>
        public delegate void EventConnected(bool connected, String erro);
        public delegate void EventAccess(QuabeLor.Business.ControloAcessos.Results.AccessResults ua);
        public delegate void EventMonitor(String msg);
        public delegate void EventDebug(String msg, EventLogEntryType tipo);
        public delegate void EventAccessRefeitorio(Business.Cartoes.Cartao cartao, Business.Config.RedeSIGE.Refeitorios.RefeitorioList refeitorios, Types.Enums2.TipoVerificacoes tipoverificacoes);
        public virtual ResultBIO<UtilizadorTerminal> GetDataToEnroll(BTerminal terminal, QuabeLor.Business.Utilizadores.Utilizador ut, uint userid, DateTime di, DateTime df, BEntryStruct.CardType ctipo, Business.Cartoes.CartaoList cartoes, UInt16[] checksum, uint groupmask)
        {
            try
            {
                UInt32 cardNumber = 0;
                byte cardtype = 0;
                UInt32 cardwithcodeid = 0;
                string cardnotification = "";
                string pinnotification = "";
                List<byte> relesElevador = new List<byte>();
                UserLevel ul = UserLevel.USER_NORMAL;

                String card = "";
                // Only the first card in cartoes is used; with no cards, card stays empty and
                // every card field remains zero.
                if (cartoes.Count > 0)
                    card = cartoes.FirstOrDefault().Serial;

                try
                {
                    // Serials longer than 8 hex digits keep the last 8 as the card number and
                    // treat the leading digits as a prefix: for "0A12345678" (10 digits) offset is
                    // 2, cardtype becomes 0x0A = 10 and cardNumber 0x12345678; for "ABCD12345678"
                    // the type is fixed at 52 and cardwithcodeid becomes 0xABCD.
                    if (!string.IsNullOrEmpty(card) && card.Length > 8)
                    {
                        // A parse error is swallowed here, so any field parsed before the failing
                        // one keeps its value.
                        try
                        {
                            int offset = card.Length - 8;
                            if (card.Length == 10)
                            {
                                cardtype = Byte.Parse(card.Substring(0, offset), System.Globalization.NumberStyles.HexNumber);
                                cardwithcodeid = 0;
                            }
                            else
                            {
                                cardtype = 52; // bituitivo
                                cardwithcodeid = UInt32.Parse(card.Substring(0, offset), System.Globalization.NumberStyles.HexNumber);
                            }

                            cardNumber = UInt32.Parse(card.Substring(offset), System.Globalization.NumberStyles.HexNumber);
                        }
                        catch
                        {

                        }
                    }
                    else if (!string.IsNullOrEmpty(card) && card.Length > 0)
                    {
                        try
                        {
                            // Serials of 1 to 8 digits are read whole as the card number, e.g.
                            // "1A2B" gives 0x1A2B = 6699, while cardtype and cardwithcodeid stay
                            // 0.
                            cardNumber = UInt32.Parse(card, System.Globalization.NumberStyles.HexNumber);
                        }
                        catch
                        {

                        }
                    }
                }
                catch
                {
                    cardNumber = 0;
                    cardtype = 0;
                    cardwithcodeid = 0;
                }

                // The user's biometric mode overrides the caller's ctipo: biometric-only gets
                // NORMAL_CARD, card-only and biometric-or-card get BYPASS_CARD, the three
                // PIN-capable modes send ut.BioPin as the PIN notification, and any other mode
                // keeps ctipo as passed with an empty PIN.
                switch (ut.TipoBio)
                {
                    case BiometriaModoTipos.UsaApenasBiometria:
                        {
                            ctipo = BEntryStruct.CardType.NORMAL_CARD;
                        }
                        break;
                    case BiometriaModoTipos.UsaApenasCartao:
                    case BiometriaModoTipos.UsaBiometriaOuCartao:
                        {
                            ctipo = BEntryStruct.CardType.BYPASS_CARD;
                        }
                        break;
                    case BiometriaModoTipos.UsaCartaoBiometriaOuPin:
                    case BiometriaModoTipos.UsaBiometriaOuPinAposID:
                    case BiometriaModoTipos.UsaRegraTerminal:
                        {
                            pinnotification = ut.BioPin;
                        }
                        break;
                    case BiometriaModoTipos.UsaBiometriaAposID:
                        break;
                }

                // Collects the floor relay of every elevator rule attached to any profile that
                // covers this terminal's access point; one byte is added per matching rule, so
                // repeated relays are not removed.
                foreach (var regra in ut.AcessGroups)
                {
                    foreach (var profile in regra.Profiles)
                    {
                        if (!profile.ContainsAcessoPonto(terminal.AcessoPonto))
                        {
                            continue;
                        }
                        var elevadoresregras = QuabeLor.Business.Acessos.AcessoRegraElevadorProfilesList.GetByAcessoRegraProfile(profile.ID);
                        foreach (var regraelevador in elevadoresregras)
                            relesElevador.Add((byte)regraelevador.Piso.Rele);
                    }
                }

                // Admin level is decided per terminal from the user ID; anyone else is enrolled as
                // USER_NORMAL.
                if (terminal.IsAdmin((uint)userid))
                    ul = UserLevel.USER_ADMIN;

                // The header combines the parsed card fields, the di and df dates, the group mask,
                // the finger count and the checksums; the last argument carries the elevator
                // relays.
                var userhdr = new BEntryStruct.BEUserHdr(userid, di, df, cardNumber, cardtype, ctipo, ul, UserSecurity.USER_SECURITY_DEFAULT, groupmask, (UInt16)ut.FingerPrintNumber, checksum, 0, 0, pinnotification, cardwithcodeid, relesElevador);
                var fingerTemplates = new BEntryStruct.ArrayTemplateData(ut.FingerPrint);


                // The upload itself is done by EnrollUserBEPlus, which this base class answers
                // with a BS_In_Error failure, so enrolment succeeds only where a derived type
                // overrides it.
                return this.EnrollUserBEPlus(new UserV1(userhdr, fingerTemplates, MioConv.RemoveCaracteres(ut.Nome), ut.BioPin), terminal, ut);
            }
            catch (Exception E)
            {
                // Any exception, including one from a null ut or cartoes, becomes a failed result
                // carrying the exception message.
                return new ResultBIO<UtilizadorTerminal>(null, E.Message, false);
            }
        }
        /// <summary>
        /// The base version returns a failed result with BS_In_Error and no user.
        /// </summary>
        public virtual ResultBIO<UtilizadorTerminal> EnrollUserBEPlus(UserV1 info, BTerminal terminal, QuabeLor.Business.Utilizadores.Utilizador utilizador)
        {
            return new ResultBIO<UtilizadorTerminal>(null, BS_RET_CODE.BS_In_Error);
        }
        /// <summary>
        /// The base version returns false with BS_In_Error.
        /// </summary>
        public virtual ResultBIO<bool> EnrollUserBEPlus2(object info, BTerminal terminal, QuabeLor.Business.Utilizadores.Utilizador utilizador)
        {
            return new ResultBIO<bool>(false, BS_RET_CODE.BS_In_Error);
        }
        /// <summary>
        /// The base version returns no user with BS_In_Error.
        /// </summary>
        public virtual ResultBIO<object> GetUserBEPlus(uint userid)
        {
            return new ResultBIO<object>(null, BS_RET_CODE.BS_In_Error);
        }

        /// <summary>
        /// Commands a single door by wrapping it in a list for the list overload.
        /// </summary>
        public ResultBIO<bool> StatusDoor(int porta, bool abertura)
        {
            List<int> portas = new List<int>() { porta };
            return StatusDoor(portas, abertura);
        }

        /// <summary>
        /// When abertura is true the doors are unlocked, otherwise locked; IO_DEVICE and unlisted
        /// types return success with a null code.
        /// </summary>
        public ResultBIO<bool> StatusDoor(List<int> portas, bool abertura)
        {
            object ret = null;
            if (!this.CanExecuteMethod)
                return new ResultBIO<bool>(false, BS_RET_CODE.BS_In_Error);
            lock (lockdevice)
            {

                switch (_tipo)
                {
                    case BioTerminalTipos.IO_DEVICE:
                        {
                            // door control not supported
                        }
                        break;
                    case BioTerminalTipos.BIOENTRY_W2:
                    case BioTerminalTipos.BIOSTATION_A2:
                    case BioTerminalTipos.BIOLITE_N2:
                    case BioTerminalTipos.XPASS_S2:
                    case BioTerminalTipos.XPASS2:
                    case BioTerminalTipos.FACELITE:
                    case BioTerminalTipos.BIOSTATION_L2:
                    case BioTerminalTipos.BIOSTATION_2:
                    case BioTerminalTipos.FACESTATION_2:
                        {
                            // The door IDs are copied into unmanaged memory as consecutive 32-bit
                            // integers, because the SDK takes a pointer plus a count; with doors 1
                            // and 2 the buffer is 8 bytes holding 1 then 2.
                            IntPtr pportas = Marshal.AllocHGlobal(sizeof(int) * portas.Count);
                            IntPtr ii = pportas;
                            foreach (var porta in portas)
                            {
                                UInt32 uiportass = (UInt32)porta;
                                Marshal.WriteInt32(ii, (int)uiportass);
                                ii += sizeof(int);
                            }

                            byte numofdoormap = 4;
                            if (abertura)
                                ret = (BS2ErrorCode)SupremaAPI.BS2_UnlockDoor(sdkContext, this.DeviceID, numofdoormap, pportas, (UInt32)portas.Count);
                            else
                                ret = (BS2ErrorCode)SupremaAPI.BS2_LockDoor(sdkContext, this.DeviceID, numofdoormap, pportas, (UInt32)portas.Count);
                            // The buffer is freed as soon as the SDK call returns, before the
                            // result is checked, so it is released on both success and error.
                            Marshal.FreeHGlobal(pportas);

                            // A negative SDK code is passed to VerificaProblemaRedeV2 and returned
                            // as failure.
                            if ((BS2ErrorCode)ret < 0)
                            {
                                this.VerificaProblemaRedeV2((enums.BS2ErrorCode)ret, "Reset");
                                return new ResultBIO<bool>(false, ret);
                            }
                        }
                        break;
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.XPASS:
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOSTATION:
                    case BioTerminalTipos.DSTATION:
                        {
                            // Every door is commanded; the first door that fails keeps its
                            // result, so that failure is reported.
                            foreach (var porta in portas)
                            {
                                BS_RET_CODE r = BSFunction.BS_DoorControl(this._handle, porta, abertura);
                                if (ret == null || (BS_RET_CODE)ret >= 0)
                                    ret = r;
                            }
                            if ((BS_RET_CODE)ret < 0)
                            {
                                this.VerificaProblemaRede((BS_RET_CODE)ret, "Reset");
                                return new ResultBIO<bool>(false, ret);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            return new ResultBIO<bool>(true, ret);
        }

        public void SetConnected(bool connected)
        {
            _connected = connected;
        }

        /// <summary>
        /// The base version returns an empty list with BS_In_Error.
        /// </summary>
        public virtual ResultBIO<List<object>> GetAllUserInfoBEPlus()
        {
            return new ResultBIO<List<object>>(new List<object>(), BS_RET_CODE.BS_In_Error);
        }

        /// <summary>
        /// The plain pincode is marshalled to ANSI unmanaged memory, and BS2_MakePinCode writes the
        /// encrypted PIN into the pinCode buffer supplied by the caller.
        /// </summary>
        public ResultBIO<bool> MakeEncriptedPin(string pincode, IntPtr pinCode)
        {
            if (!this.CanExecuteMethod)
                return new ResultBIO<bool>(false, BS_RET_CODE.BS_In_Error);

            enums.BS2ErrorCode ret;
            lock (lockdevice)
            {
                var ppincode = Marshal.StringToHGlobalAnsi(pincode);

                ret = (QuabeLor.Business.Biometria.enums.BS2ErrorCode)SupremaAPI.BS2_MakePinCode(sdkContext, ppincode, pinCode);
                // Only BS_SDK_SUCCESS counts as success here, whereas Reset and StatusDoor accept
                // any non-negative code.
                if (ret != QuabeLor.Business.Biometria.enums.BS2ErrorCode.BS_SDK_SUCCESS)
                {
                    return new ResultBIO<bool>(false, ret);
                }
            }
            return new ResultBIO<bool>(true, ret);
        }

        /// <summary>
        /// Returns true for every terminal type, whether or not it is listed.
        /// </summary>
        public bool IsSilgle
        {
            get
            {
                switch (_tipo)
                {
                    case BioTerminalTipos.XPASS_S2:
                    case BioTerminalTipos.BIOSTATION_2:
                    case BioTerminalTipos.BIOSTATION_A2:
                    case BioTerminalTipos.FACESTATION_2:
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.IO_DEVICE:
                    case BioTerminalTipos.XPASS:
                    case BioTerminalTipos.BIOSTATION_L2:
                    case BioTerminalTipos.BIOENTRY_W2:
                    case BioTerminalTipos.BIOLITE_N2:
                    case BioTerminalTipos.XPASS2:
                        {
                            return true;
                        }
                    default:
                        return true;
                }
            }
        }

        public ResultBIO<bool> ProcessaLog(BTerminal terminal, long logid)
        {
            try
            {
                BLogAcesso input;
                SupremaSDK2Log bioService2 = new SupremaSDK2Log();
                // The request starts one below logid, or at 0 when logid is 0 or negative; for
                // example, logid 500 passes 499 to getLog with a final argument of 1.
                long logDefault = 0;
                if (logid > 0)
                    logDefault = logid - 1;
                var logsv2 = bioService2.getLog(this.sdkContext, this.DeviceID, false, (UInt32)logDefault, 1);
                if (logsv2 != null && logsv2.Count > 0)
                {
                    int i = 0;

                    // All inserts and user transfers of this batch share one transaction,
                    // committed after the loop and rolled back on a non-duplicate insert error, a
                    // failed transfer or an exception.
                    Sige3.Business.Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
                    try
                    {
                        while (i < logsv2.Count)
                        {
                            DateTime dt = SupremaUtil.ConvertFromUnixTimestamp(logsv2[i].dateTime);

                            Debug("ProcessaLog atraso: " + (logid + i).ToString() + "|" + logsv2[i].id.ToString() +
                                        " -> " + logsv2[i].code.ToString() +
                                        " | " + dt.ToString(), EventLogEntryType.Information);


                            // Entry i must carry ID logid + i, so with logid 500 the first entry
                            // must be 500. On a mismatch older than two days, a NaoImportado
                            // placeholder is stored with the current time and logid, not the
                            // entry's own ID; a more recent mismatch writes nothing.
                            if (logid + i != (long)logsv2[i].id)
                            {
                                if (dt < DateTime.Now.AddDays(-2))
                                {
                                    var input2 = new BLogAcesso(Sige3.Business.Sige3AppBase.Database) { deleted = QuabeLor.Data.Deleteds.NaoImportado };
                                    input2.Data = System.DateTime.Now;
                                    input2.refTerminal = terminal.ID;
                                    input2.SupremaLogID = logid;
                                    if (input2.Insert() <= 0)
                                    {
                                        this.Debug("BioLogAcesso_Insert | ProcessaLog | SupremaLogID" + input2.SupremaLogID.ToString() + " | TerminalID: " + terminal.ID.ToString(), EventLogEntryType.Error);
                                    }
                                }
                            }
                            else
                            {
                                var input2 = new BLogAcesso(Sige3.Business.Sige3AppBase.Database) { deleted = QuabeLor.Data.Deleteds.NotDeleted };
                                Debug("BiometriaUsaVariosCartoes: " + MioApplication.Params.BiometriaUsaVariosCartoes.ToString(), EventLogEntryType.Information);
                                Debug("BiometriaUsaProcesso: " + MioApplication.Params.BiometriaUsaProcesso.ToString(), EventLogEntryType.Information);

                                // In card-ID mode (or Default with BiometriaUsaVariosCartoes) the
                                // device user ID is looked up as a card ID, and a card without a
                                // user leaves refUtilizadorID unset. A device user ID of 0 skips
                                // both lookups, and any other mode stores the ID directly.
                                if (((terminal.TipoSincronizacao == enums.SincronizacaoTipos.CartaoID) || (terminal.TipoSincronizacao == enums.SincronizacaoTipos.Default && MioApplication.Params.BiometriaUsaVariosCartoes)) && SupremaUtil.GetFromByte(logsv2[i].userID) > 0)
                                {
                                    Cartao c = Cartao.GetByID(SupremaUtil.GetFromByte(logsv2[i].userID));
                                    if (c != null && c.Utilizador != null)
                                        input2.refUtilizadorID = c.Utilizador.UtilizadorID;
                                }
                                else if (((terminal.TipoSincronizacao == enums.SincronizacaoTipos.Processo) || (terminal.TipoSincronizacao == enums.SincronizacaoTipos.Default && MioApplication.Params.BiometriaUsaProcesso)) && SupremaUtil.GetFromByte(logsv2[i].userID) > 0)
                                {
                                    // In process mode the ID is matched first to a current user,
                                    // then to process history; if both fail the negated ID is
                                    // stored, so device user 1234 becomes -1234.
                                    var u = Business.Utilizadores.Utilizador.GetByProcessoTipo(SupremaUtil.GetFromByte(logsv2[i].userID), 0);
                                    if (u != null)
                                        input2.refUtilizadorID = u.UtilizadorID;
                                    else
                                    {
                                        var hp = Business.Utilizadores.UtilizadorHistoricoProcesso.GetByProcesso(SupremaUtil.GetFromByte(logsv2[i].userID));
                                        if (hp != null)
                                            input2.refUtilizadorID = hp.refUtilizador;
                                        else
                                            input2.refUtilizadorID = -SupremaUtil.GetFromByte(logsv2[i].userID);
                                    }
                                }
                                else
                                    input2.refUtilizadorID = SupremaUtil.GetFromByte(logsv2[i].userID);
                                // The remaining fields copy the entry itself: param, converted
                                // timestamp, event code, its own log ID, image flag and this
                                // terminal's model.
                                input2.TnaEvento = logsv2[i].param;
                                input2.Data = SupremaUtil.ConvertFromUnixTimestamp(logsv2[i].dateTime);
                                input2.Evento = logsv2[i].code;
                                input2.refTerminal = terminal.ID;
                                input2.SupremaLogID = logsv2[i].id;
                                input2.IsImagem = (logsv2[i].image == 1 ? true : false);
                                input2.TipoTerminal = (int)this._tipo;

                                if (input2.Insert() <= 0)
                                {
                                    // A duplicate SupremaLogID means the entry is already stored,
                                    // so it is logged and skipped without TransferToUser, and the
                                    // loop moves on.
                                    if (input2.Error == BLogAcesso.Errors.SupremaLogIDDuplicado)
                                    {
                                        this.Debug("BioLogAcesso_Insert | ProcessaLog | SupremaLogID" + input2.SupremaLogID.ToString() + " | TerminalID: " + terminal.ID.ToString(), EventLogEntryType.Error);
                                        i++;
                                        continue;
                                    }
                                    else
                                    {
                                        // Any other insert error rolls back the whole batch and
                                        // returns the insert's error message.
                                        Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                                        Debug("Erro a gravar log: " + input2.ErrorMsg(), EventLogEntryType.Information);
                                        return new ResultBIO<bool>(false, input2.ErrorMsg(), false);
                                    }
                                }

                                Debug("ProcessaLog atraso: gravado ok " + logid + "|" + logsv2[i].id + "|" + terminal.ID, EventLogEntryType.Information);

                                // With RecebeFPITerminal on, a valid record whose user has no
                                // fingerprint record for this terminal, or an older one, only
                                // produces a warning; nothing is written.
                                if (MioApplication.Params.RecebeFPITerminal && CheckRegistoValido(input2))
                                {
                                    if (input2.Utilizador != null)
                                    {
                                        var bflog = BTerminalFingerList.GetByUserTerminal(input2.Utilizador.ID, input2.refTerminal);
                                        if (bflog == null || bflog.Data < input2.Data)
                                        {
                                            this.Debug("RecebeFPITerminal | InsertUtilizador -> " + terminal.ID.ToString(), EventLogEntryType.Warning);
                                        }
                                    }
                                }


                                {
                                    // Each stored entry is passed to TransferToUser, and a false
                                    // result rolls back every entry of this batch.
                                    bool add = TransferToUser(input2);
                                    if (add == false)
                                    {
                                        Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                                        Debug("Erro a transferir para utilizador", EventLogEntryType.Information);
                                        return new ResultBIO<bool>(false, "Erro a transferir para utilizador", false);
                                    }
                                }
                            }
                            i++;
                        }
                        // Reached only when every entry was stored or skipped, as a duplicate or
                        // as an ID mismatch.
                        Sige3.Business.Sige3AppBase.Database.CommitIfStartedByMe(true);
                    }
                    catch (Exception ex)
                    {
                        Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                        Debug(ex.ToString(), EventLogEntryType.Error);

                        return new ResultBIO<bool>(false, ex.Message, false);
                    }
                }
                else
                {
                    // When getLog returns nothing, a NaoImportado placeholder with the current
                    // time and logid is inserted; if that insert fails it is only logged, and the
                    // method still reports success.
                    input = new BLogAcesso(Sige3.Business.Sige3AppBase.Database) { deleted = QuabeLor.Data.Deleteds.NaoImportado};
                    input.Data = DateTime.Now;
                    input.refTerminal = terminal.ID;
                    input.SupremaLogID = logid;
                    if (input.Insert() <= 0)
                    {
                        this.Debug("BioLogAcesso_Insert | ProcessaLog | SupremaLogID" + input.SupremaLogID.ToString() + " | TerminalID: " + terminal.ID.ToString(), EventLogEntryType.Error);
                    }


                }

                return new ResultBIO<bool>(true, BS_RET_CODE.BS_SUCCESS);

            }
            catch (Exception E)
            {
                // Errors outside the transaction, such as one thrown by getLog, are logged with
                // the terminal name and IP and returned as failure.
                this.Debug("TerminalSuprema | ProcessarLogs | Importar logs do terminal: " + terminal.Nome + " " + terminal.IP + " -> " + E.Message, EventLogEntryType.Error);

                return new ResultBIO<bool>(false, E.Message, false);
            }
        }

        /// <summary>
        /// The base version returns false with BS_In_Error.
        /// </summary>
        public virtual ResultBIO<bool> ReleaseObject(object userBlob)
        {
            return new ResultBIO<bool>(false, BS_RET_CODE.BS_In_Error);
        }

        /// <summary>
        /// Uses the older BSFunction time read on _handle as a connection probe; the time value is
        /// discarded, and any code other than BS_SUCCESS is returned as failure carrying the code's
        /// name.
        /// </summary>
        public virtual ResultBIO<bool> CheckConnection()
        {
            try
            {
                int data = 0;
                BS_RET_CODE ret;
                ret = (BS_RET_CODE)BSFunction.BS_GetTime(this._handle, ref data);
                if ((uint)ret != (uint)BS_RET_CODE.BS_SUCCESS)
                    return new ResultBIO<bool>(false, ret.ToString(), false);
                return new ResultBIO<bool>(true, ret);
            }
            catch (Exception E)
            {
                return new ResultBIO<bool>(false, E.Message, false);
            }
        }

        public void LoadLogAcesso(BTerminal terminal)
        {
            // Replaces _logAcessoCache with the list that SelectAllLast3Hours returns for this
            // terminal.
            _logAcessoCache = BLogAcessoList.SelectAllLast3Hours(Sige3.Business.Sige3AppBase.Database, terminal);
        }
    }
}
