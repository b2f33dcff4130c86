/*
 * Declares the managed entry points into the native BS_SDK.dll library as static extern methods,
 * plus the delegate types that the library calls back into. Connections are opened by one of the
 * Open calls, which write an int handle back through a ref parameter. The device, log, user,
 * configuration, schedule and access calls take that handle, and a matching Close call releases
 * it. A later group covers server mode: you register delegates with the Set…Callback calls and
 * start the server with BS_StartServerApp, and these calls return a raw Int32 instead of the
 * BioError.BS_RET_CODE enum. Every call here is marshalled by the runtime, so parameter types,
 * struct layouts and buffer sizes must agree with the native side.
 */
using System;
using System.Runtime.InteropServices;
using QuabeLor.Business.Biometria.Terminais;
using BioError = QuabeLor.Business.Biometria.Terminais.BioError;
using BStationStruct = QuabeLor.Business.Biometria.BStationStruct;

namespace QuabeLor.Business.Biometria.Terminais
{
    /// <summary>
    /// Holds only static extern declarations, nested delegate types and one constant. The runtime
    /// resolves each import on its first call, so a missing DLL or export surfaces then as
    /// DllNotFoundException or EntryPointNotFoundException, not at startup.
    /// </summary>
    public class BSFunction
    {
        /// <summary>
        /// Instances carry no state, since every member is static or a type. Creating one is never
        /// needed to call the imports.
        /// </summary>
        public BSFunction()
        {
        }

        /// <summary>
        /// A const is copied into calling assemblies when they compile, so changing this value only
        /// reaches callers after they are rebuilt.
        /// </summary>
        public const int KEEP_ALIVE_INTERVAL = 100;

        /// <summary>
        /// Callback signature the native side invokes through BS_SetRequestMatchingCallback.
        /// isDuress is a ref int, so the managed handler writes its answer back through the pointer
        /// the native side supplied.
        /// </summary>
        public delegate int BS_RequestMatchingProc(int handle, UInt32 deviceID, int deviceType, int connectionType, int matchingType, UInt32 ID, IntPtr templateData, IntPtr userHdr, ref int isDuress);
        /// <summary>
        /// data is a raw native pointer with no length beside it, so the handler must know the
        /// record layout to read it, for example with Marshal.PtrToStructure.
        /// </summary>
        public delegate int BS_LogProc(int handle, UInt32 deviceID, int deviceType, int connectionType, IntPtr data);
        /// <summary>
        /// Unlike BS_LogProc this callback also receives dataLen. The bytes can be copied out with
        /// Marshal.Copy(data, buffer, 0, dataLen) into a buffer of at least dataLen bytes.
        /// </summary>
        public delegate int BS_ImageLogProc(int handle, UInt32 deviceID, int deviceType, int connectionType, IntPtr data, int dataLen);
        /// <summary>
        /// userHdr is a native pointer the handler works with through Marshal methods. The int
        /// return value is handed back to the native caller.
        /// </summary>
        public delegate int BS_RequestUserInfoProc(int handle, UInt32 deviceID, int deviceType, int connectionType, int idType, UInt32 ID, UInt32 customID, IntPtr userHdr);
        /// <summary>
        /// BS_ConnectionProc, BS_DisconnectedProc and BS_RequestStartProc share one signature but
        /// are distinct types, and each setter accepts only its own type. ipAddress is converted
        /// from a native ANSI string, the default for delegate string parameters.
        /// </summary>
        public delegate int BS_ConnectionProc(int handle, UInt32 deviceID, int deviceType, int connectionType, int functionType, string ipAddress);
        public delegate int BS_DisconnectedProc(int handle, UInt32 deviceID, int deviceType, int connectionType, int functionType, string ipAddress);
        public delegate int BS_RequestStartProc(int handle, UInt32 deviceID, int deviceType, int connectionType, int functionType, string ipAddress);
        /// <summary>
        /// This is the only import that spells out StdCall and Unicode. It has no parameters, so
        /// the charset has no marshalling effect, and StdCall matches the default Winapi convention
        /// the other imports use on Windows.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, EntryPoint = "BS_InitSDK")]
        public static extern BioError.BS_RET_CODE BS_InitSDK();

        /// <summary>
        /// The handle is written back through ref and is what later calls take. port is a signed
        /// 16-bit short, so ports above 32767 need an unchecked cast: unchecked((short)51211) is
        /// -14325, which carries the same 16 bits.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_OpenSocket")]
        public static extern BioError.BS_RET_CODE BS_OpenSocket(
            string biostationAddr,
            short port,
            ref int handle);

