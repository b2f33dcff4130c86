/*
 * Drives one networked biometric terminal through the vendor SDK. The constructors store the
 * address, port, mode and type, and initialise the shared SDK once. Connect opens the socket and
 * binds the device ID to _handle, and the user methods then enrol or read users through that
 * handle. Every SDK call runs inside a lock on lockdevice, and unmanaged buffers are allocated per
 * call and freed on each normal return path. Results are wrapped in ResultBIO with a return code
 * or, when an exception is caught, its message.
 */
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Hardware;
using QuabeLor.Hardware;
using QuabeLor.Sige3.Business;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace QuabeLor.Business.Biometria.Terminais
{
    public class Bioentry : BioBase
    {
        /// <summary>
        /// Forwards to the full constructor with online set to false.
        /// </summary>
        public Bioentry(string ip, int porto, BioTerminalTipos tipo)
            : this(ip, porto, false, tipo)
        {
        }

        /// <summary>
        /// Number of header records the GetAllUserInfoBEPlus buffer can hold. The SDK reports back
        /// through count how many it actually wrote.
        /// </summary>
        private int sizeArrayUsers = 50000;


        /// <summary>
        /// Only stores settings and touches no network. The port is cast to ushort, and SDK.Init
        /// runs only if no earlier instance has initialised the SDK.
        /// </summary>
        public Bioentry(string ip, int porto, bool online, BioTerminalTipos tipo)
        {
            _endereco = ip;
            _porta = (ushort)porto;
            _connected = false;
            _online = online;
            _tipo = tipo;

            if (!SDK.Inicialized)
                SDK.Init();
        }

        public override bool IsInicialized()
        {
            return SDK.Inicialized;
        }
     
            /// <summary>
            /// Each step depends on the one before: the open socket yields _handle, the terminal
            /// then reports its device ID and type, and these are written back to bind the handle.
            /// Only after all three succeed is _connected set, the terminal time read and sent
            /// through the connected event, and ActualizarHora(true) called. An empty address or an
            /// existing connection returns early without any SDK call.
            /// </summary>
            public override ResultBIO<bool> Connect(DateTime data)
    {
        try
        {
            if (_endereco == "") 
                return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_Wrong_Address);
            if (_connected) 
                return new ResultBIO<bool>(true, BioError.BS_RET_CODE.BS_Allready_connected);

            _connected = false;
            _handle = -1;
            BioError.BS_RET_CODE retCode;
            DateTime dataTerminal;
            lock (lockdevice) // needless to say, this is mandatory
            {
                retCode = BSFunction.BS_OpenSocket(_endereco, (short)_porta, ref _handle);
            }

            // A socket failure clears the handle and reports disconnected with the SDK code as
            // text. Later failures go through VerificaProblemaRede instead.
            if (retCode != BioError.BS_RET_CODE.BS_SUCCESS)
            {
                _handle = -1;
                RaiseConnected(false, retCode.ToString());
                return new ResultBIO<bool>(false, retCode);
            }
            lock (lockdevice) // needless to say, this is mandatory
            {
                retCode = BSFunction.BS_GetDeviceID(_handle, ref _DeviceID, ref _deviceType);// get current intelligent secure device id
            }

            if (retCode != BioError.BS_RET_CODE.BS_SUCCESS)
            {
                VerificaProblemaRede(retCode, "Connect - GetDeviceID");
                return new ResultBIO<bool>(false, retCode);
            }

            lock (lockdevice) // needless to say, this is mandatory
            {
                retCode = BSFunction.BS_SetDeviceID(_handle, _DeviceID, _deviceType);  // set configured device id to current intelligent secure device
            }

            if (retCode != BioError.BS_RET_CODE.BS_SUCCESS)
            {
                VerificaProblemaRede(retCode, "Connect - SetDeviceID");
                return new ResultBIO<bool>(false, retCode);
            }
            _connected = true;

            dataTerminal = GetTime();
            RaiseConnected(true, dataTerminal.ToString());
            ActualizarHora(true);
            return new ResultBIO<bool>(true, retCode);
        }
        catch (Exception e)
        {
            // Any exception in the sequence becomes a false result carrying the exception message
            // instead of a return code.
            return new ResultBIO<bool>(false, e.Message, false);
        }
    }
            
        /// <summary>
        /// On success, the returned summary is built from the input info, not read back from the
        /// terminal.
        /// </summary>
        public override ResultBIO<UtilizadorTerminal> EnrollUserBEPlus(UserV1 info, BTerminal terminal, Business.Utilizadores.Utilizador utilizador)
        {
            UserV1 userV1 = info;
            
          BEntryStruct.BEUserHdr  user = userV1.User;// information of user.
          BEntryStruct.ArrayTemplateData templates = userV1.TotalTemplates;// fingerprints

          string Nome = userV1.Nome;
          string Pin = userV1.Pin;
            
                if (!CanExecuteMethod)
                    return new ResultBIO<UtilizadorTerminal>(null, BioError.BS_RET_CODE.BS_In_Error);

                BioError.BS_RET_CODE retCode;
                lock (lockdevice)// needless to say, this is mandatory
                {
                    IntPtr userPointer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BEntryStruct.BEUserHdr)));
                    IntPtr templatesPointer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BEntryStruct.ArrayTemplateData)));

                    Marshal.StructureToPtr(user, userPointer, true);
                    Marshal.StructureToPtr(templates, templatesPointer, true);

                    retCode = BSFunction.BS_EnrollUserBEPlus(_handle, userPointer, templatesPointer);
                    // Both buffers are freed right after the SDK call, before the result is
                    // checked, so the failure branch has nothing left to release.
                    Marshal.FreeHGlobal(userPointer);
                    Marshal.FreeHGlobal(templatesPointer);

                    if (retCode != BioError.BS_RET_CODE.BS_SUCCESS)
                    {
                        VerificaProblemaRede(retCode, "EnrollUserBEPlus");
                     
                        return new ResultBIO<UtilizadorTerminal>(null, retCode);
                    }

                    // Validity dates are converted from Unix timestamps, and at most one card is
                    // counted (cardID > 0 gives 1). Faces are always 0, and rule names come from
                    // the access group mask through BiometriaUtils.GetRegras.
                    UtilizadorTerminal ut = new UtilizadorTerminal();
                    ut.ValidadeInicio = SupremaUtil.ConvertFromUnixTimestamp(info.User.startTime);
                    ut.ValidadeFim = SupremaUtil.ConvertFromUnixTimestamp(info.User.expiryTime);
                    ut.NumCartoes = (info.User.cardID > 0) ? 1 : 0;
                    ut.NumDedos = info.User.numOfFinger;
                    ut.NumCaras = 0;
                    ut.Regras = BiometriaUtils.GetRegras(info.User.accessGroupMask, terminal, utilizador);
                    return new ResultBIO<UtilizadorTerminal>(ut, retCode);
                }
        }

        /// <summary>
        /// Reads one user's header and fingerprint templates by ID into fresh unmanaged buffers. It
        /// copies them into managed structs and frees the buffers on both the failure and success
        /// paths.
        /// </summary>
        public override ResultBIO<Object> GetUserBEPlus(uint userid)
        {
            // tentar ler o utilizador
            if (!CanExecuteMethod)
                return new ResultBIO<Object>(new BEntryStruct.UserAtributes(), BioError.BS_RET_CODE.BS_In_Error);

            BioError.BS_RET_CODE retCode;

            lock (lockdevice)// needless to say, this is mandatory
            {
                IntPtr userPointer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BEntryStruct.BEUserHdr)));
                IntPtr templatesPointer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BEntryStruct.ArrayTemplateData)));
                retCode = BSFunction.BS_GetUserBEPlus(_handle, userid, userPointer, templatesPointer);
                // Any SDK failure is reported as BS_In_Error with an empty UserAtributes, not with
                // the SDK's own code.
                if (retCode != BioError.BS_RET_CODE.BS_SUCCESS)
                {
                    Marshal.FreeHGlobal(userPointer);
                    Marshal.FreeHGlobal(templatesPointer);
                    return new ResultBIO<Object>(new BEntryStruct.UserAtributes(), BioError.BS_RET_CODE.BS_In_Error);
                }
                BEntryStruct.BEUserHdr user = (BEntryStruct.BEUserHdr)Marshal.PtrToStructure(userPointer, typeof(BEntryStruct.BEUserHdr));
                BEntryStruct.ArrayTemplateData templates = (BEntryStruct.ArrayTemplateData)Marshal.PtrToStructure(templatesPointer, typeof(BEntryStruct.ArrayTemplateData));
                Marshal.FreeHGlobal(userPointer);
                Marshal.FreeHGlobal(templatesPointer);

                return new ResultBIO<Object>(new BEntryStruct.UserAtributes(user, templates.TemplateData), retCode);
            }
        }

        /// <summary>
        /// Reads in two stages: one SDK call fills a block of user headers, then each header's
        /// userID is fetched again through GetUserBEPlus to get full attributes with templates.
        /// </summary>
        public override ResultBIO<List<Object>> GetAllUserInfoBEPlus()
        {
           List<object> users = new List<object>();
           
           if (!CanExecuteMethod) 
                return new ResultBIO<List<object>>(new List<object>(), BioError.BS_RET_CODE.BS_In_Error);

            BioError.BS_RET_CODE retCode;
            lock (lockdevice)// needless to say, this is mandatory
            {
                IntPtr usersPointer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BEntryStruct.BEUserHdr)) * sizeArrayUsers);

                int count = -1;
                // count starts at -1 and is read afterwards as the number of headers the SDK wrote
                // into the block.
                retCode = BSFunction.BS_GetAllUserInfoBEPlus(_handle, usersPointer, ref count);
                if (retCode != BioError.BS_RET_CODE.BS_SUCCESS)
                {
                    Marshal.FreeHGlobal(usersPointer);
                    // A failure is reported through the connected event with the flag true and the
                    // code in the message.
                    RaiseConnected(true, "GetAllUserInfoBEPlus: " + retCode.ToString());
                    return new ResultBIO<List<object>>(new List<object>(), retCode);
                }


                BEntryStruct.BEUserHdr[] usersInfo = new BEntryStruct.BEUserHdr[count];

                IntPtr pointer;

                for (int i = 0; i < count; i++)
                {

                    // Headers sit back to back, so header i starts i record sizes past the base
                    // address; for a record size S, header 3 starts at base + 3S.
                    pointer = new IntPtr(usersPointer.ToInt64() + (i * Marshal.SizeOf(typeof(BEntryStruct.BEUserHdr))));

                    BEntryStruct.BEUserHdr ret = (BEntryStruct.BEUserHdr)Marshal.PtrToStructure(pointer, typeof(BEntryStruct.BEUserHdr));
                    // GetUserBEPlus takes lockdevice again while this method already holds it. C#
                    // lock is reentrant on the same thread, so this does not deadlock. A failed
                    // read still adds an empty UserAtributes, so the list has exactly count
                    // entries.
                    ResultBIO<Object> user = GetUserBEPlus(ret.userID);
                        users.Add(user.Dados);
                    
                }
                
                Marshal.FreeHGlobal(usersPointer);
                    return new ResultBIO<List<object>>(users, retCode);
            }
        }

        /// <summary>
        /// Asks the terminal for its current and maximum user counts, then reads all headers. The
        /// value returned is the count reported by the header read, not by the first query.
        /// </summary>
        public override ResultBIO<Int32> GetNumOfUserBEPlus()
        {
            try
            {
                Int32 numOfUsers = 0;
                Int32 maxNumOfUsers = 0;

                lock (lockdevice)// needless to say, this is mandatory
                {
                    BioError.BS_RET_CODE retCode = BSFunction.BS_GetUserDBInfo(_handle, ref numOfUsers, ref maxNumOfUsers);
                    if (retCode != BioError.BS_RET_CODE.BS_SUCCESS)
                        return new ResultBIO<Int32>(0, retCode);


                    // Buffer sized from the terminal's capacity, so users added after the first
                    // call still fit.
                    IntPtr usersPointer = Marshal.AllocHGlobal(maxNumOfUsers * Marshal.SizeOf(typeof(BEntryStruct.BEUserHdr)));

                    retCode = BSFunction.BS_GetAllUserInfoBEPlus(_handle, usersPointer, ref numOfUsers);
                    if (retCode != BioError.BS_RET_CODE.BS_SUCCESS)
                    {
                        Marshal.FreeHGlobal(usersPointer);
                        return new ResultBIO<Int32>(0, retCode);
                    }

                    Marshal.FreeHGlobal(usersPointer);
                    // The header data itself is discarded, and only the refreshed numOfUsers is
                    // returned.
                    return new ResultBIO<Int32>(numOfUsers, retCode);
                }
            }
            catch (Exception e)
            {
                // Exceptions, including an allocation failure for a large capacity, return 0 with
                // the message.
                return new ResultBIO<Int32>(0, e.Message, false);
            }
        }
    }
}
