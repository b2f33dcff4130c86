// Stand-in for the BioStar 2 device SDK (Suprema): the calls the project makes on a context and a
// device id. There is no device here: each address connected to gets a device kept in memory for
// the life of the process (users, doors, access groups/levels/schedules, floors, lifts, holiday
// groups with their days off, operators, clock, event log), so what is written can be read back;
// Apresentar is a person showing a finger or card at a terminal.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using QuabeLor.Business.Biometria.enums;

public static class SupremaAPI
{
    public delegate void OnDeviceFound(uint deviceID);
    public delegate void OnDeviceAccepted(uint deviceID);
    public delegate void OnDeviceConnected(uint deviceID);
    public delegate void OnDeviceDisconnected(uint deviceID);
    public delegate int IsAcceptableUserID(string uid);
    public delegate void OnReadyToScan(uint deviceID, uint sequence);

    private const int OK = (int)BS2ErrorCode.BS_SDK_SUCCESS;
    private const int UserIdSize = 32;

    private class Context
    {
        public bool Initialized;
        public OnDeviceConnected Connected;
        public OnDeviceDisconnected Disconnected;
        public readonly HashSet<uint> Devices = new HashSet<uint>();
    }

    private class User
    {
        public BS2UserBlob Blob;
        public byte[] Cards = new byte[0];
        public byte[] Fingers = new byte[0];
        public byte[] Faces = new byte[0];
    }

    private class Device
    {
        public uint ID;
        public long ClockOffset;
        public readonly Dictionary<string, User> Users = new Dictionary<string, User>();
        public readonly Dictionary<string, Dictionary<uint, byte[]>> Records = new Dictionary<string, Dictionary<uint, byte[]>>();
        public readonly Dictionary<string, byte> Operators = new Dictionary<string, byte>();
        public readonly HashSet<uint> UnlockedDoors = new HashSet<uint>();
        public readonly List<BS2Event> Log = new List<BS2Event>();
        public byte[] Slaves = new byte[0];
        public BS2AuthConfig AuthConfig;

        public Dictionary<uint, byte[]> Table(string name)
        {
            Dictionary<uint, byte[]> table;
            if (!Records.TryGetValue(name, out table))
                Records[name] = table = new Dictionary<uint, byte[]>();
            return table;
        }

        public void AddEvent(BS2EventCodeEnum code, byte[] userID)
        {
            BS2Event e = SupremaUtil.AllocateStructure<BS2Event>();
            e.id = (uint)Log.Count + 1;
            e.deviceID = ID;
            e.dateTime = Now();
            e.code = (ushort)code;
            if (userID != null) Array.Copy(userID, e.userID, Math.Min(UserIdSize, userID.Length));
            Log.Add(e);
        }

        public uint Now()
        {
            return (uint)(SupremaUtil.ConvertToUnixTimestamp(DateTime.Now) + ClockOffset);
        }
    }

    private static readonly object _lock = new object();
    private static readonly Dictionary<IntPtr, Context> _contexts = new Dictionary<IntPtr, Context>();
    private static readonly Dictionary<string, Device> _byAddress = new Dictionary<string, Device>();
    private static readonly Dictionary<uint, Device> _byId = new Dictionary<uint, Device>();
    private static readonly HashSet<IntPtr> _objects = new HashSet<IntPtr>();
    private static readonly IntPtr _version = Marshal.StringToHGlobalAnsi("stand-in 1.0");

    #region context

    public static IntPtr BS2_Version()
    {
        return _version;
    }

    public static IntPtr BS2_AllocateContext()
    {
        lock (_lock)
        {
            IntPtr context = Marshal.AllocHGlobal(1);
            _contexts[context] = new Context();
            return context;
        }
    }

    public static int BS2_Initialize(IntPtr context)
    {
        lock (_lock)
        {
            Context c;
            if (!_contexts.TryGetValue(context, out c)) return (int)BS2ErrorCode.BS_ERR_INVALID_PARAM;
            c.Initialized = true;
            return OK;
        }
    }