        /// <summary>
        /// Takes the handle produced by BS_OpenSocket.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_CloseSocket")]
        public static extern BioError.BS_RET_CODE BS_CloseSocket(int handle);

        /// <summary>
        /// Same shape as BS_OpenSocket, including the short port. The handle it yields is released
        /// with BS_CloseSocketUDP, not BS_CloseSocket.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_OpenSocketUDP")]
        public static extern BioError.BS_RET_CODE BS_OpenSocketUDP(
            string biostationAddr,
            short port,
            ref int handle);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_CloseSocketUDP")]
        public static extern BioError.BS_RET_CODE BS_CloseSocketUDP(int handle);

        /// <summary>
        /// Both outputs come back through ref. Here deviceID is UInt32, while some later calls such
        /// as BS_RelayControlEx take an int device ID, so values above int.MaxValue need an
        /// explicit conversion there.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_GetDeviceID")]
        public static extern BioError.BS_RET_CODE BS_GetDeviceID(
            int handle,
            ref UInt32 deviceID,
            ref int deviceType);

        /// <summary>
        /// Passes the ID and type by value, the write-side counterpart of BS_GetDeviceID.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_SetDeviceID")]
        public static extern BioError.BS_RET_CODE BS_SetDeviceID(
            int handle,
            UInt32 deviceID,
            int deviceType);

        /// <summary>
        /// port is passed by value as BStationStruct.BSPortaSerie, while BS_OpenSerial485 takes a
        /// plain int port.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_OpenSerial")]
        public static extern BioError.BS_RET_CODE BS_OpenSerial(
            BStationStruct.BSPortaSerie port,
            int baudrate,
            ref int handle);

        /// <summary>
        /// Releases a handle opened by BS_OpenSerial.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_CloseSerial")]
        public static extern BioError.BS_RET_CODE BS_CloseSerial(int handle);

        /// <summary>
        /// Same shape as BS_OpenSerial except for the int port type. Close the handle with
        /// BS_CloseSerial485.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_OpenSerial485")]
        public static extern BioError.BS_RET_CODE BS_OpenSerial485(
            int port,
            int baudrate,
            ref int handle);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_CloseSerial485")]
        public static extern BioError.BS_RET_CODE BS_CloseSerial485(int handle);

        /// <summary>
        /// Needs no address or port. Only the handle comes back, through ref.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_OpenUSB")]
        public static extern BioError.BS_RET_CODE BS_OpenUSB(
            ref int handle);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_CloseUSB")]
        public static extern BioError.BS_RET_CODE BS_CloseUSB(int handle);

        /// <summary>
        /// Under the default Ansi charset, driveLetter crosses as a single byte, so a letter such
        /// as 'E' is passed as one ANSI character.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_OpenUSBMemory")]
        public static extern BioError.BS_RET_CODE BS_OpenUSBMemory(char driveLetter, ref int handle);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_CloseUSBMemory")]
        public static extern BioError.BS_RET_CODE BS_CloseUSBMemory(int handle);

        /// <summary>
        /// terminalID is a plain int that is separate from the handle.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_DeleteVirtualTerminal")]
        public static extern BioError.BS_RET_CODE BS_DeleteVirtualTerminal(int handle, int terminalID);

        /// <summary>
        /// These packet-level calls take their parameters as plain ints and the payload as the
        /// caller's byte buffer.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_SendSinglePacket")]
        public static extern BioError.BS_RET_CODE BS_SendSinglePacket(
            int handle,
            int command,
            int flag,
            int param1,
            int param2,
            int timeout);

        /// <summary>
        /// Takes the same parameters as BS_SendSinglePacket.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_SendBroadcastSinglePacket")]
        public static extern BioError.BS_RET_CODE BS_SendBroadcastSinglePacket(
            int handle,
            int command,
            int flag,
            int param1,
            int param2,
            int timeout);

        /// <summary>
        /// returnCode, param1 and param2 are ref so the native side can write each value back.
        /// Inspect them only when the returned BS_RET_CODE reports success.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReceiveSinglePacket")]
        public static extern BioError.BS_RET_CODE BS_ReceiveSinglePacket(
            int handle,
            int timeout,
            ref int returnCode,
            ref int param1,
            ref int param2);

        /// <summary>
        /// The byte array is passed as a pointer to its first element, and the marshaller does not
        /// check payloadSize against its length. That check falls to the caller, so payload.Length
        /// must be at least payloadSize.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_SendPacket")]
        public static extern BioError.BS_RET_CODE BS_SendPacket(
            int handle,
            int command,
            int flag,
            int param1,
            int param2,
            byte[] payload,
            int payloadSize);

