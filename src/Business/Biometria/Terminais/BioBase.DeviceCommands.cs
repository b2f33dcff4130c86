/*
 * Sends holiday, log, fingerprint-scan, clock and user commands to a biometric terminal. For most
 * commands it picks, from the terminal type in _tipo, between the V2 SDK (SupremaAPI with
 * sdkContext and a device ID) and the V1 SDK (BSFunction with _handle). Most commands first check
 * CanExecuteMethod and then hold lockdevice for the device exchange, so calls from several threads
 * reach one terminal one at a time. Native calls that take pointers get unmanaged buffers from
 * Marshal.AllocHGlobal, which are read back with PtrToStructure and freed once the call is done.
 * Failures are reported to VerificaProblemaRede or VerificaProblemaRedeV2 with the method name and
 * come back inside a ResultBIO, or as null from the log readers.
 */
using static QuabeLor.Business.Biometria.Terminais.BioError;
using static QuabeLor.Business.Biometria.Terminais.BioStruct;
using QuabeLor.Business.Biometria.enums;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;



namespace QuabeLor.Business.Biometria.Terminais
{
    public partial class BioBase
    {

        #region Feriados
        /// <summary>
        /// Método que adiciona os feriados ao dispositivo biométrico
        /// </summary>
        /// <returns></returns>
        public ResultBIO<bool> AddHoliday(List<object> holidays)
        {
            // Holds either a BS2ErrorCode or a BS_RET_CODE boxed as object, depending on which SDK
            // branch runs; it is the code the returned ResultBIO carries.
            object ret = null;
            if (!CanExecuteMethod)
                return new ResultBIO<bool>(false, BS_RET_CODE.BS_In_Error);
            lock (lockdevice)
            {
                switch (_tipo)
                {
                    //V2
                    case BioTerminalTipos.XPASS_S2:
                    case BioTerminalTipos.BIOSTATION_2:
                    case BioTerminalTipos.BIOSTATION_A2:
                    case BioTerminalTipos.FACESTATION_2:
                    case BioTerminalTipos.BIOSTATION_L2:
                    case BioTerminalTipos.BIOENTRY_W2:
                    case BioTerminalTipos.BIOLITE_N2:
                    case BioTerminalTipos.XPASS2:
                    case BioTerminalTipos.FACELITE:
                        {
                            // Packs every holiday group into one contiguous block: with 3 groups
                            // of N bytes the block is 3N bytes and the second group starts at
                            // offset N. Each element of holidays must be a BS2HolidayGroup here,
                            // or the foreach cast throws.
                            int holidaySize = Marshal.SizeOf(typeof(BS2HolidayGroup));
                            IntPtr intPtr = Marshal.AllocHGlobal(holidaySize * holidays.Count);
                            IntPtr intPtr2 = intPtr;
                            foreach (BS2HolidayGroup holiday in holidays)
                            {
                                // fDeleteOld is false because the block is freshly allocated and
                                // holds no earlier structure to release.
                                Marshal.StructureToPtr((object)holiday, intPtr2, false);
                                intPtr2 = (IntPtr)((long)intPtr2 + holidaySize);
                            }
                            // Sends all groups in a single call together with their count, so the
                            // native side reads the same packed layout built above; an empty list
                            // still makes the call with a count of 0.
                            ret = (BS2ErrorCode)SupremaAPI.BS2_SetHolidayGroup(
                                this.sdkContext,
                                DeviceID,
                                intPtr,
                                (uint)holidays.Count);
                            // Freed right after the call and before the error check, so the
                            // failure return below does not keep the block.
                            Marshal.FreeHGlobal(intPtr);
                            // The V2 SDK signals failure with negative codes; zero or a positive
                            // value counts as success.
                            if ((int)(BS2ErrorCode)ret < 0)
                            {
                                VerificaProblemaRedeV2((BS2ErrorCode)ret, "AddHoliday");
                                return new ResultBIO<bool>(false, ret);
                            }
                            break;
                        }
                    //V1
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.XPASS:
                    case BioTerminalTipos.BIOSTATION:
                    case BioTerminalTipos.FACESTATION:
                        {
                            // V1 terminals take one holiday per call, and elements must be
                            // BSHolidayEx. The loop stops at the first failure, so holidays before
                            // it stay on the device while later ones are not sent.
                            for (int i = 0; i < holidays.Count; i++)
                            {
                                BSHolidayEx tmp = (BSHolidayEx)holidays[i];
                                // tmp is an unboxed copy of the list element, so passing it by ref
                                // leaves the list itself unchanged.
                                ret = BSFunction.BS_AddHolidayEx(this._handle, ref tmp);
                                //funcao que chama a biblioteca dos sdk da suprema
                                if ((int)(BS_RET_CODE)ret < 0)//ocorreu uma excepção
                                {
                                    VerificaProblemaRede((BS_RET_CODE)ret, "AddHoliday");
                                    return new ResultBIO<bool>(false, ret);
                                }
                            }
                            break;
                        }
                    // Terminal types outside both lists send nothing and fall through to a true
                    // result with a null code.
                    default:
                        break;
                }
                // For an empty V1 list no call is made, so ret is still null while the result
                // reports success.
                return new ResultBIO<bool>(true, ret);
            }
        }//fim do método AddHoliday


