/*
 * Drives one biometric terminal through the native SupremaAPI calls. The constructor allocates and
 * initializes an SDK context. Connect opens the device by IP, syncs its clock and caches its
 * device info, and every later call passes the shared sdkContext and _DeviceID. Capability flags
 * in DeviceInfo decide which authentication modes, PIN, cards, fingerprints and faces
 * GetDataToEnroll packs into a user blob before enrolling it. The Set methods turn database access
 * rules into doors, schedules, access and floor levels, lifts and access groups. SetAccessGroup
 * reads levels back from the device, and Secured enrollment keeps only groups the device already
 * holds, so those must be sent first.
 */
using QuabeLor.Business.Acessos;
using QuabeLor.Business.Biometria.enums;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Hardware;
using QuabeLor.Sige3.Business;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;

namespace QuabeLor.Business.Biometria.Terminais
{
    /// <summary>
    /// sdkContext, _DeviceID, _deviceInfo and lockdevice are inherited. Inicialize sets sdkContext,
    /// Connect sets _DeviceID and GetDeviceInfo fills _deviceInfo. Every device method here reads
    /// them, so a successful Connect must come before any other call. Only Connect, DisConnect and
    /// GetUserBEPlus take lockdevice; the other methods call the SDK without it.
    /// </summary>
    public class BioV2 : BioBase
    {
        /// <summary>
        /// Same as the full constructor with online set to false.
        /// </summary>
        public BioV2(string ip, int porto, BioTerminalTipos tipo) : this(ip, porto, false,tipo) { }

        /// <summary>
        /// Becomes true only when Inicialize finishes all of its steps. DisConnect sets it back to
        /// false after releasing the context, so the next Connect builds a fresh context before
        /// connecting.
        /// </summary>
        private bool _inicialized = false;

     
        /// <summary>
        /// The port is narrowed to ushort because that is the type the SDK connect call takes. The
        /// field initializer has already set _inicialized to false, so the check below always runs
        /// Inicialize here. If Inicialize fails, the flag stays false and Connect tries again.
        /// </summary>
        public BioV2(string ip, int porto, bool online, BioTerminalTipos tipo)
        {
            _tipo = tipo;
            _endereco = ip;
            _porta = (ushort)porto;
            _connected = false;
            _online = online;
            if (!_inicialized)
                Inicialize();
        }

        /// <summary>
        /// Device event callback for the SDK listener. It only logs the id it receives.
        /// </summary>
        private void DeviceFound(uint deviceID)
        {
            Debug("Terminal encontrado " + deviceID.ToString(), System.Diagnostics.EventLogEntryType.Information);
        }

        /// <summary>
        /// Logs the configured address rather than the deviceID argument, so the message names the
        /// terminal this instance was built for.
        /// </summary>
        private void DeviceConnected(uint deviceID)
        {
            Debug("Terminal ligado " + _endereco, System.Diagnostics.EventLogEntryType.Information);
        }

        /// <summary>
        /// Logs the configured address on the SDK's disconnect event. It does not change
        /// _connected; only DisConnect clears that flag.
        /// </summary>
        private void DeviceDisconnected(uint deviceID)
        {
            Debug("Terminal desligado " + _endereco, System.Diagnostics.EventLogEntryType.Information);
        }

        /// <summary>
        /// Sets up the SDK context in a fixed order: log the SDK version, allocate a context,
        /// initialize it, then register the device event listener. Each step depends on the one
        /// before it. A failure logs a message and returns with _inicialized still false. Once
        /// allocation has succeeded, a later failure also releases the context.
        /// </summary>
        private void Inicialize()
        {
            // Cleared first so that any early return below leaves the instance marked as not
            // initialized.
            _inicialized = false;
            IntPtr version = SupremaAPI.BS2_Version();
            Debug("SDK version : " + Marshal.PtrToStringAnsi(version) + " " + _endereco, System.Diagnostics.EventLogEntryType.Information);
            // A zero handle means the SDK could not allocate a context, and nothing further is
            // attempted.
            sdkContext = SupremaAPI.BS2_AllocateContext();

            if (sdkContext == System.IntPtr.Zero)
            {
                Debug("Não foi possivel alocar o terminal " + _endereco, System.Diagnostics.EventLogEntryType.Information);
                return;
            }
            // Initialize SDK
            BS2ErrorCode rt = (BS2ErrorCode)SupremaAPI.BS2_Initialize(sdkContext);
            // The result counts as success only when all bits of BS_SDK_SUCCESS are set in rt.
            // This is a bitwise test, not the plain equality used by most other methods in this
            // class.
            if (!((rt & BS2ErrorCode.BS_SDK_SUCCESS) == BS2ErrorCode.BS_SDK_SUCCESS))
            {
                Debug("Não foi possivel inicializar o terminal " + _endereco, System.Diagnostics.EventLogEntryType.Information);
                SupremaAPI.BS2_ReleaseContext(sdkContext);
                return;
            }

            // Register callback functions
            cbOnDeviceFound = new SupremaAPI.OnDeviceFound(DeviceFound);
            cbOnDeviceConnected = new SupremaAPI.OnDeviceConnected(DeviceConnected);
            cbOnDeviceDisconnected = new SupremaAPI.OnDeviceDisconnected(DeviceDisconnected);

            // The three delegates are kept in fields so they stay referenced, and the garbage
            // collector cannot reclaim them while native code can still call them. The SDK
            // receives them together with cbOnDeviceAccepted in a single registration call.
            rt = (BS2ErrorCode)SupremaAPI.BS2_SetDeviceEventListener(sdkContext, cbOnDeviceFound, cbOnDeviceAccepted, cbOnDeviceConnected, cbOnDeviceDisconnected);
            if (!((rt & BS2ErrorCode.BS_SDK_SUCCESS) == BS2ErrorCode.BS_SDK_SUCCESS))
            {
                Debug("Não foi possivel registar eventos do terminal " + _endereco, System.Diagnostics.EventLogEntryType.Information);
                SupremaAPI.BS2_ReleaseContext(sdkContext);
                return;
            }
            // Reached only after allocation, initialization and listener registration have all
            // succeeded.
            _inicialized = true;

        }

        /// <summary>
        /// Each capability flag comes from the DeviceInfo cached by GetDeviceInfo, and any nonzero
        /// value reads as true. They are only meaningful after Connect has filled that cache.
        /// </summary>
        public override bool PinSupported { get { return Convert.ToBoolean(DeviceInfo.pinSupported); } }
        public override bool CardSupported { get { return Convert.ToBoolean(DeviceInfo.cardSupported); } }
        public override bool FingerSupported { get { return Convert.ToBoolean(DeviceInfo.fingerSupported); } }
        public override bool FaceSupported { get { return Convert.ToBoolean(DeviceInfo.faceSupported); } }

        /// <summary>
        /// Returns the BS_Wrong_Address error for an empty address. Returns true with
        /// BS_Allready_connected, without touching the device, when already connected. Otherwise it
        /// initializes the SDK if needed and connects by IP under lockdevice, which writes
        /// _DeviceID. A negative code raises the Connected event with false and the code text. On
        /// success it marks the instance connected, reads the device time for the event message,
        /// updates the device clock and caches device info.
        /// </summary>
        public override ResultBIO<bool> Connect(DateTime data)
        {
            if (_endereco == "")
                return new ResultBIO<bool>(BioError.BS_RET_CODE.BS_Wrong_Address.ToString());

            if (_connected)
                return new ResultBIO<bool>(true, BioError.BS_RET_CODE.BS_Allready_connected);

            _connected = false;
            DateTime dataLocalDevice;

            BS2ErrorCode result;
            lock (lockdevice)
            {
                // Needed after a DisConnect, which releases the context and clears the flag.
                // Running it inside the lock keeps two threads from initializing at once.
                if (!_inicialized)
                    Inicialize();
                // The SDK takes the address as an ANSI string in unmanaged memory, so the managed
                // string is copied there first.
                IntPtr devAddr = Marshal.StringToHGlobalAnsi(_endereco);
                result = (BS2ErrorCode)SupremaAPI.BS2_ConnectDeviceViaIP(sdkContext, devAddr, _porta, out this._DeviceID);
            }
            // Any negative code counts as failure. Zero and positive codes take the success
            // branch.
            if ((int)result < 0)
            {
                RaiseConnected(false, result.ToString());
                return new ResultBIO<bool>(false, result);
            }
            else
            {
                // Set before GetTime and the other calls that follow, so they run in the connected
                // state.
                _connected = true;

                dataLocalDevice = GetTime();
                RaiseConnected(true, dataLocalDevice.ToString());
                // The true argument is passed to the base clock update once the connection is up.
                ActualizarHora(true);
                // Fills the DeviceInfo cache that the capability properties and GetDataToEnroll
                // read. Its result is not checked, so Connect reports success even if this call
                // fails.
                GetDeviceInfo();
                return new ResultBIO<bool>(true, result);
            }
        }



        /// <summary>
        /// Reports whether the SDK context is currently allocated and has its listener registered.
        /// </summary>
        public override bool IsInicialized()
        {
            return _inicialized;
        }

        /// <summary>
        /// Disconnects under lockdevice. If the SDK reports a failure, it returns false and keeps
        /// the context and the connected flag as they are. On success it releases the context,
        /// clears the flags and raises the Connected event with false, using the device time text
        /// as its message. Any exception is logged and the method returns null instead of a
        /// ResultBIO, so callers must handle null.
        /// </summary>
        public override ResultBIO<bool> DisConnect()
        {
            try
            {
                Debug("Antes DisConnect", System.Diagnostics.EventLogEntryType.Information);
                BS2ErrorCode result;
                DateTime dataLocalDevice;
                lock (lockdevice)
                {
                    Debug("DisConnect start " + _endereco, System.Diagnostics.EventLogEntryType.Information);
                    result = (BS2ErrorCode)SupremaAPI.BS2_DisconnectDevice(sdkContext, _DeviceID);
                    Debug("DisConnect end " + _endereco, System.Diagnostics.EventLogEntryType.Information);
                }

                // Uses the same bitwise success test as Inicialize, not strict equality.
                if ((result & BS2ErrorCode.BS_SDK_SUCCESS) != BS2ErrorCode.BS_SDK_SUCCESS)
                {
                    Debug("Não foi possivel desligar terminal " + _endereco, System.Diagnostics.EventLogEntryType.Information);
                    return new ResultBIO<bool>(false, result);
                }

                // The context is released after a successful disconnect and zeroed, so a later
                // disconnect does not release it again; the next Connect initializes a new one.
                if (sdkContext != System.IntPtr.Zero)
                {
                    Debug("DisConnect limpar contexto " + _endereco, System.Diagnostics.EventLogEntryType.Information);
                    SupremaAPI.BS2_ReleaseContext(sdkContext);
                    Debug("DisConnect limpar contexto ok " + _endereco, System.Diagnostics.EventLogEntryType.Information);
                    sdkContext = System.IntPtr.Zero;
                    _inicialized = false;
                }
                // Cleared only on the success path, so a failed disconnect still counts as
                // connected for Connect.
                _connected = false;

                Debug("DisConnect ok " + _endereco, System.Diagnostics.EventLogEntryType.Information);
                // The device time is read after the context was released above. Its text is used
                // only as the message of the Connected event.
                dataLocalDevice = GetTime();
                RaiseConnected(false, dataLocalDevice.ToString());
                return new ResultBIO<bool>(true, result);
            }
            catch (Exception e)
            {
                Debug("DisConnect erro: " + e.Message, System.Diagnostics.EventLogEntryType.Information);
                return null;
            }
        }