        /// <summary>
        /// A byte[] is blittable, so the native side writes straight into the caller's array.
        /// payloadSize is ref so the native side can write back how many bytes it produced, and
        /// only that many should be read.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReceivePacket")]
        public static extern BioError.BS_RET_CODE BS_ReceivePacket(
            int handle,
            int timeout,
            byte[] payload,
            ref int payloadSize,
            ref int returnCode,
            ref int param1,
            ref int param2);

        /// <summary>
        /// The ID comes back through ref.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_GetBiostationID")]
        public static extern BioError.BS_RET_CODE BS_GetBiostationID(int handle, ref int biostationID);

        /// <summary>
        /// A ref int passes the address of a single int. To let the native side fill several IDs,
        /// pass ref to the first element of a large enough int array.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_SearchBiostation")]
        public static extern BioError.BS_RET_CODE BS_SearchBiostation(int handle, ref int IDs, ref int numOfBiostation);

        /// <summary>
        /// A StringBuilder is copied back from a native buffer sized by its Capacity, so set
        /// Capacity large enough for an address before the call. ID and porta come back through
        /// ref.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_GetClientIPAddress")]
        public static extern BioError.BS_RET_CODE BS_GetClientIPAddress(
            int handle,
            System.Text.StringBuilder ipAddr,
            ref int ID,
            ref int porta,
            int timeout);

        /// <summary>
        /// Writes the ID by value.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_SetBiostationID")]
        public static extern BioError.BS_RET_CODE BS_SetBiostationID(int handle, int ID);

        /// <summary>
        /// The time travels as a 32-bit int in both directions: read here through ref, written by
        /// BS_SetTime by value.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_GetTime")]
        public static extern BioError.BS_RET_CODE BS_GetTime(int handle, ref int timeVal);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_SetTime")]
        public static extern BioError.BS_RET_CODE BS_SetTime(int handle, int timeVal);

        /// <summary>
        /// Reports only through its return code. There is no output parameter.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_CheckSystemStatus")]
        public static extern BioError.BS_RET_CODE BS_CheckSystemStatus(int handle);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_Reset")]
        public static extern BioError.BS_RET_CODE BS_Reset(int handle);

        /// <summary>
        /// upgradeFile is marshalled as a null-terminated ANSI string under the default charset.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_UpgradeEx")]
        public static extern BioError.BS_RET_CODE BS_UpgradeEx(int handle, string upgradeFile);

        /// <summary>
        /// Takes a timeout, while its counterpart BS_Enable takes only the handle.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_Disable")]
        public static extern BioError.BS_RET_CODE BS_Disable(int handle, int timeout);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_Enable")]
        public static extern BioError.BS_RET_CODE BS_Enable(int handle);

        /// <summary>
        /// Its counterpart BS_EnableCommunication needs masterPassword, which crosses as an ANSI
        /// string.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_DisableCommunication")]
        public static extern BioError.BS_RET_CODE BS_DisableCommunication(int handle);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_EnableCommunication")]
        public static extern BioError.BS_RET_CODE BS_EnableCommunication(int handle, string masterPassword);

        /// <summary>
        /// Takes only the handle and reports through its return code.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_ClearLogCache")]
        public static extern BioError.BS_RET_CODE BS_ClearLogCache(int handle);

        /// <summary>
        /// LogRecord is unmanaged memory the caller allocates, for example with
        /// Marshal.AllocHGlobal, and frees afterwards. numOfLog is ref so a count can be written
        /// back. Record i lies at LogRecord plus i times the record size.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadLogCache")]
        public static extern BioError.BS_RET_CODE BS_ReadLogCache(
            int handle,
            ref int numOfLog,
            IntPtr LogRecord);

        /// <summary>
        /// Same parameters as BS_ReadLogCache, so the same buffer rules apply. The buffer must be
        /// sized for the records this variant writes.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadLogCacheEx")]
        public static extern BioError.BS_RET_CODE BS_ReadLogCacheEx(
            int handle,
            ref int numOfLog,
            IntPtr LogRecord);

        /// <summary>
        /// Adds a startTime and endTime window to the log cache pattern, with ints as in
        /// BS_GetTime. The count and buffer rules are those of BS_ReadLogCache.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadLog")]
        public static extern BioError.BS_RET_CODE BS_ReadLog(
            int handle,
            int startTime,
            int endTime,
            ref int numOfLog,
            IntPtr LogRecord);