    /// <summary>
    /// The found and accepted callbacks are dropped and never called in this stub, while the SDK
    /// reports found and accepted devices through them; only the connected and disconnected
    /// callbacks are kept.
    /// </summary>
    public static int BS2_SetDeviceEventListener(IntPtr context, OnDeviceFound found, OnDeviceAccepted accepted, OnDeviceConnected connected, OnDeviceDisconnected disconnected)
    {
        lock (_lock)
        {
            Context c;
            if (!_contexts.TryGetValue(context, out c)) return (int)BS2ErrorCode.BS_ERR_INVALID_PARAM;
            c.Connected = connected;
            c.Disconnected = disconnected;
            return OK;
        }
    }

    public static void BS2_ReleaseContext(IntPtr context)
    {
        lock (_lock)
        {
            if (_contexts.Remove(context))
                Marshal.FreeHGlobal(context);
        }
    }

    /// <summary>Frees a block this stand-in handed out; any other pointer is left alone.</summary>
    public static void BS2_ReleaseObject(IntPtr obj)
    {
        lock (_lock)
        {
            if (obj != IntPtr.Zero && _objects.Remove(obj))
                Marshal.FreeHGlobal(obj);
        }
    }

    /// <summary>
    /// No network connection is made here, unlike the SDK, which fails when nothing answers at the
    /// address. The text address plus port picks an in-memory device, or creates one whose id is
    /// the number of devices made so far plus one. Every later connect to the same address, from
    /// any context, reaches that same device and its data.
    /// </summary>
    public static int BS2_ConnectDeviceViaIP(IntPtr context, IntPtr address, ushort port, out uint deviceID)
    {
        deviceID = 0;
        string ip = Marshal.PtrToStringAnsi(address);
        Context c;
        OnDeviceConnected callback;
        lock (_lock)
        {
            if (!_contexts.TryGetValue(context, out c) || !c.Initialized || string.IsNullOrEmpty(ip))
                return (int)BS2ErrorCode.BS_ERR_CONNECT;
            string key = ip + ":" + port;
            Device device;
            if (!_byAddress.TryGetValue(key, out device))
            {
                device = new Device { ID = (uint)(_byId.Count + 1) };
                _byAddress[key] = device;
                _byId[device.ID] = device;
            }
            deviceID = device.ID;
            c.Devices.Add(device.ID);
            callback = c.Connected;
        }
        if (callback != null) callback(deviceID);
        return OK;
    }

    public static int BS2_DisconnectDevice(IntPtr context, uint deviceID)
    {
        Context c;
        OnDeviceDisconnected callback;
        lock (_lock)
        {
            if (!_contexts.TryGetValue(context, out c) || !c.Devices.Remove(deviceID))
                return (int)BS2ErrorCode.BS_ERR_CONNECT;
            callback = c.Disconnected;
        }
        if (callback != null) callback(deviceID);
        return OK;
    }

    /// <summary>Runs f on a device that this context is connected to; else BS_ERR_CONNECT.</summary>
    private static int With(IntPtr context, uint deviceID, Func<Device, int> f)
    {
        lock (_lock)
        {
            Context c;
            Device d;
            if (!_contexts.TryGetValue(context, out c) || !c.Devices.Contains(deviceID) || !_byId.TryGetValue(deviceID, out d))
                return (int)BS2ErrorCode.BS_ERR_CONNECT;
            return f(d);
        }
    }

    #endregion

    #region device

    /// <summary>
    /// Nothing restarts in this stub: the only effect is that every door marked unlocked is locked
    /// again. Users, records, clock offset and log all stay, and the context stays connected,
    /// whereas the SDK makes the real device restart.
    /// </summary>
    public static int BS2_RebootDevice(IntPtr context, uint deviceID)
    {
        return With(context, deviceID, d => { d.UnlockedDoors.Clear(); return OK; });
    }

    public static int BS2_GetDeviceTime(IntPtr context, uint deviceID, out uint time)
    {
        uint t = 0;
        int ret = With(context, deviceID, d => { t = d.Now(); return OK; });
        time = t;
        return ret;
    }

    public static int BS2_SetDeviceTime(IntPtr context, uint deviceID, uint time)
    {
        return With(context, deviceID, d =>
        {
            d.ClockOffset = (long)time - SupremaUtil.ConvertToUnixTimestamp(DateTime.Now);
            return OK;
        });
    }

