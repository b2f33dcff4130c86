/*
 * Wraps one biometric terminal's access-control tables: access groups and time schedules, plus a
 * check on which logged events count as attendance. Every public operation first checks
 * CanExecuteMethod, then takes lockdevice and picks a code path by the terminal type in _tipo. The
 * older terminal types go through the BSFunction calls on _handle, one item at a time. The
 * second-generation types go through SupremaAPI with sdkContext and a device ID, passing ids in
 * unmanaged buffers and reading results out of SDK-owned memory. Single-item overloads wrap their
 * argument in a one-element list and call the list overload, so both share one code path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using QuabeLor.Business.Biometria.enums;
using Newtonsoft.Json;
using NLog;
using NLog.LayoutRenderers;

namespace QuabeLor.Business.Biometria.Terminais
{
    public partial class BioBase
    {
        #region OLD

        /// <summary>
        /// Tells whether a log entry is a successful verify or identify on this terminal, read
        /// according to which SDK family _tipo belongs to. Any type not listed in either group
        /// returns false.
        /// </summary>
        bool VerificaEventoAssiduidade(BLogAcesso la)
        {
            switch (_tipo)
            {
                case BioTerminalTipos.BIOENTRY_PLUS:
                case BioTerminalTipos.BIOENTRY_W:
                case BioTerminalTipos.BIOLITE_NET:
                case BioTerminalTipos.XPASS:
                case BioTerminalTipos.BIOSTATION:
                case BioTerminalTipos.XPASS_SLIM:
                    // Older terminals store the event code as a whole, so it is cast straight to
                    // the EVENT enum.
                    switch ((EVENT)la.Evento)
                    {
                        case EVENT.EVENT_VERIFY_SUCCESS:
                        case EVENT.EVENT_IDENTIFY_SUCCESS:
                            return true;
                        default:
                            return false;
                    }
                case BioTerminalTipos.BIOSTATION_A2:
                case BioTerminalTipos.BIOSTATION_L2:
                case BioTerminalTipos.FACESTATION_2:
                case BioTerminalTipos.BIOENTRY_W2:
                case BioTerminalTipos.XPASS_S2:
                case BioTerminalTipos.XPASS2:
                case BioTerminalTipos.FACELITE:
                case BioTerminalTipos.BIOLITE_N2:
                case BioTerminalTipos.IO_DEVICE:
                case BioTerminalTipos.BIOSTATION_2:
                    // Second-generation event codes are compared only on their high byte, because
                    // the low byte is masked off. For example, 0x1234 & 0xFF00 gives 0x1200, so
                    // every code from 0x1200 to 0x12FF maps to the same enum value. IO_DEVICE is
                    // listed here but not in the access-group and schedule methods below.
                    switch ((BS2EventCodeEnum) (la.Evento & 0xFF00))
                    {
                        case BS2EventCodeEnum.VERIFY_SUCCESS:
                        case BS2EventCodeEnum.IDENTIFY_SUCCESS:
                            return true;
                        default:
                            return false;
                    }
            }

            return false;
        }

        /// <summary>
        /// Convenience overload: the item must be a BioStruct.BSAccessGroupEx boxed as object,
        /// because the list overload casts each item to that struct.
        /// </summary>
        public ResultBIO<bool> AddAccessGroup(object accessGroup)
        {
            List<object> groups = new List<object>();
            groups.Add(accessGroup);
            return AddAccessGroup(groups);
        }

        /// <summary>
        /// Sends each group to the terminal in list order and stops at the first negative return
        /// code, so groups before the failing one stay on the device. Only the older terminal types
        /// have a case here. Any other type, or an empty list, leaves ResultadoAPI null and still
        /// returns success.
        /// </summary>
        public ResultBIO<bool> AddAccessGroup(List<object> groups)
        {
            object ResultadoAPI = null;
            // A terminal that cannot run commands gets BS_In_Error at once, without taking the
            // lock.
            if (!CanExecuteMethod)
                return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);

            // Every device operation in this class locks lockdevice, so these SDK calls never
            // overlap on the same terminal.
            lock (lockdevice)
            {
                switch (_tipo)
                {
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.XPASS:
                    case BioTerminalTipos.BIOSTATION:
                    case BioTerminalTipos.XPASS_SLIM:
                        foreach (object item in groups)
                        {
                            // Unboxes a copy of the struct, because the SDK call takes it by ref.
                            // An item of any other type throws InvalidCastException here.
                            BioStruct.BSAccessGroupEx accessGroup = (BioStruct.BSAccessGroupEx) item;
                            ResultadoAPI = BSFunction.BS_AddAccessGroupEx(_handle, ref accessGroup);

                            if ((int) (BioError.BS_RET_CODE) ResultadoAPI < 0)
                            {
                                // A negative code is handed to VerificaProblemaRede before
                                // returning, so a network-type failure can be dealt with there.
                                VerificaProblemaRede((BioError.BS_RET_CODE) ResultadoAPI, "AddTimeSchedule");
                                return new ResultBIO<bool>(false, ResultadoAPI);
                            }
                        }

                        break;
                }
            }

            return new ResultBIO<bool>(true, ResultadoAPI);
        }


        /// <summary>
        /// Wraps the signed id as UInt32. A negative id wraps to a large unsigned value, and the
        /// legacy branch casts it back to int, so it round-trips unchanged.
        /// </summary>
        public ResultBIO<bool> DeleteAccessGroup(Int32 AccessGroupID)
        {
            List<UInt32> AccessGroups = new List<uint>() {(UInt32) AccessGroupID};

            return DeleteAccessGroup(AccessGroups);
        }

        /// <summary>
        /// Removes the given access groups. Older terminals get one delete call per id.
        /// Second-generation terminals get a single batch call taking a packed array of 32-bit ids.
        /// </summary>
        public ResultBIO<bool> DeleteAccessGroup(List<UInt32> AccessGroups)
        {
            object ResultadoAPI = null;
            if (!CanExecuteMethod)
                return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);

            lock (lockdevice)
            {
                switch (_tipo)
                {
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.XPASS:
                    case BioTerminalTipos.BIOSTATION:
                    case BioTerminalTipos.XPASS_SLIM:
                        foreach (UInt32 AccessGroupID in AccessGroups)
                        {
                            ResultadoAPI = BSFunction.BS_DeleteAccessGroupEx(_handle, (int) AccessGroupID);

                            // BS_ERR_NOT_FOUND is let through, so deleting a group the terminal
                            // does not have still counts as success and the loop carries on. The
                            // second-generation branch below has no such exception.
                            if ((int) (BioError.BS_RET_CODE) ResultadoAPI < 0 && (BioError.BS_RET_CODE) ResultadoAPI != BioError.BS_RET_CODE.BS_ERR_NOT_FOUND)
                            {
                                VerificaProblemaRede((BioError.BS_RET_CODE) ResultadoAPI, "DeleteAccessGroup");
                                return new ResultBIO<bool>(false, ResultadoAPI);
                            }
                        }

                        break;
                    case BioTerminalTipos.BIOSTATION_A2:
                    case BioTerminalTipos.BIOSTATION_L2:
                    case BioTerminalTipos.FACESTATION_2:
                    case BioTerminalTipos.BIOENTRY_W2:
                    case BioTerminalTipos.XPASS_S2:
                    case BioTerminalTipos.XPASS2:
                    case BioTerminalTipos.FACELITE:
                    case BioTerminalTipos.BIOLITE_N2:
                    case BioTerminalTipos.BIOSTATION_2:
                        // Builds a contiguous unmanaged array of 4-byte ids. For three ids it
                        // allocates 12 bytes and writes them at offsets 0, 4 and 8. ptr_id walks
                        // forward while ptr_group keeps the start, which the SDK call and
                        // FreeHGlobal need.
                        IntPtr ptr_group = Marshal.AllocHGlobal(4 * AccessGroups.Count);
                        IntPtr ptr_id = ptr_group;
                        foreach (UInt32 AccessGroupID in AccessGroups)
                        {
                            Marshal.WriteInt32(ptr_id, (Int32) AccessGroupID);
                            // The pointer is moved through Int64, so the arithmetic does not wrap
                            // on 64-bit addresses.
                            ptr_id = (IntPtr) ( (Int64) ptr_id + 4 );
                        }

                        ResultadoAPI = (BS2ErrorCode) SupremaAPI.BS2_RemoveAccessGroup(sdkContext, DeviceID, ptr_group, (uint) AccessGroups.Count);
                        // The buffer is freed right after the call returns and before the result
                        // is checked, so it is released on both the success and the failure path.
                        Marshal.FreeHGlobal(ptr_group);

                        if ((int) (BS2ErrorCode) ResultadoAPI < 0)
                        {
                            VerificaProblemaRedeV2((BS2ErrorCode) ResultadoAPI, "DeleteAccessGroup");
                            return new ResultBIO<bool>(false, ResultadoAPI);
                        }

                        break;
                }
            }

            return new ResultBIO<bool>(true, ResultadoAPI);
        }

        /// <summary>
        /// Builds a JSON object of name to value from the public fields and readable public
        /// properties of any object, using reflection and Newtonsoft's serializer. A null argument
        /// throws on GetType.
        /// </summary>
        public string DebugToString(object debug)
        {
            Type objType = debug.GetType();
            FieldInfo[] fields = objType.GetFields();
            PropertyInfo[] properties = objType.GetProperties();
            Dictionary<string, object> values = new Dictionary<string, object>();

            // Fields go in before properties, and Dictionary.Add throws if a name is already
            // there.
            Array.ForEach(fields, field => values.Add(field.Name, field.GetValue(debug)));
            Array.ForEach(properties, property =>
            {
                if (property.CanRead) values.Add(property.Name, property.GetValue(debug, null));
            } );

            return JsonConvert.SerializeObject(values);
        }

        /// <summary>
        /// The item must be a boxed BioStruct.BSTimeScheduleEx, because the list overload casts to
        /// that struct.
        /// </summary>
        public ResultBIO<bool> AddTimeSchedule(Object schedule)
        {
            List<object> schedules = new List<object>();
            schedules.Add(schedule);
            return AddTimeSchedule(schedules);
        }

        /// <summary>
        /// Same pattern as AddAccessGroup. Each schedule is written in order and the first negative
        /// code stops the loop. Only older terminal types are handled, and other types return
        /// success with a null result.
        /// </summary>
        public ResultBIO<bool> AddTimeSchedule(List<object> schedules)
        {
            object ResultadoAPI = null;
            if (!CanExecuteMethod)
                return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);

            lock (lockdevice)
            {
                switch (_tipo)
                {
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.XPASS:
                    case BioTerminalTipos.BIOSTATION:
                    case BioTerminalTipos.XPASS_SLIM:
                        foreach (object item in schedules)
                        {
                            BioStruct.BSTimeScheduleEx schedule = (BioStruct.BSTimeScheduleEx) item;
                            ResultadoAPI = BSFunction.BS_AddTimeScheduleEx(_handle, ref schedule);
                            if ((int) (BioError.BS_RET_CODE) ResultadoAPI < 0)
                            {
                                VerificaProblemaRede((BioError.BS_RET_CODE) ResultadoAPI, "AddTimeSchedule");
                                return new ResultBIO<bool>(false, ResultadoAPI);
                            }
                        }

                        break;
                }
            }

            return new ResultBIO<bool>(true, ResultadoAPI);
        }

        /// <summary>
        /// Reads access groups. On older terminals this fetches the whole group table exactly as
        /// ReadAllAccessGroup does. On second-generation terminals it asks for the single group
        /// with this id. Failure, and finding no group, both return null rather than a failed
        /// ResultBIO, so callers must test for null.
        /// </summary>
        public ResultBIO<object> ReadAccessGroup(long id)
        {
            object ResultadoAPI = null;
            if (!CanExecuteMethod)
                return new ResultBIO<object>(false, BioError.BS_RET_CODE.BS_In_Error);

            lock (lockdevice)
            {
                switch (_tipo)
                {
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.XPASS:
                    case BioTerminalTipos.BIOSTATION:
                    case BioTerminalTipos.XPASS_SLIM:
                        // The unmanaged buffer is sized for a fixed 64 structs, and the SDK writes
                        // into it and reports a count through ref.
                        int maxcount = 64;
                        int count = 0;

                        IntPtr ptr = new IntPtr();
                        ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BioStruct.BSAccessGroupEx)) * maxcount);
                        ResultadoAPI = BSFunction.BS_GetAllAccessGroupEx(_handle, ref count, ptr);

                        // The buffer is freed before the early return on an error code. This path
                        // returns null without calling VerificaProblemaRede.
                        if ((int) (BioError.BS_RET_CODE) ResultadoAPI < 0)
                        {
                            Marshal.FreeHGlobal(ptr);
                            return null;
                        }

                        // All 64 slots are copied whatever count comes back, and count travels
                        // with the array inside BSAllAccessGroupEx. Slot i is read at offset i *
                        // sizeof(BSAccessGroupEx).
                        BioStruct.BSAccessGroupEx[] acessGroups = new BioStruct.BSAccessGroupEx[(int) maxcount];
                        for (int i = 0; i < maxcount; i++)
                        {
                            IntPtr dataRef = new IntPtr(ptr.ToInt32() + (i * Marshal.SizeOf(typeof(BioStruct.BSAccessGroupEx))));
                            acessGroups[i] = (BioStruct.BSAccessGroupEx) Marshal.PtrToStructure(dataRef, typeof(BioStruct.BSAccessGroupEx));
                        }

                        // Freed only after every struct has been copied into managed memory,
                        // because PtrToStructure reads straight from this buffer.
                        Marshal.FreeHGlobal(ptr);

                        return new ResultBIO<object>(new BioStruct.BSAllAccessGroupEx(count, acessGroups), ResultadoAPI);
                    case BioTerminalTipos.BIOSTATION_A2:
                    case BioTerminalTipos.BIOSTATION_L2:
                    case BioTerminalTipos.FACESTATION_2:
                    case BioTerminalTipos.BIOENTRY_W2:
                    case BioTerminalTipos.XPASS_S2:
                    case BioTerminalTipos.XPASS2:
                    case BioTerminalTipos.FACELITE:
                    case BioTerminalTipos.BIOLITE_N2:
                    case BioTerminalTipos.BIOSTATION_2:
                        IntPtr        result   = IntPtr.Zero;
                        UInt32        numGroup = 0;
                        List<UInt32> Ids      = new List<uint>();
                        // The long id is narrowed to UInt32 and packed into a one-element 4-byte
                        // array for the batch-style SDK call.
                        Ids.Add((UInt32) id);

                        IntPtr ptr_id = Marshal.AllocHGlobal(4 * Ids.Count);
                        IntPtr ptr_schedule = ptr_id;
                        foreach (UInt32 AccessGroupID in Ids)
                        {
                            Marshal.WriteInt32(ptr_schedule, (Int32) AccessGroupID);
                            ptr_schedule = (IntPtr) ( (Int64) ptr_schedule + 4 );
                        }

                        ResultadoAPI = (BS2ErrorCode) SupremaAPI.BS2_GetAccessGroup(sdkContext, DeviceID, ptr_id, (uint) Ids.Count, out result, out numGroup);
                        // The id buffer is no longer needed once the call returns. The result
                        // buffer is allocated by the SDK and is released separately with
                        // BS2_ReleaseObject.
                        Marshal.FreeHGlobal(ptr_id);

                        if ((int) (BS2ErrorCode) ResultadoAPI < 0)
                        {
                            VerificaProblemaRedeV2((BS2ErrorCode) ResultadoAPI, "ReadAllTimeSchedule");
                            return null;
                        }

                        List<BS2AccessGroup> accessGrous = new List<BS2AccessGroup>();

                        //Lê os grupos de acessos
                        if (numGroup > 0)
                        {
                            // Walks the SDK's result array one struct at a time, moving by
                            // Marshal.SizeOf(BS2AccessGroup), and copies each group into the
                            // managed list.
                            IntPtr ptrAccess   = result;
                            int    iSizeGroups = Marshal.SizeOf(typeof(BS2AccessGroup));
                            for (int i = 0; i < numGroup; i++)
                            {
                                BS2AccessGroup agroup = (BS2AccessGroup) Marshal.PtrToStructure(ptrAccess, typeof(BS2AccessGroup));
                                accessGrous.Add(agroup);
                                ptrAccess = (IntPtr) ( (Int64) ptrAccess + iSizeGroups );
                            }

                            // Released only after every group has been copied out. When numGroup
                            // is 0 this branch is skipped and the method returns null.
                            SupremaAPI.BS2_ReleaseObject(result);

                            return new ResultBIO<object>(accessGrous, ResultadoAPI);
                        }

                        return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Reads every access group on the terminal. It returns BSAllAccessGroupEx for older types
        /// and List&lt;BS2AccessGroup&gt; for second-generation types, so callers must check the
        /// runtime type. It returns null on an error code, on an unhandled terminal type, or when a
        /// second-generation device reports zero groups.
        /// </summary>
        public ResultBIO<object> ReadAllAccessGroup()
        {
            object ResultadoAPI = null;
            if (!CanExecuteMethod)
                return new ResultBIO<object>(false, BioError.BS_RET_CODE.BS_In_Error);

            lock (lockdevice)
            {
                switch (_tipo)
                {
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.XPASS:
                    case BioTerminalTipos.BIOSTATION:
                    case BioTerminalTipos.XPASS_SLIM:
                        int maxcount = 64;
                        int count = 0;

                        IntPtr ptr = new IntPtr();
                        ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BioStruct.BSAccessGroupEx)) * maxcount);
                        ResultadoAPI = BSFunction.BS_GetAllAccessGroupEx(_handle, ref count, ptr);

                        if ((int) (BioError.BS_RET_CODE) ResultadoAPI < 0)
                        {
                            Marshal.FreeHGlobal(ptr);
                            return null;
                        }

                        // As in ReadAccessGroup, all 64 slots are copied, and the count the SDK
                        // reports is stored next to them.
                        BioStruct.BSAccessGroupEx[] acessGroups = new BioStruct.BSAccessGroupEx[(int) maxcount];
                        for (int i = 0; i < maxcount; i++)
                        {
                            IntPtr dataRef = new IntPtr(ptr.ToInt32() + (i * Marshal.SizeOf(typeof(BioStruct.BSAccessGroupEx))));
                            acessGroups[i] = (BioStruct.BSAccessGroupEx) Marshal.PtrToStructure(dataRef, typeof(BioStruct.BSAccessGroupEx));
                        }

                        Marshal.FreeHGlobal(ptr);

                        return new ResultBIO<object>(new BioStruct.BSAllAccessGroupEx(count, acessGroups), ResultadoAPI);
                    case BioTerminalTipos.BIOSTATION_A2:
                    case BioTerminalTipos.BIOSTATION_L2:
                    case BioTerminalTipos.FACESTATION_2:
                    case BioTerminalTipos.BIOENTRY_W2:
                    case BioTerminalTipos.XPASS_S2:
                    case BioTerminalTipos.XPASS2:
                    case BioTerminalTipos.FACELITE:
                    case BioTerminalTipos.BIOLITE_N2:
                    case BioTerminalTipos.BIOSTATION_2:
                        List<BS2AccessGroup> accessGrous = new List<BS2AccessGroup>();
                        IntPtr               result      = IntPtr.Zero;
                        uint                 numGroup    = 0;

                        // The SDK allocates the result array and returns its pointer and element
                        // count through the out parameters.
                        ResultadoAPI = (BS2ErrorCode) SupremaAPI.BS2_GetAllAccessGroup(sdkContext, DeviceID, out result, out numGroup);

                        if ((int) (BS2ErrorCode) ResultadoAPI < 0)
                        {
                            VerificaProblemaRedeV2((BS2ErrorCode) ResultadoAPI, "ReadAllTimeSchedule");
                            return null;
                        }

                        //Lê os grupos de acessos
                        if (numGroup > 0)
                        {
                            IntPtr ptrAccess   = result;
                            int    iSizeGroups = Marshal.SizeOf(typeof(BS2AccessGroup));
                            for (int i = 0; i < numGroup; i++)
                            {
                                BS2AccessGroup agroup = (BS2AccessGroup) Marshal.PtrToStructure(ptrAccess, typeof(BS2AccessGroup));
                                accessGrous.Add(agroup);
                                ptrAccess = (IntPtr) ( (Int64) ptrAccess + iSizeGroups );
                            }

                            // The SDK-owned array is released only after the copy loop, because
                            // the structs are read straight from it.
                            SupremaAPI.BS2_ReleaseObject(result);

                            return new ResultBIO<object>(accessGrous, ResultadoAPI);
                        }

                        return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Reads all time schedules in the same way as ReadAllAccessGroup. It returns
        /// BSAllTimeSchedule, holding a fixed 64-slot array and the SDK count, for older types. For
        /// second-generation types it returns List&lt;CSP_BS2Schedule&gt;, and it returns null on
        /// error, on an unhandled type or when there are no schedules.
        /// </summary>
        public ResultBIO<object> ReadAllTimeSchedule()
        {
            object ResultadoAPI = null;
            if (!CanExecuteMethod)
                return new ResultBIO<object>(false, BioError.BS_RET_CODE.BS_In_Error);

            lock (lockdevice)
            {
                switch (_tipo)
                {
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.XPASS:
                    case BioTerminalTipos.BIOSTATION:
                    case BioTerminalTipos.XPASS_SLIM:
                        int maxcount = 64;
                        int count = 0;

                        IntPtr ptr = new IntPtr();
                        ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BioStruct.BSTimeScheduleEx)) * maxcount);
                        ResultadoAPI = BSFunction.BS_GetAllTimeScheduleEx(_handle, ref count, ptr);

                        // Unlike the access-group reads, this legacy error path also reports the
                        // code to VerificaProblemaRede before returning null.
                        if ((int) (BioError.BS_RET_CODE) ResultadoAPI < 0)
                        {
                            Marshal.FreeHGlobal(ptr);
                            VerificaProblemaRede((BioError.BS_RET_CODE) ResultadoAPI, "ReadAllTimeSchedule");
                            return null;
                        }

                        BioStruct.BSTimeScheduleEx[] schedules = new BioStruct.BSTimeScheduleEx[(int) maxcount];
                        for (int i = 0; i < maxcount; i++)
                        {
                            IntPtr dataRef = new IntPtr(ptr.ToInt32() + (i * Marshal.SizeOf(typeof(BioStruct.BSTimeScheduleEx))));
                            schedules[i] = (BioStruct.BSTimeScheduleEx) Marshal.PtrToStructure(dataRef, typeof(BioStruct.BSTimeScheduleEx));
                        }

                        Marshal.FreeHGlobal(ptr);

                        return new ResultBIO<object>(new BioStruct.BSAllTimeSchedule(count, schedules), ResultadoAPI);
                    case BioTerminalTipos.BIOSTATION_A2:
                    case BioTerminalTipos.BIOSTATION_L2:
                    case BioTerminalTipos.FACESTATION_2:
                    case BioTerminalTipos.BIOENTRY_W2:
                    case BioTerminalTipos.XPASS_S2:
                    case BioTerminalTipos.XPASS2:
                    case BioTerminalTipos.FACELITE:
                    case BioTerminalTipos.BIOLITE_N2:
                    case BioTerminalTipos.BIOSTATION_2:
                        List<CSP_BS2Schedule> timeschedule = new List<CSP_BS2Schedule>();
                        IntPtr                result       = IntPtr.Zero;
                        uint                  numSchdedule = 0;

                        // Access schedules are what this method returns as time schedules for
                        // second-generation terminals.
                        ResultadoAPI = (BS2ErrorCode) SupremaAPI.BS2_GetAllAccessSchedule(sdkContext, DeviceID, out result, out numSchdedule);

                        if ((int) (BS2ErrorCode) ResultadoAPI < 0)
                        {
                            VerificaProblemaRedeV2((BS2ErrorCode) ResultadoAPI, "ReadAllTimeSchedule");
                            return null;
                        }

                        if (numSchdedule > 0)
                        {
                            IntPtr ptrSchedules = result;
                            int    iSizePatterns = Marshal.SizeOf(typeof(CSP_BS2Schedule));
                            // Each CSP_BS2Schedule is copied out at a stride of
                            // Marshal.SizeOf(CSP_BS2Schedule). That managed layout has to match
                            // the SDK's record size, or later entries are read from the wrong
                            // offsets.
                            for (int i = 0; i < numSchdedule; i++)
                            {
                                CSP_BS2Schedule agroup = (CSP_BS2Schedule) Marshal.PtrToStructure(ptrSchedules, typeof(CSP_BS2Schedule));
                                timeschedule.Add(agroup);
                                ptrSchedules = (IntPtr) ( (Int64) ptrSchedules + iSizePatterns );
                            }

                            SupremaAPI.BS2_ReleaseObject(result);

                            return new ResultBIO<object>(timeschedule, ResultadoAPI);
                        }

                        return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Wraps one id in a list. A negative id wraps to UInt32 here, and the legacy branch casts
        /// it back to int.
        /// </summary>
        public ResultBIO<bool> DeleteTimeSchedule(Int32 scheduleID)
        {
            List<UInt32> schedules = new List<uint>();
            schedules.Add((UInt32) scheduleID);
            return DeleteTimeSchedule(schedules);
        }

        /// <summary>
        /// Deletes time schedules. Older terminals get one call per id and tolerate
        /// BS_ERR_NOT_FOUND. Second-generation terminals get one batch call with a packed 4-byte id
        /// array, which is freed right after the call.
        /// </summary>
        public ResultBIO<bool> DeleteTimeSchedule(List<UInt32> schedules)
        {
            object ResultadoAPI = null;
            if (!CanExecuteMethod)
                return new ResultBIO<bool>(false, BioError.BS_RET_CODE.BS_In_Error);

            lock (lockdevice)
            {
                switch (_tipo)
                {
                    case BioTerminalTipos.BIOENTRY_PLUS:
                    case BioTerminalTipos.BIOENTRY_W:
                    case BioTerminalTipos.BIOLITE_NET:
                    case BioTerminalTipos.XPASS:
                    case BioTerminalTipos.BIOSTATION:
                    case BioTerminalTipos.XPASS_SLIM:
                        foreach (UInt32 scheduleID in schedules)
                        {
                            ResultadoAPI = BSFunction.BS_DeleteTimeScheduleEx(_handle, (int) scheduleID);
                            // A missing schedule does not stop the loop. Any other negative code
                            // is reported and ends the method, and schedules already deleted stay
                            // deleted.
                            if ((int) (BioError.BS_RET_CODE) ResultadoAPI < 0 && (BioError.BS_RET_CODE) ResultadoAPI != BioError.BS_RET_CODE.BS_ERR_NOT_FOUND)
                            {
                                VerificaProblemaRede((BioError.BS_RET_CODE) ResultadoAPI, "DeleteTimeSchedule");
                                return new ResultBIO<bool>(false, ResultadoAPI);
                            }
                        }

                        break;
                    case BioTerminalTipos.BIOSTATION_A2:
                    case BioTerminalTipos.BIOSTATION_L2:
                    case BioTerminalTipos.FACESTATION_2:
                    case BioTerminalTipos.BIOENTRY_W2:
                    case BioTerminalTipos.XPASS_S2:
                    case BioTerminalTipos.XPASS2:
                    case BioTerminalTipos.FACELITE:
                    case BioTerminalTipos.BIOLITE_N2:
                    case BioTerminalTipos.BIOSTATION_2:
                        // Same packing as DeleteAccessGroup. For two ids it allocates 8 bytes and
                        // writes them at offsets 0 and 4.
                        IntPtr ptr_schedule = Marshal.AllocHGlobal(4 * schedules.Count);
                        IntPtr ptr_id = ptr_schedule;
                        foreach (UInt32 AccessGroupID in schedules)
                        {
                            Marshal.WriteInt32(ptr_id, (Int32) AccessGroupID);
                            ptr_id = (IntPtr) ( (Int64) ptr_id + 4 );
                        }

                        // This call passes _DeviceID where the other second-generation calls in
                        // this class pass DeviceID.
                        ResultadoAPI = (BS2ErrorCode) SupremaAPI.BS2_RemoveAccessSchedule(sdkContext, _DeviceID, ptr_schedule, (uint) schedules.Count);
                        Marshal.FreeHGlobal(ptr_schedule);

                        if ((int) (BS2ErrorCode) ResultadoAPI < 0)
                        {
                            VerificaProblemaRedeV2((BS2ErrorCode) ResultadoAPI, "DeleteTimeSchedule");
                            return new ResultBIO<bool>(false, ResultadoAPI);
                        }

                        break;
                }
            }

            return new ResultBIO<bool>(true, ResultadoAPI);
        }

        /// <summary>
        /// Wraps a single holiday in a list and hands it to the list overload of AddHoliday.
        /// </summary>
        public ResultBIO<bool> AddHoliday(Object holiday)
        {
            List<object> holidays = new List<object>();
            holidays.Add(holiday);
            return AddHoliday(holidays);
        }

        #endregion
    }
}