        /// <summary>
        /// Same parameters and buffer rules as BS_ReadLog.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadLogEx")]
        public static extern BioError.BS_RET_CODE BS_ReadLogEx(
            int handle,
            int startTime,
            int endTime,
            ref int numOfLog,
            IntPtr LogRecord);

        /// <summary>
        /// Same shape as BS_ReadLog, with the count passed as logCount.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadNextLog")]
        public static extern BioError.BS_RET_CODE BS_ReadNextLog(
            int handle,
            int startTime,
            int endTime,
            ref int logCount,
            IntPtr logRecord);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadNextLogEx")]
        public static extern BioError.BS_RET_CODE BS_ReadNextLogEx(
            int handle,
            int startTime,
            int endTime,
            ref int logCount,
            IntPtr logRecord);

        /// <summary>
        /// numOfLog goes in by value, and numOfDeletedLog is ref so the native side can report
        /// back.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_DeleteLog")]
        public static extern BioError.BS_RET_CODE BS_DeleteLog(
            int handle,
            int numOfLog,
            ref int numOfDeletedLog);

        /// <summary>
        /// Only the deleted count comes back, through ref.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_DeleteAllLog")]
        public static extern BioError.BS_RET_CODE BS_DeleteAllLog(int handle, ref int numOfDeletedLog);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_GetLogCount")]
        public static extern BioError.BS_RET_CODE BS_GetLogCount(int handle, ref int numOfLog);

        /// <summary>
        /// One of two overloads bound to the same BS_ScanTemplate export. This one takes an IntPtr
        /// to unmanaged memory; the other at BS_ScanTemplate(int, ref byte) takes a managed buffer.
        /// C# picks between them at compile time by argument type.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_ScanTemplate")]
        public static extern BioError.BS_RET_CODE BS_ScanTemplate(int handle, IntPtr templateData);

        /// <summary>
        /// msg crosses as an ANSI string, like every other string parameter without an explicit
        /// CharSet.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_SendNotice")]
        public static extern BioError.BS_RET_CODE BS_SendNotice(int handle, string msg);

        /// <summary>
        /// The file path is passed as an ANSI string, and bgIndex is passed by value.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_SetBackground")]
        public static extern BioError.BS_RET_CODE BS_SetBackground(int handle, int bgIndex, string pngFile);

        /// <summary>
        /// numOfPicture and imageIndex go by value, and one file path crosses per call.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_SetSlideShow")]
        public static extern BioError.BS_RET_CODE BS_SetSlideShow(
            int handle,
            int numOfPicture,
            int imageIndex,
            string pngFile);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_DeleteSlideShow")]
        public static extern BioError.BS_RET_CODE BS_DeleteSlideShow(int handle);

        /// <summary>
        /// Same path-and-index shape as BS_SetBackground.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_SetSound")]
        public static extern BioError.BS_RET_CODE BS_SetSound(int handle, int soundIndex, string wavFile);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_SetLanguageFile")]
        public static extern BioError.BS_RET_CODE BS_SetLanguageFile(int handle, int languageIndex, string languageFile);

        /// <summary>
        /// Both counts come back through ref in a single call.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_GetUserDBInfo")]
        public static extern BioError.BS_RET_CODE BS_GetUserDBInfo(
            int handle,
            ref int numOfUser,
            ref int numOfTemplate);

        /// <summary>
        /// hdr and TemplateData are unmanaged pointers. The caller copies the header struct into
        /// native memory, for example with Marshal.StructureToPtr, before the call and frees it
        /// afterwards.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_EnrollUser")]
        public static extern BioError.BS_RET_CODE BS_EnrollUser(
            int handle,
            IntPtr hdr,
            IntPtr TemplateData);

        /// <summary>
        /// userID is UInt32 here but int in BS_GetUser. An ID such as 3000000000 has to be passed
        /// to the int versions as unchecked((int)3000000000), which is -1294967296.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_DeleteUser")]
        public static extern BioError.BS_RET_CODE BS_DeleteUser(int handle, UInt32 userID);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_DeleteAllUser")]
        public static extern BioError.BS_RET_CODE BS_DeleteAllUser(int handle);

        /// <summary>
        /// Both structs are marshalled by reference, so their managed layout must match what the
        /// native side reads and writes.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_GetUser")]
        public static extern BioError.BS_RET_CODE BS_GetUser(
            int handle,
            int userID,
            ref BStationStruct.BSUserHdr hdr,
            ref BStationStruct.ArrayTemplateData TemplateData);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_GetUserInfo")]
        public static extern BioError.BS_RET_CODE BS_GetUserInfo(
            int handle,
            int userID,
            ref BStationStruct.BSUserHdr hdr);