    /// <summary>The simulated device reads PIN, card, fingerprint and face, and keeps names.</summary>
    public static int BS2_GetDeviceInfo(IntPtr context, uint deviceID, out BS2SimpleDeviceInfo info)
    {
        // These are fixed values filled before the device is even checked, so every feature reads
        // as supported whatever was written; the SDK reads them from the device. On a failed check
        // the caller still gets this filled struct next to the error code.
        info = new BS2SimpleDeviceInfo { pinSupported = 1, cardSupported = 1, fingerSupported = 1, faceSupported = 1, userNameSupported = 1 };
        return With(context, deviceID, d => OK);
    }

    public static int BS2_GetFaceConfig(IntPtr context, uint deviceID, out BS2FaceConfig config)
    {
        // This always gives a zeroed config (an enrollThreshold of 0), and nothing is stored or
        // read per device, whereas the SDK reads the device's face settings.
        config = new BS2FaceConfig();
        return With(context, deviceID, d => OK);
    }

    public static int BS2_GetAuthConfig(IntPtr context, uint deviceID, out BS2AuthConfig config)
    {
        BS2AuthConfig c = new BS2AuthConfig();
        int ret = With(context, deviceID, d => { c = d.AuthConfig; return OK; });
        config = c;
        return ret;
    }

    public static int BS2_SetAuthConfig(IntPtr context, uint deviceID, ref BS2AuthConfig config)
    {
        BS2AuthConfig c = config;
        return With(context, deviceID, d => { d.AuthConfig = c; return OK; });
    }

    public static int BS2_GetSlaveDevice(IntPtr context, uint deviceID, out IntPtr slaves, out uint count)
    {
        IntPtr p = IntPtr.Zero;
        uint n = 0;
        int ret = With(context, deviceID, d =>
        {
            n = (uint)(d.Slaves.Length / Marshal.SizeOf(typeof(BS2Rs485SlaveDevice)));
            p = Hand(d.Slaves);
            return OK;
        });
        slaves = p;
        count = n;
        return ret;
    }

    public static int BS2_SetSlaveDevice(IntPtr context, uint deviceID, IntPtr slaves, uint count)
    {
        byte[] data = Read(slaves, (int)count * Marshal.SizeOf(typeof(BS2Rs485SlaveDevice)));
        return With(context, deviceID, d => { d.Slaves = data; return OK; });
    }

    /// <summary>The PIN as the device stores it: the SHA-256 of its text, 32 bytes.</summary>
    public static int BS2_MakePinCode(IntPtr context, IntPtr plainText, IntPtr cipherText)
    {
        if (cipherText == IntPtr.Zero) return (int)BS2ErrorCode.BS_ERR_INVALID_PARAM;
        string pin = Marshal.PtrToStringAnsi(plainText) ?? "";
        using (SHA256 sha = SHA256.Create())
            Marshal.Copy(sha.ComputeHash(Encoding.UTF8.GetBytes(pin)), 0, cipherText, UserIdSize);
        return OK;
    }

    #endregion

    #region users

    public static int BS2_EnrolUser(IntPtr context, uint deviceID, BS2UserBlob[] blobs, uint count, byte overwrite)
    {
        return With(context, deviceID, d =>
        {
            for (int i = 0; i < count; i++)
            {
                string id = Id(blobs[i].user.userID);
                bool exists = d.Users.ContainsKey(id);
                if (exists && overwrite == 0) return (int)BS2ErrorCode.BS_ERR_FILE_DUPLICATION;
                User u = new User { Blob = Copy(blobs[i]) };
                u.Cards = Read(blobs[i].cardObjs, blobs[i].user.numCards * Marshal.SizeOf(typeof(BS2CSNCard)));
                u.Fingers = Read(blobs[i].fingerObjs, blobs[i].user.numFingers * Marshal.SizeOf(typeof(BS2Fingerprint)));
                u.Faces = Read(blobs[i].faceObjs, blobs[i].user.numFaces * Marshal.SizeOf(typeof(BS2Face)));
                d.Users[id] = u;
                d.AddEvent(exists ? BS2EventCodeEnum.USER_UPDATE_SUCCESS : BS2EventCodeEnum.USER_ENROLL_SUCCESS, blobs[i].user.userID);
            }
            return OK;
        });
    }

