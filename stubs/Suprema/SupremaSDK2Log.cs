// Stand-in for the log reader of the BioStar 2 device SDK's C# samples (Suprema): reads the event
// log of a connected device, by id or by a time window.
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Business.Biometria.enums;

public class SupremaSDK2Log
{
    /// <summary>
    /// Up to amount events after lastEventId, oldest first; null when the device can't be read.
    /// </summary>
    public List<BS2Event> getLog(IntPtr context, uint deviceID, bool withImage, uint lastEventId, uint amount)
    {
        List<BS2Event> events;
        if (SupremaAPI.Events(context, deviceID, out events) != (int)BS2ErrorCode.BS_SDK_SUCCESS)
            return null;
        return events.Where(e => e.id > lastEventId).OrderBy(e => e.id).Take((int)amount).ToList();
    }

    /// <summary>
    /// Events from start to end (inclusive); eventCode, tnaKey and userID narrow the search when
    /// not 0 or empty. Null when the device can't be read.
    /// </summary>
    public List<BS2Event> getFilteredLog(IntPtr context, uint deviceID, bool withImage, ushort eventCode, DateTime start, DateTime end, byte tnaKey, string userID)
    {
        List<BS2Event> events;
        if (SupremaAPI.Events(context, deviceID, out events) != (int)BS2ErrorCode.BS_SDK_SUCCESS)
            return null;
        uint from = (uint)Math.Max(0, SupremaUtil.ConvertToUnixTimestamp(start));
        uint to = (uint)Math.Max(0, SupremaUtil.ConvertToUnixTimestamp(end));
        return events.Where(e => e.dateTime >= from && e.dateTime <= to
            && (eventCode == 0 || e.code == eventCode)
            && (tnaKey == 0 || e.param == tnaKey)
            && (string.IsNullOrEmpty(userID) || SupremaUtil.GetFromByte(e.userID).ToString() == userID)).ToList();
    }
}