        /// <summary>
        /// Header records are written into caller-allocated unmanaged memory, and numOfUser is ref
        /// for the count.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_GetAllUserInfo")]
        public static extern BioError.BS_RET_CODE BS_GetAllUserInfo(
            int handle,
            IntPtr hdr,
            ref int numOfUser);

        /// <summary>
        /// ref byte passes the address of one byte. Pass ref buffer[0] of an array large enough for
        /// a template so the native side writes into that array.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_ScanTemplate")]
        public static extern BioError.BS_RET_CODE BS_ScanTemplate(int handle, ref byte TemplateData);

        /// <summary>
        /// bitmapImage is written in place as a pinned blittable array. imageLen is ref so the
        /// native side can report the length.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadImage")]
        public static extern BioError.BS_RET_CODE BS_ReadImage(
            int handle,
            int imageType,
            byte[] bitmapImage,
            ref int imageLen);

        /// <summary>
        /// Same pointer rules as BS_EnrollUser.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_EnrollUserEx")]
        public static extern BioError.BS_RET_CODE BS_EnrollUserEx(
            int handle,
            IntPtr hdr,
            IntPtr TemplateData);

        /// <summary>
        /// Mirrors BS_GetUser but takes the BSUserHdrEx header type.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_GetUserEx")]
        public static extern BioError.BS_RET_CODE BS_GetUserEx(
            int handle,
            int userID,
            ref BStationStruct.BSUserHdrEx hdr,
            ref BStationStruct.ArrayTemplateData TemplateData);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_GetUserInfoEx")]
        public static extern BioError.BS_RET_CODE BS_GetUserInfoEx(
            int handle,
            int userID,
            ref BStationStruct.BSUserHdrEx hdr);

        /// <summary>
        /// Same buffer and count rules as BS_GetAllUserInfo.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_GetAllUserInfoEx")]
        public static extern BioError.BS_RET_CODE BS_GetAllUserInfoEx(
            int handle,
            IntPtr hdr,
            ref int numOfUser);

        /// <summary>
        /// The card ID comes back through ref as a signed int.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadCardID")]
        public static extern BioError.BS_RET_CODE BS_ReadCardID(
            int handle,
            ref int CardID);

        /// <summary>
        /// pinfo is marshalled by reference, and imagem crosses as an ANSI string.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_SetPrivateInfo")]
        public static extern BioError.BS_RET_CODE BS_SetPrivateInfo(
            int handle,
            int type,
            ref BStationStruct.BSPrivateInfo pinfo,
            String imagem);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_GetPrivateInfo")]
        public static extern BioError.BS_RET_CODE BS_GetPrivateInfo(
            int handle,
            int userID,
            ref BStationStruct.BSPrivateInfo pinfo);

        /// <summary>
        /// dados is caller-allocated unmanaged memory, and numofuser is ref.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_GetAllPrivateInfo")]
        public static extern BioError.BS_RET_CODE BS_GetAllPrivateInfo(
            int handle,
            IntPtr dados,
            ref int numofuser);

        /// <summary>
        /// Each Write/Read config pair below passes the same struct type by reference. A Read fills
        /// the caller's struct in place, and that struct can be edited and passed back to the
        /// matching Write.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_WriteDisplayConfig")]
        public static extern BioError.BS_RET_CODE BS_WriteDisplayConfig(
            int handle,
            ref BStationStruct.BSDisplayConfig config);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadDisplayConfig")]
        public static extern BioError.BS_RET_CODE BS_ReadDisplayConfig(
            int handle,
            ref BStationStruct.BSDisplayConfig config);

        /// <summary>
        /// Same pattern, using BSOPModeConfig.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_WriteOPModeConfig")]
        public static extern BioError.BS_RET_CODE BS_WriteOPModeConfig(
            int handle,
            ref BStationStruct.BSOPModeConfig config);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadOPModeConfig")]
        public static extern BioError.BS_RET_CODE BS_ReadOPModeConfig(
            int handle,
            ref BStationStruct.BSOPModeConfig config);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_WriteTnaEventConfig")]
        public static extern BioError.BS_RET_CODE BS_WriteTnaEventConfig(
            int handle,
            ref BStationStruct.BSTnaEventConfig config);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadTnaEventConfig")]
        public static extern BioError.BS_RET_CODE BS_ReadTnaEventConfig(
            int handle,
            ref BStationStruct.BSTnaEventConfig config);

