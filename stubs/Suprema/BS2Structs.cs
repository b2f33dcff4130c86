// Stand-in for the structures of the BioStar 2 device SDK (Suprema) that the project fills and
// reads. Layouts are this stand-in's own (sequential, packed); only the fields the project uses.
// The first field of every configuration record is its id, which SupremaAPI keys them by.
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2User
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] userID;
    public byte formatVersion;
    public byte flag;
    public ushort version;
    public byte numCards;
    public byte numFingers;
    public byte numFaces;
    public byte authGroupID;
    public uint faceChecksum;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2UserSetting
{
    public uint startTime;
    public uint endTime;
    public byte idAuthMode;
    public byte fingerAuthMode;
    public byte cardAuthMode;
    public byte securityLevel;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2UserBlob
{
    public BS2User user;
    public BS2UserSetting setting;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 192)] public byte[] name;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] pin;
    public IntPtr cardObjs;
    public IntPtr fingerObjs;
    public IntPtr faceObjs;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public uint[] accessGroupId;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2CSNCard
{
    public byte type;
    public byte size;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2Fingerprint
{
    public byte index;
    public byte flag;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 768)] public byte[] data;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2Face
{
    public byte faceIndex;
    public byte numOfTemplate;
    public byte flag;
    public ushort imageLen;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16384)] public byte[] imageData;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 90240)] public byte[] templateData;
}

/// <summary>
/// Unlike the SDK's BS2Action, which also holds a device id, stop flag, delay and per-type data,
/// this keeps only the type byte, so each alarm array in BS2Door is just 5 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2Action
{
    public byte type;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2Door
{
    public uint doorID;
    public uint entryDeviceID;
    public uint exitDeviceID;
    public ushort autoLockTimeout;
    public ushort heldOpenTimeout;
    public byte instantLock;
    public byte lockFlags;
    public byte unlockFlags;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public BS2Action[] forcedOpenAlarm;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public BS2Action[] heldOpenAlarm;
    public byte unconditionalLock;
    public uint dualAuthDevice;
    public uint dualAuthScheduleID;
    public byte dualAuthTimeout;
    public byte dualAuthApprovalType;
    public byte numDualAuthApprovalGroups;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2DoorSchedule
{
    public uint doorID;
    public uint scheduleID;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2AccessLevel
{
    public uint id;
    public byte numDoorSchedules;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)] public BS2DoorSchedule[] doorSchedules;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2FloorSchedule
{
    public uint liftID;
    public ushort floorIndex;
    public uint scheduleID;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2FloorLevel
{
    public uint id;
    public byte numFloorSchedules;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)] public BS2FloorSchedule[] floorSchedules;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2LevelCount
{
    public byte numAccessLevels;
    public byte numFloorLevels;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2LevelUnion
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)] public uint[] accessLevels;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)] public uint[] floorLevels;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2AccessGroup
{
    public uint id;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 144)] public byte[] name;
    public BS2LevelCount numOflevelUnion;
    public BS2LevelUnion levelUnion;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2LiftFloor
{
    public uint deviceID;
    public byte port;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2Lift
{
    public uint liftID;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 144)] public byte[] name;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public uint[] deviceID;
    public ushort activateTimeout;
    public ushort dualAuthTimeout;
    public byte numFloors;
    public byte numDualAuthApprovalGroups;
    public byte dualAuthApprovalType;
    public byte tamperOn;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] dualAuthRequired;
    public uint dualAuthScheduleID;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)] public BS2LiftFloor[] floor;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public uint[] dualAuthApprovalGroupID;
    public byte alarmFlags;
}

/// <summary>A day off: its date (seconds since 1970) and whether it comes back every year.</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2Holiday
{
    public uint date;
    public byte recurrence;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2HolidayGroup
{
    public uint id;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 144)] public byte[] name;
    public byte numHolidays;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)] public BS2Holiday[] holidays;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2AuthOperatorLevel
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] userID;
    public byte level;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2Rs485SlaveDevice
{
    public uint deviceID;
    public byte enableOSDP;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2SimpleDeviceInfo
{
    public byte pinSupported;
    public byte cardSupported;
    public byte fingerSupported;
    public byte faceSupported;
    public byte userNameSupported;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2FaceConfig
{
    public byte enrollThreshold;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2AuthConfig
{
    public byte useFullAccess;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2Event
{
    public uint id;
    public uint dateTime;
    public uint deviceID;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] userID;
    public ushort code;
    public byte param;
    public byte image;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2TimePeriod
{
    public ushort startTime;
    public ushort endTime;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2DaySchedule
{
    public byte numPeriods;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public BS2TimePeriod[] periods;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2WeeklySchedule
{
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public BS2DaySchedule[] schedule;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BS2DailySchedule
{
    public uint startDate;
    public byte numDays;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public BS2DaySchedule[] schedule;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct CSP_BS2ScheduleUnion
{
    public BS2DailySchedule daily;
    public BS2WeeklySchedule weekly;
}

/// <summary>Access schedule as the C# side builds it: daily and weekly are separate fields.</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct CSP_BS2Schedule
{
    public uint id;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 144)] public byte[] name;
    public byte isDaily;
    public byte numHolidaySchedules;
    public CSP_BS2ScheduleUnion scheduleUnion;
}

/// <summary>The same schedule with the daily/weekly block as raw bytes, as the device keeps it.</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct CXX_BS2Schedule
{
    public uint id;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 144)] public byte[] name;
    public byte isDaily;
    public byte numHolidaySchedules;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 160)] public byte[] scheduleUnion;
}