        /// <summary>
        /// Método para remover um feriado do dispositivo
        /// </summary>
        /// <param name="HolidayID">ID do feriado a ser apagado</param>
        /// <returns></returns>
        public ResultBIO<bool> DeleteHoliday(int HolidayID)
        {
            // Wraps the single ID in a list so both overloads share one device path; the cast to
            // uint makes a negative ID wrap to a large value.
            List<uint> holidayGroupIDList = new List<uint>();
            holidayGroupIDList.Add((uint)HolidayID);
            return DeleteHoliday(holidayGroupIDList);
        }//fim do método que recebe apenas o ID

        /// <summary>
        /// Método para remover feriados do dispositivo
        /// </summary>
        /// <param name="holidayGroupIDList">list de feriados a se removidos</param>
        /// <returns></returns>
        public ResultBIO<bool> DeleteHoliday(List<uint> holidayGroupIDList)
        {
            object ret = null;
            if (!CanExecuteMethod)
                return new ResultBIO<bool>(false, BS_RET_CODE.BS_In_Error);
            lock (lockdevice)
            {
                switch (_tipo)
                {
                    //V2
                    case BioTerminalTipos.XPASS_S2:
                    case BioTerminalTipos.BIOSTATION_2:
                    case BioTerminalTipos.BIOSTATION_A2:
                    case BioTerminalTipos.FACESTATION_2:
                    case BioTerminalTipos.BIOSTATION_L2:
                    case BioTerminalTipos.BIOENTRY_W2:
                    case BioTerminalTipos.BIOLITE_N2:
                    case BioTerminalTipos.XPASS2:
                    case BioTerminalTipos.FACELITE:
                        {
                            // IDs are written as 4-byte integers back to back: for IDs 5, 7 and 9
                            // the block is 12 bytes with entries at offsets 0, 4 and 8. WriteInt32
                            // takes an int, and the cast from uint keeps the same bits.
                            IntPtr holidayGroupIDs = Marshal.AllocHGlobal(4 * holidayGroupIDList.Count);
                            IntPtr pCur = holidayGroupIDs;
                            foreach (uint id in holidayGroupIDList)
                            {
                                Marshal.WriteInt32(pCur, (int)id);
                                pCur = (IntPtr)((long)pCur + 4);
                            }
                            // V2 removes all listed groups in one call; an empty list still makes
                            // the call with a count of 0.
                            ret = (BS2ErrorCode)SupremaAPI.BS2_RemoveHolidayGroup(sdkContext, _DeviceID, holidayGroupIDs, (uint)holidayGroupIDList.Count);
                            // Released before checking the result so the error return does not
                            // keep the block.
                            Marshal.FreeHGlobal(holidayGroupIDs);
                            if ((int)(BS2ErrorCode)ret < 0)
                            {
                                VerificaProblemaRedeV2((BS2ErrorCode)ret, "DeleteHoliday");
                                return new ResultBIO<bool>(false, ret);
                            }
                            break;
                        }
                    //V1
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.XPASS:
                    case BioTerminalTipos.BIOSTATION:
                    case BioTerminalTipos.FACESTATION:
                        {
                            // V1 deletes one group per call, in list order, and stops at the first
                            // real failure.
                            foreach (uint groupID in holidayGroupIDList)
                            {
                                ret = BSFunction.BS_DeleteHolidayEx(this._handle, (int)groupID);//função que chama a biblioteca dos sdk da suprema
                                // A group that is not on the device is not treated as a failure
                                // and the loop goes on; if the last group is missing, ret ends as
                                // BS_ERR_NOT_FOUND inside a successful result.
                                if ((int)(BS_RET_CODE)ret < 0 && (BS_RET_CODE)ret != BS_RET_CODE.BS_ERR_NOT_FOUND)//ocorreu uma excepção
                                {
                                    VerificaProblemaRede((BS_RET_CODE)ret, "DeleteHoliday");
                                    return new ResultBIO<bool>(false, ret);
                                }
                            }
                            break;
                        }
                    default:
                        break;
                }
                return new ResultBIO<bool>(true, ret);
            }
        }//fim do método Delete Holiday