        /// <summary>
        /// Same pattern, using BSIPConfig.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_WriteIPConfig")]
        public static extern BioError.BS_RET_CODE BS_WriteIPConfig(
            int handle,
            ref BStationStruct.BSIPConfig config);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadIPConfig")]
        public static extern BioError.BS_RET_CODE BS_ReadIPConfig(
            int handle,
            ref BStationStruct.BSIPConfig config);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_WriteWLANConfig")]
        public static extern BioError.BS_RET_CODE BS_WriteWLANConfig(
            int handle,
            ref BStationStruct.BSWLANConfig config);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadWLANConfig")]
        public static extern BioError.BS_RET_CODE BS_ReadWLANConfig(
            int handle,
            ref BStationStruct.BSWLANConfig config);

        /// <summary>
        /// Same pattern, using BSFingerprintConfig.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_WriteFingerprintConfig")]
        public static extern BioError.BS_RET_CODE BS_WriteFingerprintConfig(
            int handle,
            ref BStationStruct.BSFingerprintConfig config);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadFingerprintConfig")]
        public static extern BioError.BS_RET_CODE BS_ReadFingerprintConfig(
            int handle,
            ref BStationStruct.BSFingerprintConfig config);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_WriteIOConfig")]
        public static extern BioError.BS_RET_CODE BS_WriteIOConfig(
            int handle,
            ref BStationStruct.BSIOConfig config);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadIOConfig")]
        public static extern BioError.BS_RET_CODE BS_ReadIOConfig(
            int handle,
            ref BStationStruct.BSIOConfig config);

        /// <summary>
        /// This pair uses BioStruct.BSRelayConfig, not a BStationStruct type, so its layout comes
        /// from that container.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_WriteRelayConfig")]
        public static extern BioError.BS_RET_CODE BS_WriteRelayConfig(
            int handle,
            ref BioStruct.BSRelayConfig config);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadRelayConfig")]
        public static extern BioError.BS_RET_CODE BS_ReadRelayConfig(
            int handle,
            ref BioStruct.BSRelayConfig config);

        /// <summary>
        /// Same pattern, using BSSerialConfig.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_WriteSerialConfig")]
        public static extern BioError.BS_RET_CODE BS_WriteSerialConfig(
            int handle,
            ref BStationStruct.BSSerialConfig config);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadSerialConfig")]
        public static extern BioError.BS_RET_CODE BS_ReadSerialConfig(
            int handle,
            ref BStationStruct.BSSerialConfig config);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_WriteUSBConfig")]
        public static extern BioError.BS_RET_CODE BS_WriteUSBConfig(
            int handle,
            ref BStationStruct.BSUSBConfig config);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadUSBConfig")]
        public static extern BioError.BS_RET_CODE BS_ReadUSBConfig(
            int handle,
            ref BStationStruct.BSUSBConfig config);

        /// <summary>
        /// Same pattern, using BSEncryptionConfig.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_WriteEncryptionConfig")]
        public static extern BioError.BS_RET_CODE BS_WriteEncryptionConfig(
            int handle,
            ref BStationStruct.BSEncryptionConfig config);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadEncryptionConfig")]
        public static extern BioError.BS_RET_CODE BS_ReadEncryptionConfig(
            int handle,
            ref BStationStruct.BSEncryptionConfig config);

        /// <summary>
        /// Both values come back through ref in one call.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_GetAvailableSpace")]
        public static extern BioError.BS_RET_CODE BS_GetAvailableSpace(
            int handle,
            ref int availableSpace,
            ref int totalSpace);

        /// <summary>
        /// data is the caller's byte buffer. size is in bytes and must not exceed its length. On read,
        /// size comes back updated.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_WriteConfig")]
        public static extern BioError.BS_RET_CODE BS_WriteConfig(
            int handle,
            int configType,
            int size,
            byte[] data);

        /// <summary>
        /// size is ref here, unlike in BS_WriteConfig, so the native side can write back how many
        /// bytes it put into data.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_ReadConfig")]
        public static extern BioError.BS_RET_CODE BS_ReadConfig(
            int handle,
            int configType,
            ref int size,
            byte[] data);