    /// <summary>The ids of the users on the device, 32 bytes each, in one block to release.</summary>
    public static int BS2_GetUserList(IntPtr context, uint deviceID, out IntPtr userIDs, out uint count, IsAcceptableUserID isAcceptable)
    {
        IntPtr p = IntPtr.Zero;
        uint n = 0;
        int ret = With(context, deviceID, d =>
        {
            List<string> ids = d.Users.Keys.Where(id => isAcceptable == null || isAcceptable(id) != 0).OrderBy(id => id).ToList();
            byte[] block = new byte[ids.Count * UserIdSize];
            for (int i = 0; i < ids.Count; i++)
                Array.Copy(d.Users[ids[i]].Blob.user.userID, 0, block, i * UserIdSize, UserIdSize);
            n = (uint)ids.Count;
            p = Hand(block);
            return OK;
        });
        userIDs = p;
        count = n;
        return ret;
    }

    public static int BS2_GetUserInfos(IntPtr context, uint deviceID, IntPtr userIDs, uint count, BS2UserBlob[] blobs)
    {
        return GetUsers(context, deviceID, userIDs, count, blobs, false);
    }

    /// <summary>
    /// The mask is ignored here: cards, fingerprints and faces are always handed back, each in its
    /// own block to release. In the SDK the mask selects which parts are read.
    /// </summary>
    public static int BS2_GetUserDatas(IntPtr context, uint deviceID, IntPtr userIDs, uint count, BS2UserBlob[] blobs, uint mask)
    {
        return GetUsers(context, deviceID, userIDs, count, blobs, true);
    }

    private static int GetUsers(IntPtr context, uint deviceID, IntPtr userIDs, uint count, BS2UserBlob[] blobs, bool withData)
    {
        return With(context, deviceID, d =>
        {
            for (int i = 0; i < count; i++)
            {
                User u;
                if (!d.Users.TryGetValue(Id(Read(userIDs + i * UserIdSize, UserIdSize)), out u))
                    return (int)BS2ErrorCode.BS_ERR_NOT_FOUND;
                BS2UserBlob blob = Copy(u.Blob);
                blob.cardObjs = withData ? Hand(u.Cards) : IntPtr.Zero;
                blob.fingerObjs = withData ? Hand(u.Fingers) : IntPtr.Zero;
                blob.faceObjs = withData ? Hand(u.Faces) : IntPtr.Zero;
                blobs[i] = blob;
            }
            return OK;
        });
    }

    public static int BS2_RemoveUser(IntPtr context, uint deviceID, IntPtr userIDs, uint count)
    {
        return With(context, deviceID, d =>
        {
            for (int i = 0; i < count; i++)
            {
                byte[] raw = Read(userIDs + i * UserIdSize, UserIdSize);
                if (!d.Users.Remove(Id(raw))) return (int)BS2ErrorCode.BS_ERR_NOT_FOUND;
                d.AddEvent(BS2EventCodeEnum.USER_DELETE_SUCCESS, raw);
            }
            return OK;
        });
    }

    public static int BS2_RemoveAllUser(IntPtr context, uint deviceID)
    {
        return With(context, deviceID, d => { d.Users.Clear(); d.AddEvent(BS2EventCodeEnum.USER_DELETE_SUCCESS, null); return OK; });
    }

    /// <summary>No sensor is attached to the simulated device: a scan times out.</summary>
    public static int BS2_ScanFingerprint(IntPtr context, uint deviceID, ref BS2Fingerprint finger, uint templateIndex, uint quality, byte format, OnReadyToScan onReady)
    {
        // No sensor is read in this stub: the result is always BS_ERR_TIMEOUT for a connected
        // device, finger is left as given and onReady is never called. The SDK waits for a finger
        // and fills the template.
        return With(context, deviceID, d => (int)BS2ErrorCode.BS_ERR_TIMEOUT);
    }

    public static int BS2_ScanFace(IntPtr context, uint deviceID, BS2Face[] faces, byte enrollThreshold, OnReadyToScan onReady)
    {
        // As with fingerprints, faces is left untouched, onReady is never called and the call
        // always times out here, where the SDK captures a face into the array.
        return With(context, deviceID, d => (int)BS2ErrorCode.BS_ERR_TIMEOUT);
    }

    public static int BS2_SetAuthOperatorLevelEx(IntPtr context, uint deviceID, IntPtr levels, uint count)
    {
        int size = Marshal.SizeOf(typeof(BS2AuthOperatorLevel));
        return With(context, deviceID, d =>
        {
            for (int i = 0; i < count; i++)
            {
                BS2AuthOperatorLevel level = (BS2AuthOperatorLevel)Marshal.PtrToStructure(levels + i * size, typeof(BS2AuthOperatorLevel));
                d.Operators[Id(level.userID)] = level.level;
            }
            return OK;
        });
    }