        #endregion 

        #region Leitura Logs

        /// <summary>
        /// Reads the log records whose times lie between inicio and fim by paging BS_ReadLog and
        /// BS_ReadNextLog into one unmanaged buffer, then copying them into a managed array. It
        /// returns null, not a failed ResultBIO, when CanExecuteMethod is false, when the device
        /// holds no logs, or when any read fails, so callers must check for null.
        /// </summary>
        public ResultBIO<BStationStruct.BSLogRecordTotal> ReadLog(DateTime inicio, DateTime fim)
        {
            if (!this.CanExecuteMethod)
                return null;
            // The lock covers the count, the whole paging loop and the copy, so no other command
            // on this device can run between pages.
            lock (lockdevice)
            {
                // Both bounds become seconds since 1970-01-01, taken from the DateTime values as
                // given with no time-zone conversion and with fractions of a second dropped; a
                // start one day after that moment becomes 86400.
                TimeSpan t4 = inicio.Subtract(new DateTime(1970, 1, 1));
                int dtnow_plus_day = (int)t4.TotalSeconds;

                TimeSpan t = fim.Subtract(new DateTime(1970, 1, 1));
                int dthoje = (int)t.TotalSeconds;

                // GetLogCount takes lockdevice again, which works because a C# lock can be
                // re-entered by the thread already holding it. A failed count comes back as 0 and
                // ends this method with null.
                ResultBIO<int> ret = GetLogCount();
                int logCount = ret.Dados;
                if (logCount <= 0)
                    return null;

                // The buffer is sized from GetLogCount for the whole device, not for the date
                // range. The read loop relies on the device never returning more records than that
                // count, and stops once the buffer is full.
                IntPtr plogRecords = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BStationStruct.BSLogRecord)) * logCount);

                // cnt is the number of records already stored and also the index at which the next
                // page is written.
                int cnt = 0;
                int ret_cn = 0;

                BioError.BS_RET_CODE _ret;
                do
                {
                    // Reset before each call so that a call reporting no records ends the loop.
                    ret_cn = 0;
                    // The next page is written just after the records already read: with 60
                    // records in, it starts at 60 times the record size.
                    IntPtr plogRecordsTMP = new IntPtr(plogRecords.ToInt32() + (cnt * Marshal.SizeOf(typeof(BStationStruct.BSLogRecord))));
                    // The first call starts the read and later calls continue it, so the order
                    // BS_ReadLog then BS_ReadNextLog must be kept.
                    if (cnt == 0) //stfirst
                    {
                        _ret = BSFunction.BS_ReadLog(this._handle, dtnow_plus_day, dthoje, ref ret_cn, plogRecordsTMP);
                    }
                    else
                    {
                        _ret = BSFunction.BS_ReadNextLog(this._handle, dtnow_plus_day, dthoje, ref ret_cn, plogRecordsTMP);
                    }
                    // Any code other than BS_SUCCESS aborts the whole read and discards the
                    // records already gathered.
                    if (_ret != BS_RET_CODE.BS_SUCCESS)
                    {
                        Marshal.FreeHGlobal(plogRecords);
                        VerificaProblemaRede(_ret, "ReadLog");
                        return null;
                    }
                    // Trace with 100 logs on the device: a first page of 60 gives cnt 60, a second
                    // page of 40 gives cnt 100 and the loop ends because cnt is no longer below
                    // the count; a page of 0 ends it sooner.
                    cnt = cnt + ret_cn;
                } while (ret_cn != 0 && cnt < logCount);

                //Converter para a struct
                BStationStruct.BSLogRecord[] _logs = new BStationStruct.BSLogRecord[cnt];
                // Copies each native record into the managed array, using the same offsets that
                // were used for writing.
                for (int i = 0; i < cnt; i++)
                {
                    IntPtr plogRecordsTMP = new IntPtr(plogRecords.ToInt32() + (i * Marshal.SizeOf(typeof(BStationStruct.BSLogRecord))));
                    _logs[i] = (BStationStruct.BSLogRecord)Marshal.PtrToStructure(plogRecordsTMP, typeof(BStationStruct.BSLogRecord));
                }
                //Limpar pointer
                Marshal.FreeHGlobal(plogRecords);