        /// <summary>
        /// The schedule struct is passed by reference.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_AddTimeScheduleEx")]
        public static extern BioError.BS_RET_CODE BS_AddTimeScheduleEx(
            int handle,
            ref BioStruct.BSTimeScheduleEx schedule);

        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_DeleteTimeScheduleEx")]
        public static extern BioError.BS_RET_CODE BS_DeleteTimeScheduleEx(
            int handle,
            int scheduleID);

        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_DeleteAllTimeScheduleEx")]
        public static extern BioError.BS_RET_CODE BS_DeleteAllTimeScheduleEx(int handle);

        /// <summary>
        /// schedule is caller-allocated unmanaged memory, and numOfSchedule is ref.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_GetAllTimeScheduleEx")]
        public static extern BioError.BS_RET_CODE BS_GetAllTimeScheduleEx(
            int handle,
            ref int numOfSchedule,
            IntPtr schedule);

        /// <summary>
        /// The holiday struct is passed by reference, as in BS_AddTimeScheduleEx.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_AddHolidayEx")]
        public static extern BioError.BS_RET_CODE BS_AddHolidayEx(
            int handle,
            ref BioStruct.BSHolidayEx holiday);

        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_DeleteHolidayEx")]
        public static extern BioError.BS_RET_CODE BS_DeleteHolidayEx(int handle, int holidayID);

        /// <summary>
        /// Same buffer and count rules as BS_GetAllTimeScheduleEx.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_GetAllHolidayEx")]
        public static extern BioError.BS_RET_CODE BS_GetAllHolidayEx(
            int handle,
            ref int numOfHoliday,
            IntPtr holiday);

        /// <summary>
        /// The group struct is passed by reference.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_AddAccessGroupEx")]
        public static extern BioError.BS_RET_CODE BS_AddAccessGroupEx(
            int handle,
            ref BioStruct.BSAccessGroupEx group);

        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_DeleteAccessGroupEx")]
        public static extern BioError.BS_RET_CODE BS_DeleteAccessGroupEx(int handle, int groupID);

        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_DeleteAllAccessGroupEx")]
        public static extern BioError.BS_RET_CODE BS_DeleteAllAccessGroupEx(int handle);

        /// <summary>
        /// Same buffer and count rules as the other GetAll…Ex calls.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_GetAllAccessGroupEx")]
        public static extern BioError.BS_RET_CODE BS_GetAllAccessGroupEx(
            int handle,
            ref int numOfGroup,
            IntPtr group);

        /// <summary>
        /// Takes no handle and returns void, so it reports no status. The key array is passed as a
        /// pointer to its first element.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_SetKey")]
        public static extern void BS_SetKey(byte[] key);

        /// <summary>
        /// Like BS_SetKey it takes no handle. length is passed separately because the marshaller
        /// passes only pointers and checks neither array's size.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_EncryptTemplate")]
        public static extern BioError.BS_RET_CODE BS_EncryptTemplate(byte[] xinput, byte[] xoutput, int length);

        /// <summary>
        /// Unlike BS_EncryptTemplate this returns void, so a failure cannot be seen through a
        /// return code.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_DecryptTemplate")]
        public static extern void BS_DecryptTemplate(byte[] xinput, byte[] xoutput, int length);

        /// <summary>
        /// Both timeout setters take the handle, so the value applies to that connection.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_SetDefaultTimeout")]
        public static extern BioError.BS_RET_CODE BS_SetDefaultTimeout(int handle, int timeout);

        [DllImport("BS_SDK.dll", EntryPoint = "BS_SetInputTimeout")]
        public static extern BioError.BS_RET_CODE BS_SetInputTimeout(int handle, int timeout);

        /// <summary>
        /// msg crosses as an ANSI string. limitLen travels beside utf8Msg because the array reaches
        /// the native side as a bare pointer.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_ConvertToUTF8")]
        public static extern BioError.BS_RET_CODE BS_ConvertToUTF8(string msg, byte[] utf8Msg, int limitLen);

        /// <summary>
        /// Converts in place: the same int is passed in and read back through ref.
        /// </summary>
        [DllImport("BS_SDK.dll", EntryPoint = "BS_ConvertToLocalTime")]
        public static extern BioError.BS_RET_CODE BS_ConvertToLocalTime(ref int utcTime);

        /// <summary>
        /// bool is marshalled as a 4-byte Win32 BOOL by default. deviceID is an int here, while
        /// BS_GetDeviceID returns UInt32.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_RelayControlEx")]
        public static extern BioError.BS_RET_CODE BS_RelayControlEx(int handle, int deviceID, int relayid, bool onoff);

        /// <summary>
        /// onoff is marshalled as a 4-byte BOOL, as in BS_RelayControlEx.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_DoorControl")]
        public static extern BioError.BS_RET_CODE BS_DoorControl(int handle, int doorindex, bool onoff);