    public static int BS2_RemoveAllAuthOperatorLevelEx(IntPtr context, uint deviceID)
    {
        return With(context, deviceID, d => { d.Operators.Clear(); return OK; });
    }

    #endregion

    #region doors

    /// <summary>
    /// The flag is ignored here and no lock is driven; the only effect is that door ids defined
    /// with BS2_SetDoor join the unlocked set. A door id that is not defined stops the loop with
    /// BS_ERR_NOT_FOUND, and the ids before it keep their new state.
    /// </summary>
    public static int BS2_UnlockDoor(IntPtr context, uint deviceID, byte flag, IntPtr doorIDs, uint count)
    {
        return SetDoorState(context, deviceID, doorIDs, count, true);
    }

    /// <summary>
    /// The flag is ignored here as well; defined doors only leave the unlocked set, and the first
    /// undefined id ends the call with BS_ERR_NOT_FOUND.
    /// </summary>
    public static int BS2_LockDoor(IntPtr context, uint deviceID, byte flag, IntPtr doorIDs, uint count)
    {
        return SetDoorState(context, deviceID, doorIDs, count, false);
    }

    private static int SetDoorState(IntPtr context, uint deviceID, IntPtr doorIDs, uint count, bool open)
    {
        return With(context, deviceID, d =>
        {
            Dictionary<uint, byte[]> doors = d.Table("door");
            for (int i = 0; i < count; i++)
            {
                uint id = (uint)Marshal.ReadInt32(doorIDs + i * 4);
                if (!doors.ContainsKey(id)) return (int)BS2ErrorCode.BS_ERR_NOT_FOUND;
                if (open) d.UnlockedDoors.Add(id); else d.UnlockedDoors.Remove(id);
            }
            return OK;
        });
    }

    public static int BS2_SetDoor(IntPtr context, uint deviceID, IntPtr doors, uint count) { return Set(context, deviceID, "door", typeof(BS2Door), doors, count); }
    public static int BS2_GetAllDoor(IntPtr context, uint deviceID, out IntPtr doors, out uint count) { return GetAll(context, deviceID, "door", out doors, out count); }
    public static int BS2_RemoveAllDoor(IntPtr context, uint deviceID) { return Clear(context, deviceID, "door"); }

    public static int BS2_SetLift(IntPtr context, uint deviceID, IntPtr lifts, uint count) { return Set(context, deviceID, "lift", typeof(BS2Lift), lifts, count); }
    public static int BS2_RemoveAllLift(IntPtr context, uint deviceID) { return Clear(context, deviceID, "lift"); }

    #endregion

    #region access configuration

    public static int BS2_SetAccessGroup(IntPtr context, uint deviceID, IntPtr groups, uint count) { return Set(context, deviceID, "group", typeof(BS2AccessGroup), groups, count); }
    public static int BS2_GetAllAccessGroup(IntPtr context, uint deviceID, out IntPtr groups, out uint count) { return GetAll(context, deviceID, "group", out groups, out count); }
    public static int BS2_GetAccessGroup(IntPtr context, uint deviceID, IntPtr ids, uint idCount, out IntPtr groups, out uint count) { return GetSome(context, deviceID, "group", ids, idCount, out groups, out count); }
    public static int BS2_RemoveAccessGroup(IntPtr context, uint deviceID, IntPtr ids, uint count) { return Remove(context, deviceID, "group", ids, count); }
    public static int BS2_RemoveAllAccessGroup(IntPtr context, uint deviceID) { return Clear(context, deviceID, "group"); }

    public static int BS2_SetAccessLevel(IntPtr context, uint deviceID, IntPtr levels, uint count) { return Set(context, deviceID, "level", typeof(BS2AccessLevel), levels, count); }
    public static int BS2_GetAllAccessLevel(IntPtr context, uint deviceID, out IntPtr levels, out uint count) { return GetAll(context, deviceID, "level", out levels, out count); }
    public static int BS2_RemoveAllAccessLevel(IntPtr context, uint deviceID) { return Clear(context, deviceID, "level"); }