        #region USERS
        /// <summary>
        /// Sends the single blob built by GetDataToEnroll to the device with a count of one.
        /// Anything other than exact success returns null data with the SDK code. On success it
        /// builds the summary that RegistarInfoEnviado later saves. The validity dates are
        /// converted back from Unix seconds, the card, finger and face counts are copied from the
        /// blob, and the rules come from the blob's access group ids. Exceptions become a failed
        /// result carrying the message.
        /// </summary>
        public ResultBIO<UtilizadorTerminal> EnrollUserBEPlus(ref BS2UserBlob[] userBlobs, BTerminal terminal, Utilizador utilizador)
        {
            try
            {
                // The blobs still point at native card, finger and face arrays that the caller
                // owns. GetDataToEnroll frees them after this method returns.
                BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_EnrolUser(sdkContext, _DeviceID, userBlobs, 1, 1);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<UtilizadorTerminal>(null, result);

                UtilizadorTerminal ut = new UtilizadorTerminal
                {
                    ValidadeInicio = SupremaUtil.ConvertFromUnixTimestamp(userBlobs[0].setting.startTime),
                    ValidadeFim = SupremaUtil.ConvertFromUnixTimestamp(userBlobs[0].setting.endTime),
                    NumCartoes = userBlobs[0].user.numCards,
                    NumDedos = userBlobs[0].user.numFingers,
                    NumCaras = userBlobs[0].user.numFaces,
                    Regras = BiometriaUtils.GetRegras(userBlobs[0].accessGroupId, terminal, utilizador)
                };              
                return new ResultBIO<UtilizadorTerminal>(ut, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<UtilizadorTerminal>(null, e.Message, false);
            }
        }

        /// <summary>
        /// Builds an uppercase hex string with two digits per byte. For example, {0x0A, 0xFF} gives
        /// "0AFF" and an empty array gives "".
        /// </summary>
        private string GetAsString(byte[] tnew)
        {
            string ret = "";
            foreach (var s in tnew)
            {
                ret += s.ToString("X").PadLeft(2, '0');
            }
            return ret;
        }

        /// <summary>
        /// Returns BS_In_Error without calling the device when CanExecuteMethod is false. Otherwise
        /// it builds the device's 32-byte user id field under lockdevice, asks for one user and
        /// returns the blob boxed as object. The SDK may attach card, finger and face arrays to
        /// that blob, and ReleaseObject frees them. On failure it raises the Connected event with
        /// true and a message naming this method and the error code.
        /// </summary>
        public override ResultBIO<object> GetUserBEPlus(uint userid)
        {
            if (!CanExecuteMethod)
                return new ResultBIO<object>(null, BioError.BS_RET_CODE.BS_In_Error);

            lock (lockdevice)
            {
                // The id is the decimal text of userid in UTF-8, zero-padded to 32 bytes. For
                // example, 1234 gives the bytes '1','2','3','4' followed by 28 zero bytes. The
                // largest uint has 10 digits, so the copy always fits.
                byte[] UserIDBytes = new byte[32];
                IntPtr UserIDPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(32);
                byte[] idBytesAux = System.Text.Encoding.UTF8.GetBytes(userid.ToString());
                Array.Clear(UserIDBytes, 0, 32);
                Array.Copy(idBytesAux, 0, UserIDBytes, 0, idBytesAux.Length);
                System.Runtime.InteropServices.Marshal.Copy(UserIDBytes, 0, UserIDPtr, 32);

                BS2UserBlob[] userblob = SupremaUtil.AllocateStructureArray<BS2UserBlob>(1);

                BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_GetUserInfos(sdkContext, DeviceID, UserIDPtr, 1, userblob);
                // The id buffer is freed as soon as the SDK call returns, whatever the result.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(UserIDPtr);

                if (result == BS2ErrorCode.BS_SDK_SUCCESS)
                {
                    return new ResultBIO<object>(userblob[0], BS2ErrorCode.BS_SDK_SUCCESS);
                }
                else
                {
                    RaiseConnected(true, "GetUserBEPlus: " + result.ToString());
                    return new ResultBIO<object>(null, result);
                }
            }
        }

        /// <summary>
        /// Gets the device's user id list only to read its count. The id buffer returned by the SDK
        /// is released right away, before the result is checked. On failure the count is 0 together
        /// with the SDK code. Exceptions give 0 and the message.
        /// </summary>
        public override ResultBIO<int> GetNumOfUserBEPlus()
        {
            try
            {
                IntPtr userIDs = IntPtr.Zero;
                uint numOfuserIDs = 0;
                SupremaAPI.IsAcceptableUserID cb = null;
                BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_GetUserList(sdkContext, _DeviceID, out userIDs, out numOfuserIDs, cb);
                SupremaAPI.BS2_ReleaseObject(userIDs);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<int>(0, result);

                return new ResultBIO<int>((int)numOfuserIDs, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<int>(0, e.Message, false);
            }
        }

        /// <summary>
        /// Reads every user from the device. It first gets the list of ids, then fetches full user
        /// data in batches of at most deviceUserdbc ids, collecting each blob as an object. An
        /// empty device returns an empty list with the list call's code. If any batch fails, the
        /// blobs gathered so far are returned with that batch's error code.
        /// </summary>
        public override ResultBIO<List<object>> GetAllUserInfoBEPlus()
        {
            try
            {
                // Batch size. For example, 2500 ids are fetched as 1024, 1024 and 452, and the
                // blobs array is sized to hold one full batch.
                uint deviceUserdbc = 1024;
                uint userIDCount = 0;
                IntPtr userIDs = IntPtr.Zero;
                SupremaAPI.IsAcceptableUserID cb = null;
                List<object> UserBlobs = new List<object>();

                BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_GetUserList(sdkContext, _DeviceID, out userIDs, out userIDCount, cb);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<List<object>>(UserBlobs, result);

                if (userIDCount != 0)
                {
                    IntPtr currentUserIDPtr = userIDs;
                    BS2UserBlob[] blobs = new BS2UserBlob[deviceUserdbc];
                    uint totalproc = 0;
                    while (totalproc < userIDCount)
                    {
                        // Takes the remaining count, capped at the batch size.
                        uint numProc = userIDCount - totalproc;
                        if (numProc > deviceUserdbc) numProc = deviceUserdbc;
                        result = (BS2ErrorCode)SupremaAPI.BS2_GetUserDatas(sdkContext, _DeviceID, currentUserIDPtr, numProc, blobs, 0xFFFF);
                        if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                            return new ResultBIO<List<object>>(UserBlobs, result);

                        for (uint i = 0; i < numProc; i++)
                            UserBlobs.Add(blobs[i]);

                        totalproc += numProc;
                        // Each id in the SDK's list takes 32 bytes, so the pointer moves past the
                        // numProc ids just fetched. For example, a full batch advances it by 1024
                        // × 32 = 32768 bytes.
                        currentUserIDPtr = (IntPtr)((long)currentUserIDPtr + numProc * 32);
                    }
                    // Reached only when every batch succeeded. It releases the id list the SDK
                    // allocated.
                    SupremaAPI.BS2_ReleaseObject(userIDs);
                }

                return new ResultBIO<List<object>>(UserBlobs, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<List<object>>(new List<object>(), e.Message, false);
            }
        }

        /// <summary>
        /// Builds one user blob from the database user and the capabilities in DeviceInfo, then
        /// enrolls it through EnrollUserBEPlus. The steps are identity and validity, authentication
        /// modes, name, PIN, cards, fingerprints, faces and, in Secured mode, access groups. A
        /// sub-step whose data cannot be built is caught and leaves that kind empty. Access group
        /// failures and outer exceptions return a failed result instead. The finally block frees
        /// the native card, finger and face arrays in every case.
        /// </summary>
        public override ResultBIO<UtilizadorTerminal> GetDataToEnroll(BTerminal terminal, Utilizador ut, uint userid, DateTime di, DateTime df, BEntryStruct.CardType ctipo, Cartoes.CartaoList cartoes, UInt16[] checksum, uint groupmask)
        {
            BS2UserBlob[] userBlobs = SupremaUtil.AllocateStructureArray<BS2UserBlob>(1);
            try
            {
                // Header fields are set explicitly, starting from zero counts. Each count is
                // raised later only when its kind of credential is actually packed.
                userBlobs[0].user.version = 0;
                userBlobs[0].user.flag = 1;
                userBlobs[0].user.formatVersion = 0;
                userBlobs[0].user.faceChecksum = 0;
                userBlobs[0].user.authGroupID = 0;
                userBlobs[0].user.numCards = 0;
                userBlobs[0].user.numFaces = 0;
                userBlobs[0].user.numFingers = 0;
                // The user id is the decimal text of userid in UTF-8, zero-padded to 32 bytes, the
                // same layout GetUserBEPlus and RemoveUser use.
                byte[] idBytesAux = System.Text.Encoding.UTF8.GetBytes(userid.ToString());
                Array.Clear(userBlobs[0].user.userID, 0, 32);
                Array.Copy(idBytesAux, userBlobs[0].user.userID, idBytesAux.Length);
                // The validity window is stored as Unix timestamps narrowed to uint, and
                // EnrollUserBEPlus converts it back for the summary.
                userBlobs[0].setting.startTime = Convert.ToUInt32(SupremaUtil.ConvertToUnixTimestamp(di));
                userBlobs[0].setting.endTime = Convert.ToUInt32(SupremaUtil.ConvertToUnixTimestamp(df));
                userBlobs[0].cardObjs = IntPtr.Zero;
                userBlobs[0].fingerObjs = IntPtr.Zero;
                userBlobs[0].faceObjs = IntPtr.Zero;

                userBlobs[0].setting.cardAuthMode = 0xff; // default
                userBlobs[0].setting.idAuthMode = 0xff; //default
                userBlobs[0].setting.fingerAuthMode = 0xff; //default

                // Each mode changes an authentication setting only when the terminal reports the
                // capability that mode needs. If the capability is missing, the setting keeps the
                // 0xff default set above. UsaRegraTerminal changes nothing, so all three settings
                // stay at 0xff.
                switch (ut.TipoBio)
                {
                    case BiometriaModoTipos.UsaApenasBiometria:
                        if (Convert.ToBoolean(DeviceInfo.fingerSupported))
                            userBlobs[0].setting.fingerAuthMode = 0;
                        if (Convert.ToBoolean(DeviceInfo.faceSupported))
                            userBlobs[0].setting.fingerAuthMode = 0;
                        break;
                    case BiometriaModoTipos.UsaApenasCartao:
                        if (Convert.ToBoolean(DeviceInfo.cardSupported))
                            userBlobs[0].setting.cardAuthMode = 2;
                        break;
                    case BiometriaModoTipos.UsaCartaoBiometriaOuPin:
                        if (Convert.ToBoolean(DeviceInfo.cardSupported) && (Convert.ToBoolean(DeviceInfo.pinSupported) || Convert.ToBoolean(DeviceInfo.fingerSupported) || Convert.ToBoolean(DeviceInfo.faceSupported)))
                        {
                            userBlobs[0].setting.cardAuthMode = 5;
                        }
                        break;
                    case BiometriaModoTipos.UsaBiometriaAposID:
                        if (Convert.ToBoolean(DeviceInfo.pinSupported) && (Convert.ToBoolean(DeviceInfo.fingerSupported) || Convert.ToBoolean(DeviceInfo.faceSupported)))
                        {
                            userBlobs[0].setting.idAuthMode = 7;
                        }
                        break;
                    case BiometriaModoTipos.UsaBiometriaOuPinAposID:
                        if (Convert.ToBoolean(DeviceInfo.pinSupported) && (Convert.ToBoolean(DeviceInfo.fingerSupported) || Convert.ToBoolean(DeviceInfo.faceSupported)))
                        {
                            userBlobs[0].setting.idAuthMode = 9;
                        }
                        break;
                    case BiometriaModoTipos.UsaBiometriaOuCartao:
                        if (Convert.ToBoolean(DeviceInfo.cardSupported))
                            userBlobs[0].setting.cardAuthMode = 2;
                        if (Convert.ToBoolean(DeviceInfo.fingerSupported))
                            userBlobs[0].setting.fingerAuthMode = 0;
                        if (Convert.ToBoolean(DeviceInfo.faceSupported))
                            userBlobs[0].setting.fingerAuthMode = 0;
                        break;
                    case BiometriaModoTipos.UsaRegraTerminal:
                        break;
                }

                // A bypass card sets the card mode to 2 whatever the TipoBio case chose and
                // whether or not cards are supported.
                if (ctipo == BEntryStruct.CardType.BYPASS_CARD)
                    userBlobs[0].setting.cardAuthMode = 2;

                userBlobs[0].setting.securityLevel = 3;

                //Nome
                if (Convert.ToBoolean(DeviceInfo.userNameSupported))
                {
                    // Written only when the terminal supports user names. The 192-byte field is
                    // cleared first, then the UTF-8 bytes of the name are copied in from the
                    // start, after RemoveCaracteres has run on it.
                    Array.Clear(userBlobs[0].name, 0, 192);
                    byte[] nameBytes = System.Text.Encoding.UTF8.GetBytes(MioConv.RemoveCaracteres(ut.Nome));
                    Array.Copy(nameBytes, userBlobs[0].name, nameBytes.Length);
                }

                //Pin
                Array.Clear(userBlobs[0].pin, 0, 32);
                // The pin field is cleared in every case and filled only when the terminal
                // supports PIN and the user has one. MakeEncriptedPin writes into a 32-byte native
                // buffer, which is copied into the blob and freed.
                if (Convert.ToBoolean(DeviceInfo.pinSupported) && !string.IsNullOrEmpty(ut.BioPin))
                {
                    IntPtr pinUTF = Marshal.AllocHGlobal(32);
                    ResultBIO<bool> retpin = MakeEncriptedPin(ut.BioPin, pinUTF);
                    Marshal.Copy(pinUTF, userBlobs[0].pin, 0, 32);
                    Marshal.FreeHGlobal(pinUTF);
                }

                //Cartoes
                if (CardSupported && cartoes.Count > 0)
                {
                    // The cards go into one contiguous native array of numCards BS2CSNCard
                    // structures, which the finally block frees. The count is narrowed to byte.
                    // Each card has type 1 and size 32.
                    int sizeOfcard = Marshal.SizeOf(typeof(BS2CSNCard));
                    userBlobs[0].user.numCards = (byte)cartoes.Count;
                    userBlobs[0].cardObjs = Marshal.AllocHGlobal(sizeOfcard * cartoes.Count);
                    try
                    {
                        IntPtr curCardsPtr = userBlobs[0].cardObjs;
                        for (int i = 0; i < cartoes.Count; i++)
                        {
                            BS2CSNCard card = SupremaUtil.AllocateStructure<BS2CSNCard>();
                            IntPtr cardPtr = Marshal.AllocHGlobal(sizeOfcard);
                            card.type = 1;
                            card.size = 32;
                            ulong serial = 0;

                            // With the BiometriaLeitor125 parameter set, the serial is read as hex
                            // text, so "1A2B" gives 6699. Otherwise BioUtil.SerialToLong converts
                            // it. A serial that does not parse throws, and the catch below drops
                            // all cards.
                            if (MioApplication.Params.BiometriaLeitor125)
                                serial = ulong.Parse(cartoes[i].Serial, System.Globalization.NumberStyles.HexNumber);
                            else
                                serial = BioUtil.SerialToLong(cartoes[i].Serial);

                            // On a little-endian machine the 8 serial bytes come out least
                            // significant first. Reversing them puts the most significant byte
                            // first, and they are right-aligned in card.data after zero padding.
                            // For example, 0x1A2B fills the last 8 bytes with 00 00 00 00 00 00 1A
                            // 2B.
                            byte[] serialByte = BitConverter.GetBytes(serial);
                            Array.Reverse(serialByte);
                            Array.Clear(card.data, 0, card.data.Length);
                            Array.Copy(serialByte, 0, card.data, card.data.Length - serialByte.Length, serialByte.Length);

                            // Each card is marshalled into its own temporary native buffer, copied
                            // through a managed byte array into its slot in the shared array, and
                            // the pointer then moves one structure size forward.
                            byte[] temp = new byte[sizeOfcard];
                            Marshal.StructureToPtr(card, cardPtr, true);
                            Marshal.Copy(cardPtr, temp, 0, sizeOfcard);
                            Marshal.Copy(temp, 0, curCardsPtr, sizeOfcard);
                            curCardsPtr = (IntPtr)((long)curCardsPtr + sizeOfcard);
                            Marshal.FreeHGlobal(cardPtr);
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure while packing cards enrolls the user with no cards.
                        userBlobs[0].user.numCards = 0;
                        userBlobs[0].cardObjs = IntPtr.Zero;
                    }
                }
                else
                {
                    userBlobs[0].cardObjs = IntPtr.Zero;
                }

                //Impressoes Digitais
                if (FingerSupported && ut.FingerPrintNumber > 0)
                {
                    try
                    {
                        // ut.FingerPrint holds the templates back to back, 768 bytes each.
                        // Template i is taken from offset i × 768, so two fingers need 1536 bytes
                        // and the second starts at 768. A shorter array makes Array.Copy throw,
                        // and the catch enrolls no fingerprints. Each template is marshalled
                        // straight into the native array with index i and flag 0.
                        userBlobs[0].user.numFingers = (byte)ut.FingerPrintNumber;
                        int sizeOfFinger = Marshal.SizeOf(typeof(BS2Fingerprint));
                        userBlobs[0].fingerObjs = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BS2Fingerprint)) * ut.FingerPrintNumber);
                        IntPtr curFingerPtr = userBlobs[0].fingerObjs;
                        for (byte i = 0; i < ut.FingerPrintNumber; i++)
                        {
                            byte[] FingerPrint = new byte[768];
                            Array.Copy(ut.FingerPrint, i * 768, FingerPrint, 0, 768);
                            BS2Fingerprint finger = SupremaUtil.AllocateStructure<BS2Fingerprint>();
                            finger.index = i;
                            finger.flag = 0;
                            finger.data = FingerPrint;
                            Marshal.StructureToPtr(finger, curFingerPtr, false);
                            curFingerPtr = (IntPtr)((long)curFingerPtr + sizeOfFinger);
                        }
                    }
                    catch (Exception)
                    {
                        userBlobs[0].user.numFingers = 0;
                        userBlobs[0].fingerObjs = IntPtr.Zero;
                    }
                }
                else
                    userBlobs[0].fingerObjs = IntPtr.Zero;

                //Faces
                BUtilizadorFaceList utilizadorFaces = BUtilizadorFaceList.SelectByUtilizador(Sige3AppBase.Database, ut);
                // The faces are read from the database for this user even when the terminal has no
                // face support. They are packed only when it does and the list is not empty. The
                // count is narrowed to byte.
                if (FaceSupported && utilizadorFaces.Count > 0)
                {
                    try
                    {
                        userBlobs[0].user.numFaces = (byte)utilizadorFaces.Count;
                        int sizeOfFace = Marshal.SizeOf(typeof(BS2Face));
                        userBlobs[0].faceObjs = Marshal.AllocHGlobal(sizeOfFace * userBlobs[0].user.numFaces);

                        IntPtr curFacePtr = userBlobs[0].faceObjs;
                        foreach (BUtilizadorFace cp in utilizadorFaces)
                        {
                            // Each face is copied into fixed buffers of 16384 image bytes and
                            // 90240 template bytes. A source array shorter than either size makes
                            // Array.Copy throw, and the catch then drops every face.
                            byte[] face = new byte[16384];
                            byte[] template = new byte[90240];
                            Array.Copy(cp.FaceImageData, 0, face, 0, 16384);
                            Array.Copy(cp.FaceTemplateData, 0, template, 0, 90240);

                            BS2Face face_f = SupremaUtil.AllocateStructure<BS2Face>();
                            // The face index, template count, flag and image length come from the
                            // stored face record. The Convert calls throw if a value does not fit
                            // in a byte, which is also handled by the catch below.
                            face_f.faceIndex = Convert.ToByte(cp.FaceIndex);
                            face_f.numOfTemplate = Convert.ToByte(cp.FaceNumOfTemplates);
                            face_f.flag = Convert.ToByte(cp.FaceFlag);
                            face_f.imageLen = (UInt16)cp.FaceImageLen;
                            face_f.imageData = face;
                            face_f.templateData = template;

                            Marshal.StructureToPtr(face_f, curFacePtr, false);
                            curFacePtr = (IntPtr)((long)curFacePtr + sizeOfFace);
                        }
                    }
                    catch (Exception)
                    {
                        userBlobs[0].user.numFaces = 0;
                        userBlobs[0].faceObjs = IntPtr.Zero;
                    }
                }
                else
                {
                    userBlobs[0].faceObjs = IntPtr.Zero;
                }

                //AccessGroup
                Array.Clear(userBlobs[0].accessGroupId, 0, 16);
                // The 16 access group slots stay zero unless the terminal is in Secured mode. In
                // that mode they hold the user's rule ids that the device already knows, without
                // duplicates. For example, rule TerminalIDs 5, 5, 9 and 12 with device groups {5,
                // 12} fill the slots with 5 and 12. More than 16 matches abort with an error
                // message that includes the count.
                if (terminal.Modo == CanCardModes.Secured)
                {
                    int local_index = 0;
                    List<long> accessGroupsTeminal = new List<long>();
                    // Reading the device's groups can fail. In that case enrollment stops and the
                    // error text from the read is returned.
                    ResultBIO<List<long>> accGroup = GetAccessGroup();
                    if (!accGroup.Ok)
                        return new ResultBIO<UtilizadorTerminal>(null, accGroup.Retorno, false);

                    foreach (AcessoRegra a in ut.AcessGroups)
                    {
                        if (accessGroupsTeminal.IndexOf(a.TerminalID) < 0 && accGroup.Dados.IndexOf(a.TerminalID) >= 0)
                            accessGroupsTeminal.Add(a.TerminalID);
                    }
                    if (accessGroupsTeminal.Count > 16)
                        return new ResultBIO<UtilizadorTerminal>(null, "BS2_MAX_ACCESS_GROUP_PER_USER" + accessGroupsTeminal.Count, false);

                    foreach (long ag_id in accessGroupsTeminal)
                    {
                         userBlobs[0].accessGroupId[local_index++] = (uint)ag_id;
                    }
                }

                // Enrollment happens only after every section has been built. The finally block
                // then frees the native arrays whether or not the device accepted the user.
                return EnrollUserBEPlus(ref userBlobs, terminal, ut);
            }
            catch (Exception e)
            {
                return new ResultBIO<UtilizadorTerminal>(null, e.Message, false);
            }
            finally
            {
                // Also runs on the early access group returns and on exceptions. A pointer left at
                // IntPtr.Zero is skipped.
                if (userBlobs[0].cardObjs != IntPtr.Zero)
                    Marshal.FreeHGlobal(userBlobs[0].cardObjs);
                if (userBlobs[0].fingerObjs != IntPtr.Zero)
                    Marshal.FreeHGlobal(userBlobs[0].fingerObjs);
                if (userBlobs[0].faceObjs != IntPtr.Zero)
                    Marshal.FreeHGlobal(userBlobs[0].faceObjs);
            }
        }

        #endregion

        #region DEVICES/TERMINAIS

        /// <summary>
        /// Fills _deviceInfo, the cache behind DeviceInfo that the capability properties and
        /// GetDataToEnroll read. On failure the result is false together with the SDK code.
        /// </summary>
        public override ResultBIO<bool> GetDeviceInfo()
        {
            BS2ErrorCode err = (BS2ErrorCode)SupremaAPI.BS2_GetDeviceInfo(sdkContext, _DeviceID, out _deviceInfo);
            if (err != BS2ErrorCode.BS_SDK_SUCCESS)
                return new ResultBIO<bool>(false, err);

            return new ResultBIO<bool>(true, err);
        }

        /// <summary>
        /// Reads the device's face configuration into _faceConfig. The result only reports whether
        /// the read succeeded.
        /// </summary>
        public override ResultBIO<bool> GetFaceConfig()
        {
            BS2ErrorCode err = (BS2ErrorCode)SupremaAPI.BS2_GetFaceConfig(sdkContext, _DeviceID, out _faceConfig);
            if (err != BS2ErrorCode.BS_SDK_SUCCESS)
                return new ResultBIO<bool>(false, err);

            return new ResultBIO<bool>(true, err);
        }



        /// <summary>
        /// Asks the device to capture a face into a one-element array using the given enroll
        /// threshold, with no callback passed. On success the captured face is returned boxed as
        /// object. On failure the data is null and the SDK code is kept.
        /// </summary>
        public override ResultBIO<object> ScanFace(byte enrollThreshold)
        {
            BS2Face[] face = SupremaUtil.AllocateStructureArray<BS2Face>(1);

            BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_ScanFace(sdkContext, _DeviceID,
                                     face, enrollThreshold, null);
            if (result != BS2ErrorCode.BS_SDK_SUCCESS)
            {
                return new ResultBIO<object>(null, result);
            }

            return new ResultBIO<object>(face[0], result);
        }

        /// <summary>
        /// Deletes one user. The id uses the same zero-padded 32-byte decimal UTF-8 layout as
        /// GetUserBEPlus, is copied to native memory for the call and is freed right after it.
        /// </summary>
        public override ResultBIO<bool> RemoveUser(uint ID)
        {
            try
            {
                byte[] UserIDBytes = new byte[32];
                byte[] idBytesAux = System.Text.Encoding.UTF8.GetBytes(ID.ToString());
                IntPtr userIDPtr = Marshal.AllocHGlobal(32);
                Array.Clear(UserIDBytes, 0, 32);
                Array.Copy(idBytesAux, 0, UserIDBytes, 0, idBytesAux.Length);
                Marshal.Copy(UserIDBytes, 0, userIDPtr, 32);

                BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_RemoveUser(sdkContext, _DeviceID, userIDPtr, 1);
                Marshal.FreeHGlobal(userIDPtr);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)                
                    return new ResultBIO<bool>(false, result);

                return new ResultBIO<bool>(true, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        /// <summary>
        /// Deletes every user stored on the device. Failures come back with the SDK code and
        /// exceptions with their message.
        /// </summary>
        public override ResultBIO<bool> RemoveAllUser()
        {
            try
            {
                BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_RemoveAllUser(sdkContext, _DeviceID);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result);

                return new ResultBIO<bool>(true, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        /// <summary>
        /// Records in the database what was sent to the terminal for this user. It loads the record
        /// for the (utilizador, terminal) pair or creates a new one linked to both ids. It then
        /// copies the summary from EnrollUserBEPlus, stores the ids from BiometriaUtils.GetUserIDs,
        /// marks the record as sent and saves the given result text in Obs.
        /// </summary>
        public override ResultBIO<bool> RegistarInfoEnviado(UtilizadorTerminal utilizadorTerminal, BTerminal terminal, Utilizador utilizador, string result)
        {
            try
            {
                BUtilizadorTerminalInfo utilizadorTerminalInfo = BUtilizadorTerminalInfoList.SelectByUtilizadorTerminal(Sige3AppBase.Database, utilizador, terminal);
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
                utilizadorTerminalInfo.UpdateOrInsert();

                // A negative return from UpdateOrInsert counts as a failed save and is reported
                // with the method name as the message.
                if (utilizadorTerminalInfo.UpdateOrInsert() < 0)
                   return new ResultBIO<bool>(false,"RegistarInfoEnviado",false);

                return new ResultBIO<bool>(true, BS2ErrorCode.BS_SDK_SUCCESS);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        #endregion

        #region DOOR

        /// <summary>
        /// Removes every door from the device. Failures return the SDK code and exceptions their
        /// message.
        /// </summary>
        public override ResultBIO<bool> RemoveDoor()
        {
            try
            {
                BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_RemoveAllDoor(sdkContext, _DeviceID);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result);

                return new ResultBIO<bool>(true, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        /// <summary>
        /// An elevator access point gets no door: any existing doors are removed and success is
        /// returned. Otherwise an existing door is left unchanged and counts as success. Only a
        /// device with no doors gets door 1, which uses this device for both entry and exit, has no
        /// alarms and no dual authentication. SetAccessLevel later reads that door id back from the
        /// device.
        /// </summary>
        public override ResultBIO<bool> SetDoor(BTerminal terminal)
        {
            try 
            {
                //Nao pode instalar porta
                if (terminal.AcessoPonto.Elevador != null)
                {
                    // The result of RemoveDoor is not looked at, so this path always reports
                    // success.
                    RemoveDoor();
                    return new ResultBIO<bool>(true, BS2ErrorCode.BS_SDK_SUCCESS);
                }

                BS2ErrorCode result;
                int size = 0;
                IntPtr doorsptr = IntPtr.Zero;
                uint numOfDoor = 0;
                uint doorid = 1; //Porta
                result = (BS2ErrorCode)SupremaAPI.BS2_GetAllDoor(sdkContext, _DeviceID, out doorsptr, out numOfDoor);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result);
                if (numOfDoor != 0)
                {
                    // The SDK allocates the door list, so it is released before returning. When
                    // the count is zero nothing is released.
                    SupremaAPI.BS2_ReleaseObject(doorsptr);
                    return new ResultBIO<bool>(true, BS2ErrorCode.BS_SDK_SUCCESS);
                }

                //Adicionar Porta
                List<BS2Door> doors = new List<BS2Door>();

                BS2Door door = SupremaUtil.AllocateStructure<BS2Door>();
                door.doorID = doorid;
                door.entryDeviceID = _DeviceID;
                door.exitDeviceID = _DeviceID;
                door.autoLockTimeout = 3;
                door.heldOpenTimeout = 3;
                door.instantLock = 0;
                door.lockFlags = 0;
                door.unlockFlags = 0;
                for (int i = 0; i < 5; i++)
                    door.forcedOpenAlarm[i].type = (byte)0; //ALARM_TYPE_NONE;
                for (int i = 0; i < 5; i++)
                    door.heldOpenAlarm[i].type = (byte)0; //ALARM_TYPE_NONE;
                door.unconditionalLock = 0;
                door.dualAuthDevice = 0;
                door.dualAuthScheduleID = 0;
                door.dualAuthTimeout = 0;
                door.dualAuthApprovalType = 0; //DUAL_AUTH_APPROVAL_ALL
                door.numDualAuthApprovalGroups = 0;

                doors.Add(door);

                // The doors are packed back to back into one native buffer. It is sized for every
                // door, filled one structure at a time and freed right after the SDK call.
                // SetAccessLevel, SetAccessGroup, SetLift and SetFloorLevel send their arrays the
                // same way.
                size = Marshal.SizeOf(typeof(BS2Door));
                IntPtr sendData = Marshal.AllocHGlobal(size * doors.Count);
                IntPtr curSendData = sendData;

                foreach (BS2Door acc in doors)
                {
                    Marshal.StructureToPtr(acc, curSendData, false);
                    curSendData = (IntPtr)((long)curSendData + size);
                }

                result = (BS2ErrorCode)SupremaAPI.BS2_SetDoor(sdkContext, _DeviceID, sendData, (uint)doors.Count);
                Marshal.FreeHGlobal(sendData);

                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result);

                return new ResultBIO<bool>(true, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        #endregion

        #region ACCESS_SCHEDULE

        /// <summary>
        /// Removes all access schedules from the device. Failures return the SDK code and
        /// exceptions their message.
        /// </summary>
        public override ResultBIO<bool> RemoveAccessSchedule()
        {
            try
            {
                BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_RemoveAllAccessSchedule(sdkContext, _DeviceID);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result);

                return new ResultBIO<bool>(true, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        /// <summary>
        /// Sends one weekly schedule for each distinct time profile that is used by a rule profile
        /// covering this terminal's access point. Each schedule id is the profile's TerminalID,
        /// which SetAccessLevel and SetFloorLevel use as scheduleID. More than 128 profiles fail
        /// with a message. Zero profiles succeed without calling the device.
        /// </summary>
        public override ResultBIO<bool> SetAccessSchedule(BTerminal terminal)
        {
            try
            {
                List<CSP_BS2Schedule> accessSchedule = new List<CSP_BS2Schedule>();

                AcessoRegraProfilesList acessosRegra = new AcessoRegraProfilesList(Sige3AppBase.Database);
                acessosRegra.SelectAll();
                List<long> timeProfilesIds = new List<long>();
                foreach (AcessoRegraProfiles ar in acessosRegra)
                {
                    if (ar.ContainsAcessoPonto(terminal.AcessoPonto) && timeProfilesIds.IndexOf(ar.refAcessoRegraTimeProfile) < 0)
                        timeProfilesIds.Add(ar.refAcessoRegraTimeProfile);
                }

                if (timeProfilesIds.Count > 128)
                    return new ResultBIO<bool>(false,"MAX ACCESS SCHEDULES ALLOWED",false);

                if (timeProfilesIds.Count == 0)
                    return new ResultBIO<bool>(true, BS2ErrorCode.BS_SDK_SUCCESS);

                foreach (long id in timeProfilesIds)
                {
                    AcessoRegraTimeProfile time = AcessoRegraTimeProfile.GetByID(Sige3AppBase.Database, id);
                    CSP_BS2Schedule schedule = SupremaUtil.AllocateStructure<CSP_BS2Schedule>();

                    schedule.id = (uint)time.TerminalID;
                    byte[] textBytes = System.Text.Encoding.UTF8.GetBytes(time.Nome);
                    Array.Clear(schedule.name, 0, 48 + 96);
                    Array.Copy(textBytes, schedule.name, textBytes.Length);
                    schedule.numHolidaySchedules = 0;
                    schedule.isDaily = Convert.ToByte(false);

                    // A profile with more than five time entries makes the whole method return
                    // null instead of a ResultBIO. Schedules already built are not sent.
                    if (time.Times.Count > 5)
                        return null;

                    // Day index 0 reads DowDom, 1 DowSeg, 2 DowTer, 3 DowQua, 4 DowQui, 5 DowSex
                    // and 6 DowSab. Every time entry that is active on a day adds one period to
                    // it, so with at most five entries a day never has more than five periods.
                    for (byte i = 0; i < 7; i++)// weekly schedules 7 = max day
                    {
                        schedule.scheduleUnion.weekly.schedule[i].numPeriods = 0;
                        foreach (AcessoRegraTime time_temp in time.Times)
                        {
                            switch (i)
                            {
                                case 0:
                                    if (time_temp.DowDom)
                                    {
                                        // Times are stored as minutes since midnight: 08:30 gives
                                        // 60 × 8 + 30 = 510 and 17:45 gives 1065. numPeriods is
                                        // the slot to write and then moves forward by one.
                                        schedule.scheduleUnion.weekly.schedule[i].periods[schedule.scheduleUnion.weekly.schedule[i].numPeriods].startTime = (UInt16)((60 * Convert.ToUInt16(time_temp.HoraInicio.Hour) + Convert.ToUInt16(time_temp.HoraInicio.Minute)));
                                        schedule.scheduleUnion.weekly.schedule[i].periods[schedule.scheduleUnion.weekly.schedule[i].numPeriods].endTime = (UInt16)((60 * Convert.ToUInt16(time_temp.HoraFim.Hour) + Convert.ToUInt16(time_temp.HoraFim.Minute)));
                                        schedule.scheduleUnion.weekly.schedule[i].numPeriods++;
                                    }
                                    break;
                                case 1:
                                    if (time_temp.DowSeg)
                                    {
                                        schedule.scheduleUnion.weekly.schedule[i].periods[schedule.scheduleUnion.weekly.schedule[i].numPeriods].startTime = (UInt16)((60 * Convert.ToUInt16(time_temp.HoraInicio.Hour) + Convert.ToUInt16(time_temp.HoraInicio.Minute)));
                                        schedule.scheduleUnion.weekly.schedule[i].periods[schedule.scheduleUnion.weekly.schedule[i].numPeriods].endTime = (UInt16)((60 * Convert.ToUInt16(time_temp.HoraFim.Hour) + Convert.ToUInt16(time_temp.HoraFim.Minute)));
                                        schedule.scheduleUnion.weekly.schedule[i].numPeriods++;
                                    }
                                    break;
                                 case 2:
                                    if (time_temp.DowTer)
                                    {                                        
                                        schedule.scheduleUnion.weekly.schedule[i].periods[schedule.scheduleUnion.weekly.schedule[i].numPeriods].startTime = (UInt16)((60 * Convert.ToUInt16(time_temp.HoraInicio.Hour) + Convert.ToUInt16(time_temp.HoraInicio.Minute)));
                                        schedule.scheduleUnion.weekly.schedule[i].periods[schedule.scheduleUnion.weekly.schedule[i].numPeriods].endTime = (UInt16)((60 * Convert.ToUInt16(time_temp.HoraFim.Hour) + Convert.ToUInt16(time_temp.HoraFim.Minute)));
                                        schedule.scheduleUnion.weekly.schedule[i].numPeriods++;
                                    }
                                    break;
                                 case 3:
                                    if (time_temp.DowQua)
                                    {
                                        schedule.scheduleUnion.weekly.schedule[i].periods[schedule.scheduleUnion.weekly.schedule[i].numPeriods].startTime = (UInt16)((60 * Convert.ToUInt16(time_temp.HoraInicio.Hour) + Convert.ToUInt16(time_temp.HoraInicio.Minute)));
                                        schedule.scheduleUnion.weekly.schedule[i].periods[schedule.scheduleUnion.weekly.schedule[i].numPeriods].endTime = (UInt16)((60 * Convert.ToUInt16(time_temp.HoraFim.Hour) + Convert.ToUInt16(time_temp.HoraFim.Minute)));
                                        schedule.scheduleUnion.weekly.schedule[i].numPeriods++;
                                    }
                                    break;
                                case 4:
                                    if (time_temp.DowQui)
                                    {
                                        schedule.scheduleUnion.weekly.schedule[i].periods[schedule.scheduleUnion.weekly.schedule[i].numPeriods].startTime = (UInt16)((60 * Convert.ToUInt16(time_temp.HoraInicio.Hour) + Convert.ToUInt16(time_temp.HoraInicio.Minute)));
                                        schedule.scheduleUnion.weekly.schedule[i].periods[schedule.scheduleUnion.weekly.schedule[i].numPeriods].endTime = (UInt16)((60 * Convert.ToUInt16(time_temp.HoraFim.Hour) + Convert.ToUInt16(time_temp.HoraFim.Minute)));
                                        schedule.scheduleUnion.weekly.schedule[i].numPeriods++;
                                    }
                                    break;
                                 case 5:
                                    if (time_temp.DowSex)
                                    {
                                        schedule.scheduleUnion.weekly.schedule[i].periods[schedule.scheduleUnion.weekly.schedule[i].numPeriods].startTime = (UInt16)((60 * Convert.ToUInt16(time_temp.HoraInicio.Hour) + Convert.ToUInt16(time_temp.HoraInicio.Minute)));
                                        schedule.scheduleUnion.weekly.schedule[i].periods[schedule.scheduleUnion.weekly.schedule[i].numPeriods].endTime = (UInt16)((60 * Convert.ToUInt16(time_temp.HoraFim.Hour) + Convert.ToUInt16(time_temp.HoraFim.Minute)));
                                        schedule.scheduleUnion.weekly.schedule[i].numPeriods++;
                                    }
                                    break;
                                case 6:
                                    if (time_temp.DowSab)
                                    {
                                        schedule.scheduleUnion.weekly.schedule[i].periods[schedule.scheduleUnion.weekly.schedule[i].numPeriods].startTime = (UInt16)((60 * Convert.ToUInt16(time_temp.HoraInicio.Hour) + Convert.ToUInt16(time_temp.HoraInicio.Minute)));
                                        schedule.scheduleUnion.weekly.schedule[i].periods[schedule.scheduleUnion.weekly.schedule[i].numPeriods].endTime = (UInt16)((60 * Convert.ToUInt16(time_temp.HoraFim.Hour) + Convert.ToUInt16(time_temp.HoraFim.Minute)));
                                        schedule.scheduleUnion.weekly.schedule[i].numPeriods++;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    accessSchedule.Add(schedule);
                }
                // This call takes the managed array directly, so no native buffer is built for the
                // schedules.
                QuabeLor.Business.Biometria.enums.BS2ErrorCode result = SupremaAPI.CSP_BS2_SetAccessSchedule(sdkContext, _DeviceID, accessSchedule.ToArray(), (uint)accessSchedule.Count);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                        return new ResultBIO<bool>(false, result);

                return new ResultBIO<bool>(true, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        #endregion

        #region ACCESS_LEVEL

        /// <summary>
        /// Removes all access levels from the device. Failures return the SDK code and exceptions
        /// their message.
        /// </summary>
        public override ResultBIO<bool> RemoveAccessLevel()
        {
            try
            {
                BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_RemoveAllAccessLevel(sdkContext, _DeviceID);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result);

                return new ResultBIO<bool>(true, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        /// <summary>
        /// Only rule profiles that cover this access point and have no elevator profiles for it
        /// become access levels; SetFloorLevel takes the other profiles. Each profile gets a stable
        /// device id from the translation table. It reuses an existing mapping, otherwise takes
        /// over a deleted row, otherwise uses the current maximum plus one, and uses 2 when the
        /// table has none. The translation rows are written before anything is sent, so they remain
        /// even if BS2_SetAccessLevel fails. An elevator access point returns success at once.
        /// </summary>
        public override ResultBIO<bool> SetAccessLevel(BTerminal terminal)
        {
            try
            {
                //Nao pode instalar nivel acesso
                if (terminal.AcessoPonto.Elevador != null)
                {
                    return new ResultBIO<bool>(true, BS2ErrorCode.BS_SDK_SUCCESS);
                }

                List<BS2AccessLevel> accessLevels = new List<BS2AccessLevel>();

                AcessoRegraProfilesList acessosRegra = new AcessoRegraProfilesList(Sige3AppBase.Database);
                acessosRegra.SelectAll();
                acessosRegra.RemoveAll(p => !p.ContainsAcessoPonto(terminal.AcessoPonto));

                foreach (AcessoRegraProfiles ar in acessosRegra)
                {
                    AcessoRegraElevadorProfilesList arepl = AcessoRegraElevadorProfilesList.GetByAcessoRegraProfile(ar.ID);
                    arepl.RemoveAll(p => !p.AcessoRegraProfiles.ContainsAcessoPonto(terminal.AcessoPonto));
                    if (arepl.Count > 0)
                        continue;

                    long access_id = 2;
                    AcessoRegraProfilesTranslation t = AcessoRegraProfilesTranslationList.GetByAcessoRegraProfiles(ar);
                    // Both lookups run again on every iteration, so an id taken or inserted for
                    // one profile is already seen by the next. For example, with no mapping, no
                    // deleted row and a maximum of 7, the profile gets 8 and a row for 8 is
                    // inserted.
                    AcessoRegraProfilesTranslation tdeleted = AcessoRegraProfilesTranslationList.GetAccessLevelIDdeleted();
                    AcessoRegraProfilesTranslation tmax = AcessoRegraProfilesTranslationList.GetAccessLevelID();
                    if (t != null)
                    {
                       access_id = t.refTerminalID;
                    }
                    else
                    {
                        if (tdeleted != null)
                        {
                           access_id = tdeleted.refTerminalID;
                            tdeleted.deleted = Deleteds.NotDeleted;
                            tdeleted.refAcessoRegraProfiles = ar.ID;
                            tdeleted.Update();
                        }
                        else if (tmax != null)
                        {
                            access_id = tmax.refTerminalID + 1;
                            AcessoRegraProfilesTranslation tn = new AcessoRegraProfilesTranslation(Sige3AppBase.Database);
                            tn.refAcessoRegraProfiles = ar.ID;
                            tn.refTerminalID = access_id;
                            tn.Insert();                            
                        }   
                        else
                        {
                            AcessoRegraProfilesTranslation tn = new AcessoRegraProfilesTranslation(Sige3AppBase.Database);
                            tn.refAcessoRegraProfiles = ar.ID;
                            tn.refTerminalID = access_id;
                            tn.Insert();
                        }
                    }

                    BS2AccessLevel level = SupremaUtil.AllocateStructure<BS2AccessLevel>();
                    level.id = (UInt32)access_id;
                    level.numDoorSchedules = 1;

                    IntPtr doorsptr = IntPtr.Zero;
                    uint numOfDoor = 0;
                    uint doorid = 1; //Porta
                    // The door list is read from the device for every profile. The level points at
                    // the last door returned, which on a device set up by SetDoor is door 1. With
                    // no door at all the method fails, so SetDoor has to run first.
                    BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_GetAllDoor(sdkContext, _DeviceID, out doorsptr, out numOfDoor);
                    if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                        return new ResultBIO<bool>(false, result);

                    IntPtr currentDoorIDPtr = doorsptr;
                    int doorSize = Marshal.SizeOf(typeof(BS2Door));
                    if (numOfDoor != 0)
                    {
                        for (int i = 0; i < (long)(ulong)numOfDoor; i++)
                        {
                            doorid = ((BS2Door)Marshal.PtrToStructure(currentDoorIDPtr, typeof(BS2Door))).doorID;
                            currentDoorIDPtr = (IntPtr)((long)currentDoorIDPtr + doorSize);
                        }
                        SupremaAPI.BS2_ReleaseObject(doorsptr);
                    }
                    else
                    {
                        return new ResultBIO<bool>(false, "No door is configured in the terminal.", false);
                    }

                    level.doorSchedules[0].doorID = doorid;
                    // The schedule id matches the id SetAccessSchedule gave this time profile, so
                    // that schedule must already be on the device.
                    level.doorSchedules[0].scheduleID = (uint)ar.TimeProfile.TerminalID;

                    accessLevels.Add(level);
                }

                // When no profile qualifies, success is returned without calling the device.
                if (accessLevels.Count == 0)
                    return new ResultBIO<bool>(true, BS2ErrorCode.BS_SDK_SUCCESS);

                int size = Marshal.SizeOf(typeof(BS2AccessLevel));
                IntPtr sendLevel = Marshal.AllocHGlobal(size * accessLevels.Count);
                IntPtr curSendLevel = sendLevel;

                foreach (BS2AccessLevel acc in accessLevels)
                {
                    Marshal.StructureToPtr(acc, curSendLevel, false);
                    curSendLevel = (IntPtr)((long)curSendLevel + size);
                }

                BS2ErrorCode resultsize = (BS2ErrorCode)SupremaAPI.BS2_SetAccessLevel(sdkContext, _DeviceID, sendLevel, (uint)accessLevels.Count);
                Marshal.FreeHGlobal(sendLevel);

                if (resultsize != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, resultsize);

                return new ResultBIO<bool>(true, resultsize);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        #endregion

        #region AuthConfig

        /// <summary>
        /// Reads the current authentication config, changes only useFullAccess and writes the whole
        /// config back, so the other fields keep their device values. The flag is 1 for an
        /// Unsecured terminal and 0 for any other mode.
        /// </summary>
        public override ResultBIO<bool> SetAuthConfig(BTerminal terminal)
        {
            try
            {
                //Secured e Unsecured
                BS2AuthConfig authConfiguration;
                BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_GetAuthConfig(sdkContext, _DeviceID, out authConfiguration);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result);
                authConfiguration.useFullAccess = Convert.ToByte(terminal.Modo == CanCardModes.Unsecured);
                result = (BS2ErrorCode)SupremaAPI.BS2_SetAuthConfig(sdkContext, _DeviceID, ref authConfiguration);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result);

                return new ResultBIO<bool>(true, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        #endregion

        #region OPERATOR

        /// <summary>
        /// Removes every operator level from the device. Failures return the SDK code and
        /// exceptions their message.
        /// </summary>
        public override ResultBIO<bool> DelAllAuthOperatorLevel()
        {
            try
            {
                BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_RemoveAllAuthOperatorLevelEx(sdkContext, _DeviceID);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result);

                return new ResultBIO<bool>(true, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        /// <summary>
        /// Gives one user operator level 1. The id is written as zero-padded 32-byte UTF-8 text
        /// into a native array with one entry per user id in the list, and that array is freed in
        /// finally on every path.
        /// </summary>
        public override ResultBIO<bool> SetAuthOperatorLevel(uint userID)
        {
            List<string> userids = new List<string>(); 
            userids.Add(userID.ToString());

            BS2AuthOperatorLevel level = SupremaUtil.AllocateStructure<BS2AuthOperatorLevel>();
            int size = Marshal.SizeOf(typeof(BS2AuthOperatorLevel));
            IntPtr data = Marshal.AllocHGlobal(size * userids.Count);
            IntPtr curData = data;
            try 
            {
                foreach (string user in userids)
                {
                    byte[] idBytesAux = System.Text.Encoding.UTF8.GetBytes(user);
                    Array.Clear(level.userID, 0, 32);
                    Array.Copy(idBytesAux, level.userID, idBytesAux.Length);
                    level.level = 1;
                    Marshal.StructureToPtr(level, curData, false);
                    curData = (IntPtr)((long)curData + size);
                }

                BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_SetAuthOperatorLevelEx(sdkContext, _DeviceID, data, (uint)userids.Count);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result);

                return new ResultBIO<bool>(true, result);

            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
            finally
            {

                Marshal.FreeHGlobal(data);
            }
        }

        #endregion

        #region AccessGroup

        /// <summary>
        /// Reads all access groups from the device and returns their ids as longs. The device's
        /// array is released after reading. The schedule argument is ignored. If the read fails,
        /// the data is null and the SDK code is returned. GetDataToEnroll uses these ids to filter
        /// a user's groups.
        /// </summary>
        public override ResultBIO<List<long>> GetAccessGroup(object schedule = null)
        {
            IntPtr accessGroupsPtr = IntPtr.Zero;
            uint numOfAg = 0;
            BS2ErrorCode result = BS2ErrorCode.BS_SDK_SUCCESS;
            result = (BS2ErrorCode)SupremaAPI.BS2_GetAllAccessGroup(sdkContext, _DeviceID, out accessGroupsPtr, out numOfAg);
            if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                return new ResultBIO<List<long>>(null, result);

            List<long> AccessGroupTerminal = new List<long>();
            if (numOfAg != 0)
            {
                IntPtr currentAgDataPtr = accessGroupsPtr;
                int size = Marshal.SizeOf(typeof(BS2AccessGroup));
                // The groups are read from consecutive BS2AccessGroup structures, advancing by one
                // structure size each time.
                for (int i = 0; i < numOfAg; i++)
                {
                    BS2AccessGroup AccessGroup = ((BS2AccessGroup)Marshal.PtrToStructure(currentAgDataPtr, typeof(BS2AccessGroup)));
                    currentAgDataPtr = (IntPtr)((long)currentAgDataPtr + size);
                    AccessGroupTerminal.Add(AccessGroup.id);
                }
                SupremaAPI.BS2_ReleaseObject(accessGroupsPtr);
            }

            return new ResultBIO<List<long>>(AccessGroupTerminal, result);
        }

        public override ResultBIO<bool> RemoveAccessGroup()
        {
            try
            {
                BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_RemoveAllAccessGroup(sdkContext, _DeviceID);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result);
             
                return new ResultBIO<bool>(true, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        /// <summary>
        /// Builds access groups from the levels already on the device, so SetAccessLevel and
        /// SetFloorLevel must run first. Every device access level id is mapped back through the
        /// translation table to its rule profile id, and every floor level id to its elevator
        /// profile id. Each rule then lists the device ids of its profiles that were found on the
        /// device. For example, device level 8 mapped to profile 42 puts 8 into every rule that
        /// contains profile 42. Rules that end up with no levels are skipped.
        /// </summary>
        public override ResultBIO<bool> SetAccessGroup(BTerminal terminal)
        {
            try
            {
                int i;
                BS2ErrorCode result = BS2ErrorCode.BS_SDK_SUCCESS;

                List<long> access_level_terminal = new List<long>();
                IntPtr accessgroupsPtr = IntPtr.Zero;
                uint numOfAg = 0;
                result = (BS2ErrorCode)SupremaAPI.BS2_GetAllAccessLevel(sdkContext, _DeviceID, out accessgroupsPtr, out numOfAg);
                if (numOfAg != 0)
                {
                    IntPtr currentUserIDPtr = accessgroupsPtr;
                    i = Marshal.SizeOf(typeof(BS2AccessLevel));
                    for (int j = 0; j < (long)(ulong)numOfAg; j++)
                    {
                        BS2AccessLevel da = ((BS2AccessLevel)Marshal.PtrToStructure(currentUserIDPtr, typeof(BS2AccessLevel)));
                        // Stores the database profile id rather than the device id, because the
                        // loop over rules below compares against profile ids.
                        access_level_terminal.Add(AcessoRegraProfilesTranslationList.GetByTerminalIDAcessoRegraProfiles(da.id).refAcessoRegraProfiles);
                        currentUserIDPtr = (IntPtr)((long)currentUserIDPtr + i);
                    }
                    SupremaAPI.BS2_ReleaseObject(accessgroupsPtr);
                }

                List<long> floor_level_terminal = new List<long>();
                IntPtr floorgroupsPtr = IntPtr.Zero;
                uint numOfFloor = 0;
                result = (BS2ErrorCode)SupremaAPI.BS2_GetAllFloorLevel(sdkContext, _DeviceID, out floorgroupsPtr, out numOfFloor);
                if (numOfFloor != 0)
                {
                    IntPtr currentUserIDPtr = floorgroupsPtr;
                    i = Marshal.SizeOf(typeof(BS2FloorLevel));
                    for (int j = 0; j < (long)(ulong)numOfFloor; j++)
                    {
                        BS2FloorLevel acc = ((BS2FloorLevel)Marshal.PtrToStructure(currentUserIDPtr, typeof(BS2FloorLevel)));
                        floor_level_terminal.Add(AcessoRegraProfilesTranslationList.GetByTerminalIDAcessoRegraElevadorProfiles(acc.id).refAcessoRegraElevadorProfiles);
                        currentUserIDPtr = (IntPtr)((long)currentUserIDPtr + i);
                    }
                    SupremaAPI.BS2_ReleaseObject(floorgroupsPtr);
                }

                List<BS2AccessGroup> accessGroups = new List<BS2AccessGroup>();

                AcessoRegraList acessosRegra = new AcessoRegraList(Sige3AppBase.Database);
                acessosRegra.SelectAll();
                foreach (AcessoRegra ar in acessosRegra)
                {
                    BS2AccessGroup group = SupremaUtil.AllocateStructure<BS2AccessGroup>();
                    // The group id is the rule's TerminalID. GetDataToEnroll later matches the
                    // user's rule TerminalIDs against these ids.
                    group.id = (UInt32)ar.TerminalID; 
                    byte[] textBytes = System.Text.Encoding.UTF8.GetBytes(ar.Nome);
                    Array.Clear(group.name, 0, 48+96);
                    Array.Copy(textBytes, group.name, textBytes.Length);
                    if(ar.Profiles.Count == 0)
                        continue;
                    group.numOflevelUnion.numAccessLevels = 0;
                    group.numOflevelUnion.numFloorLevels = 0;

                    foreach (AcessoRegraProfiles temp in ar.Profiles)
                    {
                        if (access_level_terminal.IndexOf(temp.ID) < 0)
                            continue;
                        group.levelUnion.accessLevels[group.numOflevelUnion.numAccessLevels++] = (uint)AcessoRegraProfilesTranslationList.GetByAcessoRegraProfiles(temp).refTerminalID;
                    }
                    foreach (AcessoRegraProfiles temp in ar.Profiles)
                    {
                        if (floor_level_terminal.IndexOf(temp.ID) < 0)
                            continue;
                        group.levelUnion.floorLevels[group.numOflevelUnion.numFloorLevels++] = (uint)AcessoRegraProfilesTranslationList.GetByAcessoRegraElevadorProfiles(temp).refTerminalID;
                    }
                    if (group.numOflevelUnion.numAccessLevels == 0 && group.numOflevelUnion.numFloorLevels == 0)
                        continue;
                    accessGroups.Add(group);
                }

                // When no rule qualifies, the method returns success with the code of the last
                // floor level read, without sending anything.
                if (accessGroups.Count == 0)
                    return new ResultBIO<bool>(true, result);

                int size = Marshal.SizeOf(typeof(BS2AccessGroup));
                IntPtr sendData = Marshal.AllocHGlobal(size * accessGroups.Count);
                IntPtr curSendData = sendData;

                foreach (BS2AccessGroup acc in accessGroups)
                {
                    Marshal.StructureToPtr(acc, curSendData, false);
                    curSendData = (IntPtr)((long)curSendData + size);
                }

                result = (BS2ErrorCode)SupremaAPI.BS2_SetAccessGroup(sdkContext, _DeviceID, sendData, (uint)accessGroups.Count);
                Marshal.FreeHGlobal(sendData);

                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result);

                return new ResultBIO<bool>(true, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        #endregion

        #region Lift
        /// <summary>
        /// Removes all lifts from the device. Failures return the SDK code and exceptions their
        /// message.
        /// </summary>
        public override ResultBIO<bool> RemoveLift()
        {
            
            try
            {
                BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_RemoveAllLift(sdkContext, _DeviceID);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result);

                return new ResultBIO<bool>(true, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        /// <summary>
        /// Sets up a lift only for an elevator access point, and only when the device has RS485
        /// slave devices; otherwise it returns success without changing anything. It turns on
        /// enableOSDP in the slave list returned by the SDK, writes that list back and releases it.
        /// The first slave then drives every floor.
        /// </summary>
        public override ResultBIO<bool> SetLift(BTerminal terminal)
        {
            try
            {
                //Nao pode instalar elevador
                if (terminal.AcessoPonto.Elevador == null)
                {
                    return new ResultBIO<bool>(true, BS2ErrorCode.BS_SDK_SUCCESS);
                }
                                
                BS2ErrorCode result;
                //RS485 Slaves
                IntPtr rs845deviceIDs = new IntPtr();
                // These values are filled by the slave device query: a pointer to the SDK's slave
                // array, its count, and the first slave's id taken from it.
                uint numOfDevID = 0;
                UInt32 slaveId = 0;            
                int size = 0;
                result = (BS2ErrorCode)SupremaAPI.BS2_GetSlaveDevice(sdkContext, _DeviceID, out rs845deviceIDs, out numOfDevID);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result);
                if (numOfDevID != 0)
                {
                    List<BS2Rs485SlaveDevice> templist = new List<BS2Rs485SlaveDevice>();
                    IntPtr currentDevIDPtr = rs845deviceIDs;
                    size = Marshal.SizeOf(typeof(BS2Rs485SlaveDevice));
                    for (int i = 0; i < (long)(ulong)numOfDevID; i++)
                    {
                        BS2Rs485SlaveDevice slave = (BS2Rs485SlaveDevice)Marshal.PtrToStructure(currentDevIDPtr, typeof(BS2Rs485SlaveDevice));
                        if (slave.enableOSDP != 1)
                        {
                            slave.enableOSDP = 1;
                            Marshal.StructureToPtr(slave, currentDevIDPtr, false);
                        }
                        currentDevIDPtr = (IntPtr)((long)currentDevIDPtr + size);
                        templist.Add(slave);
                    }
                    result = (BS2ErrorCode)SupremaAPI.BS2_SetSlaveDevice(sdkContext, _DeviceID, rs845deviceIDs, numOfDevID);
                    SupremaAPI.BS2_ReleaseObject(rs845deviceIDs);
                    if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                        return new ResultBIO<bool>(false, result);

                    // All floor relays are addressed on this first slave.
                    slaveId = templist[0].deviceID;
                }
                else
                {
                    return new ResultBIO<bool>(true, BS2ErrorCode.BS_SDK_SUCCESS);
                }                                                                                
                                                                    
                List<BS2Lift> lifts = new List<BS2Lift>();

                BS2Lift lift = SupremaUtil.AllocateStructure<BS2Lift>();
                Array.Clear(lift.deviceID, 0, 4);
                Array.Clear(lift.floor, 0, 255);
                Array.Clear(lift.dualAuthApprovalGroupID, 0, 16);
                // The lift id is the elevator's TerminalID, the same value SetFloorLevel writes as
                // liftID, and the lift name is the access point's name.
                lift.liftID = (UInt32)terminal.AcessoPonto.Elevador.TerminalID;                
                string nameString = terminal.AcessoPonto.Nome;
                byte[] textBytes = System.Text.Encoding.UTF8.GetBytes(nameString);
                Array.Clear(lift.name, 0, 48 + 96);
                Array.Copy(textBytes, lift.name, textBytes.Length);
                List<AcessoPontoElevadorPiso> pisos =  terminal.AcessoPonto.Elevador.Pisos;
                // Floors are sorted by Rele, and floor i drives port Rele of the slave.
                // SetFloorLevel sorts them the same way, so its floorIndex values line up with
                // this array. numFloors is narrowed to byte.
                pisos.Sort((AcessoPontoElevadorPiso x, AcessoPontoElevadorPiso y) => x.Rele.CompareTo(y.Rele));

                // The lift's first device slot is this terminal, while the floors themselves are
                // wired to the slave chosen above.
                lift.deviceID[0] = _DeviceID;
                lift.activateTimeout = 5;
                lift.dualAuthTimeout = 10;
                lift.numFloors = (byte)pisos.Count;
                lift.numDualAuthApprovalGroups = 0;
                lift.dualAuthApprovalType = 1;
                lift.tamperOn = 0;
                lift.dualAuthRequired[0] = 0;//Reader
                lift.dualAuthRequired[1] = 0;//input
                lift.dualAuthRequired[2] = 0;//external
                lift.dualAuthRequired[3] = 0;//operator
                lift.dualAuthScheduleID = 1;
                lift.alarmFlags = 0;
                
                for (int i = 0; i < pisos.Count; i++)
                {
                    lift.floor[i].deviceID = slaveId;
                    lift.floor[i].port = (byte)pisos[i].Rele;
                }
                lifts.Add(lift);
                
                size = Marshal.SizeOf(typeof(BS2Lift));
                IntPtr sendData = Marshal.AllocHGlobal(size * lifts.Count);
                IntPtr curSendData = sendData;

                foreach (BS2Lift acc in lifts)
                {
                    Marshal.StructureToPtr(acc, curSendData, false);
                    curSendData = (IntPtr)((long)curSendData + size);
                }

                result = (BS2ErrorCode)SupremaAPI.BS2_SetLift(sdkContext, _DeviceID, sendData, (uint)lifts.Count);
                Marshal.FreeHGlobal(sendData);

                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result);

                
                return new ResultBIO<bool>(true, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        /// <summary>
        /// Removes all floor levels from the device. Failures return the SDK code and exceptions
        /// their message.
        /// </summary>
        public override ResultBIO<bool> RemoveFloorLevel()
        {
            try
            {
                BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_RemoveAllFloorLevel(sdkContext, _DeviceID);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result);

                return new ResultBIO<bool>(true, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        /// <summary>
        /// Sends a floor level for every rule profile that covers this access point and has
        /// elevator profiles for it, the complement of SetAccessLevel. Ids come from the same
        /// translation table, using the floor-level lookups, and start at the value noted below
        /// when the table has none. Translation rows are saved before the device call. When no
        /// profile qualifies, success is returned without calling the device.
        /// </summary>
        public override ResultBIO<bool> SetFloorLevel(BTerminal terminal) 
        {
            try
            {
                List<BS2FloorLevel> floorLevels = new List<BS2FloorLevel>();

                AcessoRegraProfilesList acessosRegra = new AcessoRegraProfilesList(Sige3AppBase.Database);
                acessosRegra.SelectAll();
                acessosRegra.RemoveAll(p => !p.ContainsAcessoPonto(terminal.AcessoPonto));

                foreach (AcessoRegraProfiles ar in acessosRegra)
                {
                    AcessoRegraElevadorProfilesList arepl = AcessoRegraElevadorProfilesList.GetByAcessoRegraProfile(ar.ID);
                    arepl.RemoveAll(p => !p.AcessoRegraProfiles.ContainsAcessoPonto(terminal.AcessoPonto));
                    if (arepl.Count == 0)
                        continue;

                    long access_id = 0x8000 + 1; //32769
                    AcessoRegraProfilesTranslation t = AcessoRegraProfilesTranslationList.GetByAcessoRegraElevadorProfiles(ar);
                    AcessoRegraProfilesTranslation tdeleted = AcessoRegraProfilesTranslationList.GetFloorLevelIDdeleted();
                    AcessoRegraProfilesTranslation tmax = AcessoRegraProfilesTranslationList.GetFloorLevelID();
                    if (t != null)
                    {
                        access_id = t.refTerminalID;
                    }
                    else  
                    {
                        if (tdeleted != null)
                        {
                            access_id = tdeleted.refTerminalID;
                            tdeleted.deleted = Deleteds.NotDeleted;
                            tdeleted.refAcessoRegraElevadorProfiles = ar.ID;
                            tdeleted.Update();
                        }
                        else if (tmax != null)
                        {
                            access_id = tmax.refTerminalID + 1;
                            AcessoRegraProfilesTranslation tn = new AcessoRegraProfilesTranslation(Sige3AppBase.Database);
                            tn.refAcessoRegraElevadorProfiles = ar.ID;
                            tn.refTerminalID = access_id;
                            tn.Insert();                            
                        }   
                        else
                        {
                            AcessoRegraProfilesTranslation tn = new AcessoRegraProfilesTranslation(Sige3AppBase.Database);
                            tn.refAcessoRegraElevadorProfiles = ar.ID;
                            tn.refTerminalID = access_id;
                            tn.Insert();
                        }
                    }


                    BS2FloorLevel level = SupremaUtil.AllocateStructure<BS2FloorLevel>();
                    level.id = (UInt32)access_id;
                    // One floor schedule is added per elevator profile of this access point, and
                    // the count is narrowed to byte.
                    level.numFloorSchedules = (byte)arepl.Count;

                    int curFloorSche = 0;
                    int floorNum = 0;
                    arepl.Sort((AcessoRegraElevadorProfiles x, AcessoRegraElevadorProfiles y) => x.Piso.Rele.CompareTo(y.Piso.Rele));
                    List<AcessoPontoElevadorPiso> pisos =  terminal.AcessoPonto.Elevador.Pisos;
                    pisos.Sort((AcessoPontoElevadorPiso x, AcessoPontoElevadorPiso y) => x.Rele.CompareTo(y.Rele));


                    // floorIndex is a floor's position in the Rele-sorted list, the same order
                    // SetLift used. For example, floors with Rele 3, 1 and 2 sort to 1, 2, 3, so
                    // an elevator profile for the Rele 3 floor gets floorIndex 2. Its scheduleID
                    // is the time profile's TerminalID, so SetAccessSchedule must run first.
                    foreach (AcessoPontoElevadorPiso p in pisos)
                    {
                        foreach (AcessoRegraElevadorProfiles aep in arepl)
                        {
                            if (aep.Piso.ID == p.ID)
                            {
                                level.floorSchedules[curFloorSche].liftID = (UInt32)aep.Piso.Elevador.TerminalID;
                                level.floorSchedules[curFloorSche].floorIndex = (UInt16)floorNum;
                                level.floorSchedules[curFloorSche].scheduleID = (uint)aep.AcessoRegraProfiles.TimeProfile.TerminalID;

                                curFloorSche++;
                            }
                        }
                        floorNum++;
                    }
                                                            
                    floorLevels.Add(level);
                }

                if (floorLevels.Count == 0)
                    return new ResultBIO<bool>(true, BS2ErrorCode.BS_SDK_SUCCESS);

                int size = Marshal.SizeOf(typeof(BS2FloorLevel));
                IntPtr sendLevel = Marshal.AllocHGlobal(size * floorLevels.Count);
                IntPtr curSendLevel = sendLevel;

                foreach (BS2FloorLevel flo in floorLevels)
                {
                    Marshal.StructureToPtr(flo, curSendLevel, false);
                    curSendLevel = (IntPtr)((long)curSendLevel + size);
                }

                BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_SetFloorLevel(sdkContext, _DeviceID, sendLevel, (uint)floorLevels.Count);
                Marshal.FreeHGlobal(sendLevel);

                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result);

                return new ResultBIO<bool>(true, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        #endregion

        #region Utils

        /// <summary>
        /// Frees the card, finger and face arrays that the SDK attached to a user blob, as returned
        /// by GetUserBEPlus or GetAllUserInfoBEPlus. Arrays left at IntPtr.Zero are skipped. An
        /// argument that is not a BS2UserBlob throws on the cast, and the catch turns that into a
        /// failed result with the message.
        /// </summary>
        public override ResultBIO<bool> ReleaseObject(object userBlob)
        {
            try
            {
                if (((BS2UserBlob)userBlob).cardObjs != IntPtr.Zero)
                    SupremaAPI.BS2_ReleaseObject(((BS2UserBlob)userBlob).cardObjs);
                if (((BS2UserBlob)userBlob).fingerObjs != IntPtr.Zero)
                    SupremaAPI.BS2_ReleaseObject(((BS2UserBlob)userBlob).fingerObjs);
                if (((BS2UserBlob)userBlob).faceObjs != IntPtr.Zero)
                    SupremaAPI.BS2_ReleaseObject(((BS2UserBlob)userBlob).faceObjs);
                return new ResultBIO<bool>(false, BS2ErrorCode.BS_SDK_SUCCESS);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }

        /// <summary>
        /// Tests the link by reading the device clock. Any code other than success is returned as a
        /// failure whose message is the code's text.
        /// </summary>
        public override ResultBIO<bool> CheckConnection()
        {
            try
            {
                uint data = 0;
                BS2ErrorCode result = (BS2ErrorCode)SupremaAPI.BS2_GetDeviceTime(sdkContext, _DeviceID, out data);
                if (result != BS2ErrorCode.BS_SDK_SUCCESS)
                    return new ResultBIO<bool>(false, result.ToString(), false);

                return new ResultBIO<bool>(true, result);
            }
            catch (Exception e)
            {
                return new ResultBIO<bool>(false, e.Message, false);
            }
        }


        #endregion

    }
}