                // _ret here is always BS_SUCCESS, since every other code returned earlier.
                return new ResultBIO<BStationStruct.BSLogRecordTotal>(new BStationStruct.BSLogRecordTotal(cnt, _logs), _ret);
            }//fim do lock
        }//fim do método de Read Log

        /// <summary>
        /// Método que lê os logs existentes no dispositivo num determinado tempo
        /// </summary>
        /// <param name="inicio">Data do inicio de leitura</param>
        /// <param name="fim">Fim do período de leitura</param>
        /// <returns></returns>
        public ResultBIO<BStationStruct.BSLogRecordTotalEx> ReadLogEx(DateTime inicio, DateTime fim)
        {
            // Same paging as ReadLog, but with the BSLogRecordEx layout and the Ex SDK calls, so
            // offsets step by the size of BSLogRecordEx.
            if (!this.CanExecuteMethod)
                return null;
            lock (lockdevice)
            {
                TimeSpan t4 = inicio.Subtract(new DateTime(1970, 1, 1));
                int dtnow_plus_day = (int)t4.TotalSeconds;

                TimeSpan t = fim.Subtract(new DateTime(1970, 1, 1));
                int dthoje = (int)t.TotalSeconds;

                ResultBIO<int> ret = GetLogCount();
                int logCount = ret.Dados;
                if (logCount <= 0)
                    return null;

                // The buffer holds one BSLogRecordEx for each log counted on the whole device.
                IntPtr plogRecords = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BStationStruct.BSLogRecordEx)) * logCount);

                int cnt = 0;
                int ret_cn = 0;

                BioError.BS_RET_CODE _ret;
                do
                {
                    ret_cn = 0;
                    IntPtr plogRecordsTMP = new IntPtr(plogRecords.ToInt32() + (cnt * Marshal.SizeOf(typeof(BStationStruct.BSLogRecordEx))));
                    if (cnt == 0) //stfirst
                    {
                        _ret = BSFunction.BS_ReadLogEx(this._handle, dtnow_plus_day, dthoje, ref ret_cn, plogRecordsTMP);
                    }
                    else
                    {
                        _ret = BSFunction.BS_ReadNextLogEx(this._handle, dtnow_plus_day, dthoje, ref ret_cn, plogRecordsTMP);
                    }
                    if (_ret != BS_RET_CODE.BS_SUCCESS)
                    {
                        Marshal.FreeHGlobal(plogRecords);
                        // Failures are reported under the name ReadLog, the same name ReadLog
                        // itself uses.
                        VerificaProblemaRede(_ret, "ReadLog");
                        return null;
                    }
                    cnt = cnt + ret_cn;
                } while (ret_cn != 0 && cnt < logCount);

                //Converter para a struct
                BStationStruct.BSLogRecordEx[] _logs = new BStationStruct.BSLogRecordEx[cnt];
                for (int i = 0; i < cnt; i++)
                {
                    IntPtr plogRecordsTMP = new IntPtr(plogRecords.ToInt32() + (i * Marshal.SizeOf(typeof(BStationStruct.BSLogRecordEx))));
                    _logs[i] = (BStationStruct.BSLogRecordEx)Marshal.PtrToStructure(plogRecordsTMP, typeof(BStationStruct.BSLogRecordEx));
                }
                //Limpar pointer
                Marshal.FreeHGlobal(plogRecords);

                return new ResultBIO<BStationStruct.BSLogRecordTotalEx>(new BStationStruct.BSLogRecordTotalEx(cnt, _logs), _ret);
            }//fim do lock
        }//fim do método de Read Log



        /// <summary>
        /// Método que lê os logs que se encontram em cache no dispositivo, visto que a quantidade de eventos é um máximo de 128
        /// logo aconselho que apos ler os logs através deste método que se limpem os logs uma vez que podem nao sobrar muito logs
        /// e estes ficam em cache de forma bastante rápida
        /// </summary>
        /// <returns></returns>
        public ResultBIO<BStationStruct.BSLogRecordTotal> ReadLogCache()
        {
            //Return log record total
            if (!CanExecuteMethod)
                return null;
            lock (lockdevice)
            {
                BioError.BS_RET_CODE ret;
                // Room for 128 records is reserved up front, and the single BS_ReadLogCache call
                // fills the buffer and sets logCount; there is no paging here.
                IntPtr plogRecords = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BStationStruct.BSLogRecord)) * 128);
                int logCount = 0;
                // pLogTmp points at the start of the same buffer rather than a separate
                // allocation, so only plogRecords is freed.
                IntPtr pLogTmp = new IntPtr(plogRecords.ToInt32());
                ret = BSFunction.BS_ReadLogCache(this._handle, ref logCount, pLogTmp);
                if (ret != BS_RET_CODE.BS_SUCCESS)
                {
                    Marshal.FreeHGlobal(plogRecords);
                    VerificaProblemaRede(ret, "ReadLogCache");
                    return null;
                }

                //Converter para a struct
                BStationStruct.BSLogRecord[] _logs = new BStationStruct.BSLogRecord[logCount];
                IntPtr ptmp;
                // An empty cache gives logCount 0, an empty array and a successful result.
                for (int i = 0; i < logCount; i++)
                {
                    ptmp = new IntPtr(plogRecords.ToInt32() + (i * Marshal.SizeOf(typeof(BStationStruct.BSLogRecord))));
                    _logs[i] = (BStationStruct.BSLogRecord)Marshal.PtrToStructure(ptmp, typeof(BStationStruct.BSLogRecord));
                }
                //Limpar pointer
                Marshal.FreeHGlobal(plogRecords);

                return new ResultBIO<BStationStruct.BSLogRecordTotal>(new BStationStruct.BSLogRecordTotal(logCount, _logs), ret);
            }//fim do lock
        }//Fim do método que lê os logs que estão em cache (adicionar no checkevents)

        /// <summary>
        /// Same single-call cache read as ReadLogCache, but with BSLogRecordEx records and
        /// BS_ReadLogCacheEx; failures are reported under the name ReadLogCache.
        /// </summary>
        public ResultBIO<BStationStruct.BSLogRecordTotalEx> ReadLogCacheEx()
        {
            //Return log record total
            if (!CanExecuteMethod)
                return null;
            lock (lockdevice)
            {
                BioError.BS_RET_CODE ret;
                IntPtr plogRecords = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BStationStruct.BSLogRecordEx)) * 128);
                int logCount = 0;
                IntPtr pLogTmp = new IntPtr(plogRecords.ToInt32());
                ret = BSFunction.BS_ReadLogCacheEx(this._handle, ref logCount, pLogTmp);
                if (ret != BS_RET_CODE.BS_SUCCESS)
                {
                    Marshal.FreeHGlobal(plogRecords);
                    VerificaProblemaRede(ret, "ReadLogCache");
                    return null;
                }

                //Converter para a struct
                BStationStruct.BSLogRecordEx[] _logs = new BStationStruct.BSLogRecordEx[logCount];
                IntPtr ptmp;
                for (int i = 0; i < logCount; i++)
                {
                    ptmp = new IntPtr(plogRecords.ToInt32() + (i * Marshal.SizeOf(typeof(BStationStruct.BSLogRecordEx))));
                    _logs[i] = (BStationStruct.BSLogRecordEx)Marshal.PtrToStructure(ptmp, typeof(BStationStruct.BSLogRecordEx));
                }
                //Limpar pointer
                Marshal.FreeHGlobal(plogRecords);

                return new ResultBIO<BStationStruct.BSLogRecordTotalEx>(new BStationStruct.BSLogRecordTotalEx(logCount, _logs), ret);
            }//fim do lock
        }//Fim do método que lê os logs que estão em cache (adicionar no checkevents)

        /// <summary>
        /// Runs the same V1 paging loop as ReadLog, BS_ReadLog then BS_ReadNextLog with the plain
        /// BSLogRecord layout, whatever _tipo is; only the local names differ.
        /// </summary>
        public ResultBIO<BStationStruct.BSLogRecordTotal> ReadLogV2(DateTime inicio, DateTime fim)
        {
            //Return log record total
            if (!CanExecuteMethod)
                return null;
            lock (lockdevice)
            {
                BioError.BS_RET_CODE ret;

                TimeSpan t4 = inicio.Subtract(new DateTime(1970, 1, 1));
                int dtnow_plus_day = (int)t4.TotalSeconds;

                TimeSpan t = fim.Subtract(new DateTime(1970, 1, 1));
                int dthoje = (int)t.TotalSeconds;

                ResultBIO<int> a = GetLogCount();
                int conta = a.Dados;
                if (conta <= 0)
                    return null;

                IntPtr plogRecords = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BStationStruct.BSLogRecord)) * conta);

                int cnt = 0;
                int ret_cn = 0;

                do
                {
                    ret_cn = 0;
                    IntPtr plogRecordsTMP = new IntPtr(plogRecords.ToInt32() + (cnt * Marshal.SizeOf(typeof(BStationStruct.BSLogRecord))));
                    if (cnt == 0) //stfirst
                    {
                        ret = BSFunction.BS_ReadLog(_handle, dtnow_plus_day, dthoje, ref ret_cn, plogRecordsTMP);
                    }
                    else
                    {
                        ret = BSFunction.BS_ReadNextLog(_handle, dtnow_plus_day, dthoje, ref ret_cn, plogRecordsTMP);
                    }
                    if (ret != BS_RET_CODE.BS_SUCCESS)
                    {
                        Marshal.FreeHGlobal(plogRecords);
                        VerificaProblemaRede(ret, "ReadLog");
                        return null;
                    }
                    cnt = cnt + ret_cn;
                } while (ret_cn != 0 && cnt < conta);

                //Converter para a struct
                BStationStruct.BSLogRecord[] _logs = new BStationStruct.BSLogRecord[cnt];
                IntPtr ptmp;
                for (int i = 0; i < cnt; i++)
                {
                    ptmp = new IntPtr(plogRecords.ToInt32() + (i * Marshal.SizeOf(typeof(BStationStruct.BSLogRecord))));
                    _logs[i] = (BStationStruct.BSLogRecord)Marshal.PtrToStructure(ptmp, typeof(BStationStruct.BSLogRecord));
                }
                //Limpar pointer
                Marshal.FreeHGlobal(plogRecords);

                return new ResultBIO<BStationStruct.BSLogRecordTotal>(new BStationStruct.BSLogRecordTotal(cnt, _logs), ret);
            }//fim do lock
        }//Fim do método que lê os logs do dispositivo num determinado tempo

        /// <summary>
        /// Método que devolve o número de logs que estão no dispositivo (total no dispositivo, não em cache)
        /// </summary>
        /// <returns></returns>
        public ResultBIO<int> GetLogCount()
        {
            // When the device cannot be used, the result is a count of 0 with BS_In_Error, so
            // callers see the same 0 as for a failed count.
            if (!this.CanExecuteMethod)
                return new ResultBIO<int>(0, BS_RET_CODE.BS_In_Error);
            BioError.BS_RET_CODE ret;
            int logCount = 0;
            // Only the SDK call is under lockdevice; the failure report runs after the lock is
            // released.
            lock (lockdevice)
            {
                ret = BSFunction.BS_GetLogCount(this._handle, ref logCount);
            }//Fim do lock
            // On failure the count reported is 0, and the log readers then read nothing.
            if (ret != BS_RET_CODE.BS_SUCCESS)
            {
                //ocorreu uma excepção na ligação com leitora
                VerificaProblemaRede(ret, "GetLogCount");
                return new ResultBIO<int>(0, ret);
            }
            return new ResultBIO<int>(logCount, ret);
        }//fim  do Método GetLogCount

        #endregion

        #region TemplatesScan
        /// <summary>
        /// Método que apresenta o template do dedo que foi lido
        /// </summary>
        /// <returns></returns>
        public ResultBIO<Object> ScanTemplate()
        {
            // Returns the captured template boxed as object: a BS2Fingerprint for V2 terminals or
            // a BEntryStruct.SimpleArray for V1 ones, so callers must cast by terminal type.
            // Unlisted types get null.
            object ret = null;
            if (!CanExecuteMethod)
                return new ResultBIO<Object>(null, BS_RET_CODE.BS_In_Error);
            lock (lockdevice)
            {
                switch (_tipo)
                {
                    //new sdk v2
                    case BioTerminalTipos.XPASS_S2:
                    case BioTerminalTipos.BIOSTATION_2:
                    case BioTerminalTipos.BIOSTATION_A2:
                    case BioTerminalTipos.FACESTATION_2:
                    case BioTerminalTipos.BIOSTATION_L2:
                    case BioTerminalTipos.BIOENTRY_W2:
                    case BioTerminalTipos.BIOLITE_N2:
                    case BioTerminalTipos.XPASS2:
                    case BioTerminalTipos.FACELITE:
                        {
                            var format = BS2FingerprintTemplateFormatEnum.FORMAT_SUPREMA;
                            var capturedFpSize = Marshal.SizeOf(typeof(BS2Fingerprint));
                            // The structure is filled by the scan through the ref parameter and is
                            // returned boxed.
                            var capturedFpTemplate = SupremaUtil.AllocateStructure<BS2Fingerprint>();
                            // Requests the template in the format held in format; a negative code
                            // fails the scan.
                            ret = (BS2ErrorCode)SupremaAPI.BS2_ScanFingerprint(sdkContext, DeviceID, ref capturedFpTemplate, 0, 40, (byte)format, null);
                            if ((int)(BS2ErrorCode)ret < 0)
                            {
                                VerificaProblemaRedeV2((BS2ErrorCode)ret, "ScanTemplate");
                                // The failure result carries BS_In_Error rather than the V2 code,
                                // after that code has been reported.
                                return new ResultBIO<Object>(null, BS_RET_CODE.BS_In_Error);
                            }
                            return new ResultBIO<Object>(capturedFpTemplate, ret);
                        }
                    //old sdk
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.XPASS:
                    case BioTerminalTipos.BIOSTATION:
                    case BioTerminalTipos.FACESTATION:
                        {
                            // Buffer for one SimpleArray, which BS_ScanTemplate fills in place.
                            IntPtr pScanbuf = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BEntryStruct.SimpleArray)));
                            IntPtr pCur = pScanbuf;
                            ret = BSFunction.BS_ScanTemplate(this._handle, pScanbuf);//obter os templates
                            // BS_ERR_NOT_FOUND is let through, so the buffer is still read into a
                            // template and returned with that code.
                            if ((int)(BS_RET_CODE)ret < 0 && (BS_RET_CODE)ret != BS_RET_CODE.BS_ERR_NOT_FOUND)
                            {
                                //ocorreu uma excepção na ligação com leitora
                                Marshal.FreeHGlobal(pScanbuf);
                                return new ResultBIO<Object>(null, BS_RET_CODE.BS_In_Error);
                            }
                            BEntryStruct.SimpleArray template = (BEntryStruct.SimpleArray)Marshal.PtrToStructure(pCur, typeof(BEntryStruct.SimpleArray));
                            // PtrToStructure has already copied the data into template, so the
                            // buffer can be freed before returning.
                            Marshal.FreeHGlobal(pScanbuf);
                            return new ResultBIO<Object>(template, ret);
                        }
                    default:
                        break;
                }
            }
            // Reached only for terminal types in neither list, after the lock is released.
            return null;
        }
        #endregion

        #region Data Hora
        /// <summary>
        /// Definir a nova data e hora no dispositivo a partir de uma data recebida por parametro, funciona tanto para V1 como V2
        /// </summary>
        /// <param name="datahora"></param>
        /// <returns></returns>
        public ResultBIO<bool> SetTime(DateTime datahora)
        {
            object ret = null;
            if (!CanExecuteMethod)
                return new ResultBIO<bool> (false, BS_RET_CODE.BS_In_Error);
            lock (lockdevice)
            {
                switch (_tipo)
                {
                    //V2
                    case BioTerminalTipos.XPASS_S2:
                    case BioTerminalTipos.BIOSTATION_2:
                    case BioTerminalTipos.BIOSTATION_A2:
                    case BioTerminalTipos.FACESTATION_2:
                    case BioTerminalTipos.BIOSTATION_L2:
                    case BioTerminalTipos.BIOENTRY_W2:
                    case BioTerminalTipos.BIOLITE_N2:
                    case BioTerminalTipos.XPASS2:
                    case BioTerminalTipos.FACELITE:
                        {
                            // Convert.ToUInt32 throws OverflowException when the timestamp from
                            // ConvertToUnixTimestamp is below 0 or above uint.MaxValue.
                            uint epoch = Convert.ToUInt32(SupremaUtil.ConvertToUnixTimestamp(datahora));
                            ret = (BS2ErrorCode)SupremaAPI.BS2_SetDeviceTime(this.sdkContext, _DeviceID, epoch);
                            if ((int)(BS2ErrorCode)ret < 0)
                            {
                                VerificaProblemaRedeV2((BS2ErrorCode)ret, "SetTime");
                                return new ResultBIO<bool>(false, ret);
                            }
                            break;
                        }
                    //V1
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.XPASS:
                    case BioTerminalTipos.BIOSTATION:
                    case BioTerminalTipos.FACESTATION:
                        {
                            // The V1 path computes the seconds since 1970-01-01 itself from the
                            // DateTime as given, with no time-zone conversion, and truncates them
                            // to int.
                            TimeSpan tdataTime = (datahora.Subtract(new DateTime(1970, 1, 1)));
                            int time_t = (int)tdataTime.TotalSeconds;
                            ret = BSFunction.BS_SetTime(this._handle, time_t);
                            //funcao que chama a biblioteca dos sdk da suprema
                            if ((int)(BS_RET_CODE)ret < 0)
                            {
                                VerificaProblemaRede((BS_RET_CODE)ret, "SetTime");
                                return new ResultBIO<bool>(false, ret);
                            }
                            break;
                        }
                    default:
                        break;
                }
                // Unlisted terminal types reach here without any device call and report success
                // with a null code.
                return new ResultBIO<bool>(true, ret);
            }//fim do Lock
        }//fim do método SetTime

        /// <summary>
        /// Método que recebe a hora do dispositivo biométrico e retorna essa hora
        /// esta função apenas buscar a data/hora do dispositivo e não pelo objectO
        /// </summary>
        /// <returns></returns>
        private ResultBIO<DateTime> GetTimeHard()
        {
            // On any failure the date returned is 1970-01-01 together with the error code, so a
            // caller tells a failure apart by the code, not by the date.
            object ret = null;
            if (!CanExecuteMethod)
                return new ResultBIO<DateTime>(DateTime.Parse("1970-01-01"), BS_RET_CODE.BS_In_Error);
            // Both SDK branches store the device time here as unsigned seconds, and
            // ConvertFromUnixTimestamp turns it into the returned DateTime.
            uint time_t = 0;//tempo
            lock (lockdevice)
            {
                switch (_tipo)
                {
                    //V2
                    case BioTerminalTipos.XPASS_S2:
                    case BioTerminalTipos.BIOSTATION_2:
                    case BioTerminalTipos.BIOSTATION_A2:
                    case BioTerminalTipos.FACESTATION_2:
                    case BioTerminalTipos.BIOSTATION_L2:
                    case BioTerminalTipos.BIOENTRY_W2:
                    case BioTerminalTipos.BIOLITE_N2:
                    case BioTerminalTipos.XPASS2:
                    case BioTerminalTipos.FACELITE:
                        {
                            uint epoch = 0;
                            ret = (BS2ErrorCode)SupremaAPI.BS2_GetDeviceTime(this.sdkContext,_DeviceID, out epoch);
                            if ((int)(BS2ErrorCode)ret < 0)
                            {
                                VerificaProblemaRedeV2((BS2ErrorCode)ret, "GetTimeHard");
                                return new ResultBIO<DateTime>(DateTime.Parse("1970-01-01"), ret);
                            }
                            else
                                time_t = epoch;
                            break;
                        }
                    //V1
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.XPASS:
                    case BioTerminalTipos.BIOSTATION:
                    case BioTerminalTipos.FACESTATION:
                        {
                            // The V1 call yields a signed int, which is cast to uint so both
                            // branches share the conversion below.
                            int v1_time_t = 0;
                            ret = BSFunction.BS_GetTime(this._handle, ref v1_time_t);
                            //funcao que chama a biblioteca dos sdk da suprema
                            if ((int)(BS_RET_CODE)ret < 0)
                            {
                                VerificaProblemaRede((BS_RET_CODE)ret, "GetTimeHard");
                                return new ResultBIO<DateTime>(DateTime.Parse("1970-01-01"), ret);
                            }
                            else
                                time_t = (uint)v1_time_t;
                            break;
                        }
                    // For unlisted types time_t stays 0, so the method returns the conversion of 0
                    // with a null code.
                    default:
                        break;
                }
                //retornar data
                return new ResultBIO<DateTime>(SupremaUtil.ConvertFromUnixTimestamp(time_t), ret);
            }
        }//fim do método GetTimeHard

        #endregion


        #region User
        /// <summary>
        /// Metodo para remover um utilizador a partir do ID que corresponde a chave desse utilizador
        /// </summary>
        /// <remarks>
        /// Data: 18/07/2017
        /// </remarks>
        /// <param name="ID">ID do utilizador a ser removido</param>
        /// <returns></returns>
        public virtual ResultBIO<bool> RemoveUser(uint ID)
        {
            // Calls the V1 BS_DeleteUser on _handle for every terminal type; being virtual, it can
            // be replaced by a subclass. Any code other than BS_SUCCESS gives false with that
            // code, and any exception is caught and returned as false with its message.
            try
            {
                BS_RET_CODE ret = BSFunction.BS_DeleteUser(_handle, ID);
                if (ret != BS_RET_CODE.BS_SUCCESS)
                    return new ResultBIO<bool>(false, ret);
                return new ResultBIO<bool>(true, ret);
            }
            catch (Exception ex)
            {
                return new ResultBIO<bool>(false, ex.Message, false);
            }
        }//fim do método RemoveUser

        /// <summary>
        /// Removo todos os utilizadores
        /// </summary>
        /// <remarks>
        /// Data: 25/05/2017
        /// </remarks>
        /// <returns></returns>
        public virtual ResultBIO<bool> RemoveAllUser()
        {
            try
            {
                // FACESTATION terminals are never cleared: the method reports success with a
                // message and makes no device call.
                if (_tipo == BioTerminalTipos.FACESTATION)
                    return new ResultBIO<bool>(true, "Não é para apagar utilizadores...", false);
                // Deletes every user on the device through the V1 SDK; only BS_SUCCESS counts as
                // success, and exceptions become a false result with their message.
                BS_RET_CODE ret = BSFunction.BS_DeleteAllUser(_handle);
                if (ret != BS_RET_CODE.BS_SUCCESS)
                    return new ResultBIO<bool>(false, ret);
                return new ResultBIO<bool>(true, ret);
            }
            catch (Exception ex)
            {
                return new ResultBIO<bool>(false, ex.Message, false);
            }
        }//fim do método RemoveAllUser

        #endregion
    }
}