    public static int BS2_SetFloorLevel(IntPtr context, uint deviceID, IntPtr levels, uint count) { return Set(context, deviceID, "floor", typeof(BS2FloorLevel), levels, count); }
    public static int BS2_GetAllFloorLevel(IntPtr context, uint deviceID, out IntPtr levels, out uint count) { return GetAll(context, deviceID, "floor", out levels, out count); }
    public static int BS2_RemoveAllFloorLevel(IntPtr context, uint deviceID) { return Clear(context, deviceID, "floor"); }

    public static int BS2_SetHolidayGroup(IntPtr context, uint deviceID, IntPtr groups, uint count) { return Set(context, deviceID, "holiday", typeof(BS2HolidayGroup), groups, count); }
    public static int BS2_RemoveHolidayGroup(IntPtr context, uint deviceID, IntPtr ids, uint count) { return Remove(context, deviceID, "holiday", ids, count); }
    public static int BS2_GetAllHolidayGroup(IntPtr context, uint deviceID, out IntPtr groups, out uint count) { return GetAll(context, deviceID, "holiday", out groups, out count); }

    /// <summary>Schedules are kept in the device layout (CXX_BS2Schedule).</summary>
    public static BS2ErrorCode CSP_BS2_SetAccessSchedule(IntPtr context, uint deviceID, CSP_BS2Schedule[] schedules, uint count)
    {
        return (BS2ErrorCode)With(context, deviceID, d =>
        {
            for (int i = 0; i < count; i++)
            {
                CSP_BS2Schedule src = schedules[i];
                CXX_BS2Schedule raw = SupremaUtil.AllocateStructure<CXX_BS2Schedule>();
                SupremaUtil.TranslatePrimitive(ref src, ref raw);
                byte[] block = src.isDaily != 0 ? SupremaUtil.StructToBytes(ref src.scheduleUnion.daily) : SupremaUtil.StructToBytes(ref src.scheduleUnion.weekly);
                Array.Copy(block, raw.scheduleUnion, Math.Min(block.Length, raw.scheduleUnion.Length));
                d.Table("schedule")[src.id] = SupremaUtil.StructToBytes(ref raw);
            }
            return OK;
        });
    }

    /// <summary>Schedules come back in the C# layout (CSP_BS2Schedule).</summary>
    public static int BS2_GetAllAccessSchedule(IntPtr context, uint deviceID, out IntPtr schedules, out uint count)
    {
        IntPtr p = IntPtr.Zero;
        uint n = 0;
        int ret = With(context, deviceID, d =>
        {
            List<byte> block = new List<byte>();
            foreach (byte[] stored in d.Table("schedule").OrderBy(k => k.Key).Select(k => k.Value))
            {
                byte[] bytes = stored;
                CXX_BS2Schedule raw = SupremaUtil.BytesToStruct<CXX_BS2Schedule>(ref bytes);
                CSP_BS2Schedule schedule = SupremaUtil.AllocateStructure<CSP_BS2Schedule>();
                SupremaUtil.TranslatePrimitive(ref raw, ref schedule);
                if (raw.isDaily != 0)
                    schedule.scheduleUnion.daily = SupremaUtil.BytesToStruct<BS2DailySchedule>(ref raw.scheduleUnion);
                else
                    schedule.scheduleUnion.weekly = SupremaUtil.BytesToStruct<BS2WeeklySchedule>(ref raw.scheduleUnion);
                block.AddRange(SupremaUtil.StructToBytes(ref schedule));
                n++;
            }
            p = Hand(block.ToArray());
            return OK;
        });
        schedules = p;
        count = n;
        return ret;
    }

    public static int BS2_RemoveAccessSchedule(IntPtr context, uint deviceID, IntPtr ids, uint count) { return Remove(context, deviceID, "schedule", ids, count); }
    public static int BS2_RemoveAllAccessSchedule(IntPtr context, uint deviceID) { return Clear(context, deviceID, "schedule"); }

    #endregion

    #region records

    private static int Set(IntPtr context, uint deviceID, string table, Type type, IntPtr data, uint count)
    {
        int size = Marshal.SizeOf(type);
        return With(context, deviceID, d =>
        {
            for (int i = 0; i < count; i++)
            {
                byte[] record = Read(data + i * size, size);
                d.Table(table)[BitConverter.ToUInt32(record, 0)] = record;
            }
            return OK;
        });
    }

