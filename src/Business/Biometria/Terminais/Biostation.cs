/*
 * Drives one network-attached terminal through BSFunction native calls: connecting, enrolling a
 * user, and showing or clearing a notice on its display. Connect must succeed first, because it
 * fills the _handle that every later call passes and sets _connected. The methods that talk to the
 * device check CanExecuteMethod first and return a failure result if it is false. Device failures
 * go through VerificaProblemaRede with a label naming the step, and results come back as ResultBIO
 * values carrying the BS_RET_CODE.
 */
using System;
using System.Runtime.InteropServices;
using QuabeLor.Sige3.Business;
using NLog;
using QuabeLor.Business.Biometria.Terminais;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Biometria.Terminais
{
    //eNet Biostation Specific Class
    public class Biostation : BioBase
    {
        /// <summary>
        /// True until the first successful Connect, which passes it to ActualizarHora; later
        /// reconnections of the same instance pass false.
        /// </summary>
        bool _firsttime = true;

        /// <summary>
        /// Delegates to the full constructor with online set to false.
        /// </summary>
        public Biostation(string ip, int porto, BioTerminalTipos tipo)
            : this(ip, porto, false, tipo) { }



        public Biostation(string ip, int porto, bool online, BioTerminalTipos tipo)
        {            
            _tipo = tipo;
            _endereco = ip;
            _porta = (UInt16)porto;
            _connected = false;
            _online = online;
            _firsttime = true;
            // SDK.Init runs on every construction, and IsInicialized reports SDK.Inicialized.
            SDK.Init();   
           
        }

        #region BaseCLass Methods - Connection

        public override bool IsInicialized()
        {
            return(SDK.Inicialized);
        }

        public override ResultBIO<bool> Connect(DateTime data)
        {
            BioError.BS_RET_CODE ret;
            int DeviceID = 0;

            // Only the empty string is rejected here, before any native call.
            if (_endereco == "")
                return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_Wrong_Address);

            // An existing connection returns true with BS_Allready_connected, so callers must
            // check Dados and not only the code.
            if (_connected)
                return new ResultBIO<bool>(true, BioError.BS_RET_CODE.BS_Allready_connected);

            _connected = false;
            // Resetting the handle first means a failed open leaves -1 rather than an earlier
            // value.
            _handle = -1;

            // Each native call takes lockdevice separately, so another thread's call can run
            // between opening the socket and the ID exchange.
            lock (lockdevice)
            {
                // open the ethernet connection
                ret = BSFunction.BS_OpenSocket(_endereco, (short)_porta, ref _handle);
            }

            if (ret != BioError.BS_RET_CODE.BS_SUCCESS)
            {
                _handle = -1;
                RaiseConnected(false, ret.ToString());
                return new ResultBIO<bool>(false, ret);
            }

            // get the device id
            lock (lockdevice)
            {
                ret = BSFunction.BS_GetBiostationID(_handle, ref DeviceID);
            }

            if (ret != BioError.BS_RET_CODE.BS_SUCCESS)
            {
                VerificaProblemaRede(ret, "Connect - GetBiostationID");
                return new ResultBIO<bool>(false, ret);
            }

            // The ID read from the device is kept as unsigned in _DeviceID and then written
            // straight back with BS_SetBiostationID.
            _DeviceID = (UInt32)DeviceID;

            //set the device id
            lock (lockdevice)
            {
                ret = BSFunction.BS_SetBiostationID(_handle, DeviceID);
            }

            if (ret != BioError.BS_RET_CODE.BS_SUCCESS)
            {
                VerificaProblemaRede(ret, "Connect - SetBiostationID");
                return new ResultBIO<bool>(false, ret);
            }

            // RaiseConnected fires before _connected is set, so handlers run while the instance
            // still reports not connected.
            RaiseConnected(true, "");

            //Guarda status ligado
            _connected = true;

            // Runs after _connected is true, and passes true only on the instance's first
            // successful connection.
            ActualizarHora(_firsttime);

            _firsttime = false;
            return new ResultBIO<bool>(true, ret);
        }

        
        #endregion

        #region BASE CLASS Methods - User

        /// <summary>
        /// Pushes one user record and its templates to the device under lockdevice. On success it
        /// returns a UtilizadorTerminal summarising what was sent; otherwise it returns null with
        /// the code.
        /// </summary>
        public override ResultBIO<UtilizadorTerminal> EnrollUserBEPlus(UserV1 info, BTerminal terminal = null, Utilizador utilizador = null)
        {
            UserV1 userinstruct = info;
            BEntryStruct.BEUserHdr user = userinstruct.User;
            BEntryStruct.ArrayTemplateData templatedata = userinstruct.TotalTemplates;
            string nome = userinstruct.Nome;
            string pin = userinstruct.Pin;

            BioError.BS_RET_CODE ret;
            
            if (!CanExecuteMethod)
                return new ResultBIO<UtilizadorTerminal>(null, BioError.BS_RET_CODE.BS_In_Error);

            lock (lockdevice)
            {
                // The header is rebuilt as BSUserHdrEx. The name passes through RemoveCaracteres,
                // an empty string and 0 fill two arguments, and the other values are copied from
                // info.User.
                BEntryStruct.BSUserHdrEx _userex = new BEntryStruct.BSUserHdrEx(
                           user.userID,
                           user.adminLevel,
                           user.securityLevel,
                           user.accessGroupMask,
                           QuabeLor.MioConv.RemoveCaracteres(nome),
                           "",
                           pin,
                           user.numOfFinger,
                           0,
                           user.fingerChecksum,
                           user.cardID,
                           user.cardFlag,
                           user.startTime,
                           user.expiryTime,
                           user.cardCustomID
                       );

                // Both records are copied into HGlobal blocks sized by Marshal.SizeOf and passed
                // as pointers. The blocks are freed right after the call on both success and
                // failure, and any exception while freeing is only logged.
                IntPtr ptruser = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BEntryStruct.BSUserHdrEx)));
                Marshal.StructureToPtr(_userex, ptruser, true);

                IntPtr ptrtemplate = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BEntryStruct.ArrayTemplateData)));
                Marshal.StructureToPtr(templatedata, ptrtemplate, true);

                ret = BSFunction.BS_EnrollUserEx(_handle, ptruser, ptrtemplate);
                try
                {
                    Marshal.FreeHGlobal(ptruser);
                    Marshal.FreeHGlobal(ptrtemplate);
                }
                catch(Exception e) {
                     QuabeLor.Applications.MioApplicationBase.Log("erro no enroll " + e.ToString(), System.Diagnostics.EventLogEntryType.Error);
                }

                if (ret != BioError.BS_RET_CODE.BS_SUCCESS)
                {
                    VerificaProblemaRede(ret, "EnrollUserBEPlus");
                    return new ResultBIO<UtilizadorTerminal>(null, ret);
                }
                else
                {
                     // NumCartoes counts one card when cardID is positive, so cardID 0 gives 0 and
                     // cardID 12345 gives 1. The validity dates are converted from the header's
                     // Unix timestamps, and NumCaras is always 0.
                     UtilizadorTerminal NewUser = new UtilizadorTerminal();

                    NewUser.ValidadeInicio = SupremaUtil.ConvertFromUnixTimestamp(info.User.startTime);
                    NewUser.ValidadeFim = SupremaUtil.ConvertFromUnixTimestamp(info.User.expiryTime);
                    NewUser.NumCartoes = info.User.cardID > 0?1:0;
                    NewUser.NumDedos = info.User.numOfFinger;
                    NewUser.NumCaras = 0;
                    NewUser.Regras = BiometriaUtils.GetRegras(info.User.accessGroupMask, terminal, utilizador);

                    return new ResultBIO<UtilizadorTerminal>(NewUser, ret);
                }

            }
        }

        #endregion

        #region BASE CLASS Mensagens
        public override bool ClearMensagem()
        {
            var ret = ClearMessage();
            return ret.Dados;
        }
        /// <summary>
        /// Loads the stored message by id and sends its text through SendMessage, returning only
        /// the boolean part of the result.
        /// </summary>
        public override bool SendMensagem(long id)
        {
            BMensagem mensagem = new BMensagem(Sige3AppBase.Database);
            mensagem.Select(id);
            if (mensagem == null) return false;

            var ret = SendMessage(mensagem.Mensagem);
            return ret.Dados;
        }


        /// <summary>
        /// Like SendMessage and ClearMessage, this call runs without taking lockdevice, unlike
        /// Connect and EnrollUserBEPlus.
        /// </summary>
        public override bool SetUserMessage(BStationStruct.BSPrivateInfo mensagem)
        {
            if (!CanExecuteMethod)
                return false;

            BioError.BS_RET_CODE ret = BSFunction.BS_SetPrivateInfo(_handle,0, ref mensagem,".\\");
           
            if (ret != BioError.BS_RET_CODE.BS_SUCCESS )
            {
                VerificaProblemaRede(ret, "SetUserMessage");
                return false;
            }
            return true;
        }


        #endregion

        #region SPECIFIC CLASS METHODS

        /// <summary>
        /// Shows a notice on the terminal display. Before sending, it makes sure the display
        /// configuration has background 1242, and ClearMessage undoes that setting.
        /// </summary>
        public ResultBIO<bool> SendMessage(string mensagem)
        {
            BStationStruct.BSDisplayConfig config = new BStationStruct.BSDisplayConfig();

            if (!CanExecuteMethod)
                return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);

            // Text past 1024 characters is cut, so a 1500-character message sends only its first
            // 1024.
            if (mensagem.Length > 1024) {
                mensagem = mensagem.Substring(0, 1024);
            }

            //lê definições do ecrã
            BioError.BS_RET_CODE ret = BSFunction.BS_ReadDisplayConfig(_handle, ref config);
            if (ret != BioError.BS_RET_CODE.BS_SUCCESS)
            {
                VerificaProblemaRede(ret, "SendMessage - ReadDisplayConfig");
                return new ResultBIO<bool>(false, ret);
            }

            // The configuration is rewritten only when background is not already 1242, so repeated
            // sends skip the disable/write/enable cycle and go straight to BS_SendNotice.
            if (config.background != 1242)
            {
                config.background = 1242;
             
                // The write is bracketed by BS_Disable and BS_Enable, and any failing step returns
                // at once with its own code.
                ret = BSFunction.BS_Disable(_handle, 10);
                if (ret != BioError.BS_RET_CODE.BS_SUCCESS)
                {
                    VerificaProblemaRede(ret, "SendMessage - Disable");
                    return new ResultBIO<bool>(false, ret);
                }

                ret = BSFunction.BS_WriteDisplayConfig(_handle, ref config);
                if (ret != BioError.BS_RET_CODE.BS_SUCCESS)
                {
                    VerificaProblemaRede(ret, "SendMessage - WriteDisplayConfig");
                    return new ResultBIO<bool>(false, ret);
                }

                ret = BSFunction.BS_Enable(_handle);
                if (ret != BioError.BS_RET_CODE.BS_SUCCESS)
                {
                    VerificaProblemaRede(ret, "SendMessage - Enable");
                    return new ResultBIO<bool>(false, ret);
                }

            }


            ret = BSFunction.BS_SendNotice(_handle, mensagem);
            if (ret != BioError.BS_RET_CODE.BS_SUCCESS)
            {
                VerificaProblemaRede(ret, "SendMessage - SendNotice");
                return new ResultBIO<bool>(false, ret);
            }

            return new ResultBIO<bool>(true, ret);
        }

        /// <summary>
        /// Reverses SendMessage's display change: if background is 1242, it is set to 1240 using
        /// the same disable/write/enable sequence. No notice call is made here, and any other
        /// background value leaves the configuration untouched and returns true.
        /// </summary>
        public ResultBIO<bool> ClearMessage()
        {
            BStationStruct.BSDisplayConfig config = new BStationStruct.BSDisplayConfig();

            if (!CanExecuteMethod)
                return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);

            //lê definições do ecrã
            BioError.BS_RET_CODE ret = BSFunction.BS_ReadDisplayConfig(_handle, ref config);
            if (ret != BioError.BS_RET_CODE.BS_SUCCESS)
            {
                VerificaProblemaRede(ret, "ClearMessage - ReadDisplayConfig");
                return new ResultBIO<bool>(false, ret);
            }

            if (config.background == 1242)
            {
                config.background = 1240;

                ret = BSFunction.BS_Disable(_handle, 10);
                if (ret != BioError.BS_RET_CODE.BS_SUCCESS)
                {
                    VerificaProblemaRede(ret, "ClearMessage - Disable");
                    return new ResultBIO<bool>(false, ret);
                }

                ret = BSFunction.BS_WriteDisplayConfig(_handle, ref config);
                if (ret != BioError.BS_RET_CODE.BS_SUCCESS)
                {
                    VerificaProblemaRede(ret, "ClearMessage - WriteDisplayConfig");
                    return new ResultBIO<bool>(false, ret);
                }

                ret = BSFunction.BS_Enable(_handle);
                if (ret != BioError.BS_RET_CODE.BS_SUCCESS)
                {
                    VerificaProblemaRede(ret, "ClearMessage - Enable");
                    return new ResultBIO<bool>(false, ret);
                }
            }

            // At this point ret holds BS_SUCCESS from either the read or the enable.
            return new ResultBIO<bool>(true, ret);
        }


        #endregion
    }

}