        /// <summary>
        /// userHdr and templateData are unmanaged pointers the caller fills and frees.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_EnrollUserBEPlus")]
        public static extern BioError.BS_RET_CODE BS_EnrollUserBEPlus(int handle, IntPtr userHdr, IntPtr templateData);

        /// <summary>
        /// Unlike BS_GetUser, both outputs are IntPtr buffers the caller allocates, and userID is
        /// UInt32.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_GetUserBEPlus")]
        public static extern BioError.BS_RET_CODE BS_GetUserBEPlus(int handle, UInt32 userID, IntPtr userHdr, IntPtr templateData);

        /// <summary>
        /// Returns a raw Int32 rather than BioError.BS_RET_CODE, as do the server-mode calls after
        /// it. Compare the result by casting. Both strings cross as ANSI.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_StartServerApp")]
        public static extern Int32 BS_StartServerApp(int port, int maxConnection, string sslPath, string sslPassword, int connCheckDuration);

        /// <summary>
        /// Returns Int32 like BS_StartServerApp.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_StopServerApp")]
        public static extern Int32 BS_StopServerApp();

        /// <summary>
        /// The marshaller hands the native side a function pointer to proc, but nothing here keeps
        /// the delegate alive. The caller must hold a reference for as long as callbacks can
        /// arrive, or the garbage collector may reclaim it.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_SetConnectedCallback")]
        public static extern Int32 BS_SetConnectedCallback(BS_ConnectionProc proc, Boolean syncOp, Boolean autoResponse);

        /// <summary>
        /// Takes no autoResponse flag, unlike BS_SetConnectedCallback. The same rule of keeping the
        /// delegate referenced applies.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_SetDisconnectedCallback")]
        public static extern Int32 BS_SetDisconnectedCallback(BS_DisconnectedProc proc, Boolean syncOp);

        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_SetRequestStartedCallback")]
        public static extern Int32 BS_SetRequestStartedCallback(BS_RequestStartProc proc, Boolean syncOp, Boolean autoResponse);

        /// <summary>
        /// Boolean flags are marshalled as 4-byte BOOL values.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_SetLogCallback")]
        public static extern Int32 BS_SetLogCallback(BS_LogProc proc, Boolean syncOp, Boolean autoResponse);

        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_SetImageLogCallback")]
        public static extern Int32 BS_SetImageLogCallback(BS_ImageLogProc proc, Boolean syncOp, Boolean autoResponse);

        /// <summary>
        /// Takes only syncOp, as does BS_SetRequestMatchingCallback.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_SetRequestUserInfoCallback")]
        public static extern Int32 BS_SetRequestUserInfoCallback(BS_RequestUserInfoProc proc, Boolean syncOp);

        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_SetRequestMatchingCallback")]
        public static extern Int32 BS_SetRequestMatchingCallback(BS_RequestMatchingProc proc, Boolean syncOp);

        /// <summary>
        /// Sets syncOp without registering a delegate.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_SetSynchronousOperation")]
        public static extern Int32 BS_SetSynchronousOperation(Boolean syncOp);

        /// <summary>
        /// deviceID is UInt32 while the handle is Int32.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_IssueCertificate")]
        public static extern Int32 BS_IssueCertificate(Int32 handle, UInt32 deviceID);

        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_DeleteCertificate")]
        public static extern Int32 BS_DeleteCertificate(Int32 handle);

        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_StartRequest")]
        public static extern Int32 BS_StartRequest(Int32 handle, Int32 deviceType, Int32 port);

        /// <summary>
        /// deviceList is a blittable UInt32 array that the native side fills in place. count is
        /// ref, so its value after the call gives the number of IDs to read.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_GetConnectedList")]
        public static extern Int32 BS_GetConnectedList(UInt32[] deviceList, ref Int32 count);

        /// <summary>
        /// Identifies the connection by deviceID, not by handle.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_CloseConnection")]
        public static extern Int32 BS_CloseConnection(UInt32 deviceID);

        /// <summary>
        /// Same buffer and count rules as BS_GetAllUserInfo, using the pointer form of the header.
        /// </summary>
        [DllImport("BS_SDK.dll", CharSet = CharSet.Ansi, ExactSpelling = false, EntryPoint = "BS_GetAllUserInfoBEPlus")]
        public static extern BioError.BS_RET_CODE BS_GetAllUserInfoBEPlus(int handle, IntPtr userHdr, ref int numOfUser);
    }
}