    private static int GetAll(IntPtr context, uint deviceID, string table, out IntPtr data, out uint count)
    {
        IntPtr p = IntPtr.Zero;
        uint n = 0;
        int ret = With(context, deviceID, d =>
        {
            List<byte[]> records = d.Table(table).OrderBy(k => k.Key).Select(k => k.Value).ToList();
            n = (uint)records.Count;
            p = Hand(records.SelectMany(r => r).ToArray());
            return OK;
        });
        data = p;
        count = n;
        return ret;
    }

    private static int GetSome(IntPtr context, uint deviceID, string table, IntPtr ids, uint idCount, out IntPtr data, out uint count)
    {
        IntPtr p = IntPtr.Zero;
        uint n = 0;
        int ret = With(context, deviceID, d =>
        {
            List<byte> block = new List<byte>();
            for (int i = 0; i < idCount; i++)
            {
                byte[] record;
                if (d.Table(table).TryGetValue((uint)Marshal.ReadInt32(ids + i * 4), out record))
                {
                    block.AddRange(record);
                    n++;
                }
            }
            p = Hand(block.ToArray());
            return OK;
        });
        data = p;
        count = n;
        return ret;
    }

    private static int Remove(IntPtr context, uint deviceID, string table, IntPtr ids, uint count)
    {
        return With(context, deviceID, d =>
        {
            for (int i = 0; i < count; i++)
                if (!d.Table(table).Remove((uint)Marshal.ReadInt32(ids + i * 4)))
                    return (int)BS2ErrorCode.BS_ERR_NOT_FOUND;
            return OK;
        });
    }

    private static int Clear(IntPtr context, uint deviceID, string table)
    {
        return With(context, deviceID, d => { d.Table(table).Clear(); return OK; });
    }

    #endregion

    #region outside

    /// <summary>
    /// A person shows a finger or card at the terminal at address:port: a user on the device is
    /// identified (IDENTIFY_SUCCESS with the T&amp;A key pressed), anyone else is refused
    /// (IDENTIFY_FAIL with no user). False when no program ever connected to that address.
    /// </summary>
    public static bool Apresentar(string address, ushort port, string userID, byte tnaKey = 0)
    {
        lock (_lock)
        {
            Device d;
            if (!_byAddress.TryGetValue(address + ":" + port, out d)) return false;
            bool known = d.Users.ContainsKey(userID ?? "");
            byte[] raw = new byte[UserIdSize];
            if (known) Array.Copy(Encoding.UTF8.GetBytes(userID), raw, Encoding.UTF8.GetByteCount(userID));
            d.AddEvent(known ? BS2EventCodeEnum.IDENTIFY_SUCCESS : BS2EventCodeEnum.IDENTIFY_FAIL, known ? raw : null);
            BS2Event e = d.Log[d.Log.Count - 1];
            e.param = tnaKey;
            d.Log[d.Log.Count - 1] = e;
            return known;
        }
    }

    #endregion

    #region helpers

    /// <summary>Events of a connected device, for SupremaSDK2Log.</summary>
    internal static int Events(IntPtr context, uint deviceID, out List<BS2Event> events)
    {
        List<BS2Event> copy = null;
        int ret = With(context, deviceID, d => { copy = d.Log.ToList(); return OK; });
        events = copy;
        return ret;
    }

    private static string Id(byte[] userID)
    {
        return Encoding.UTF8.GetString(userID).TrimEnd('\0');
    }

    private static byte[] Read(IntPtr ptr, int size)
    {
        byte[] bytes = new byte[Math.Max(size, 0)];
        if (ptr != IntPtr.Zero && size > 0) Marshal.Copy(ptr, bytes, 0, size);
        return bytes;
    }

    /// <summary>Hands out unmanaged memory holding the bytes; BS2_ReleaseObject frees it.</summary>
    private static IntPtr Hand(byte[] bytes)
    {
        if (bytes.Length == 0) return IntPtr.Zero;
        IntPtr p = Marshal.AllocHGlobal(bytes.Length);
        Marshal.Copy(bytes, 0, p, bytes.Length);
        _objects.Add(p);
        return p;
    }

    private static BS2UserBlob Copy(BS2UserBlob blob)
    {
        byte[] bytes = SupremaUtil.StructToBytes(ref blob);
        return SupremaUtil.BytesToStruct<BS2UserBlob>(ref bytes);
    }

    #endregion
}
