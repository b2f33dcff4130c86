// Stand-in for the helper class shipped with the BioStar 2 device SDK's C# wrapper (Suprema):
// structure allocation and copies, Unix time conversion and the 32-byte user id text.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using QuabeLor.Business.Biometria.enums;

public static class SupremaUtil
{
    /// <summary>
    /// A zeroed structure whose fixed-size arrays are already created, as the marshaller
    /// builds them from zeroed memory.
    /// </summary>
    public static T AllocateStructure<T>()
    {
        int size = Marshal.SizeOf(typeof(T));
        IntPtr ptr = Marshal.AllocHGlobal(size);
        try
        {
            Marshal.Copy(new byte[size], 0, ptr, size);
            return (T)Marshal.PtrToStructure(ptr, typeof(T));
        }
        finally
        {
            Marshal.FreeHGlobal(ptr);
        }
    }

    public static T[] AllocateStructureArray<T>(int count)
    {
        T[] items = new T[count];
        for (int i = 0; i < count; i++)
            items[i] = AllocateStructure<T>();
        return items;
    }

    public static byte[] StructToBytes<T>(ref T value)
    {
        int size = Marshal.SizeOf(typeof(T));
        byte[] bytes = new byte[size];
        IntPtr ptr = Marshal.AllocHGlobal(size);
        try
        {
            Marshal.StructureToPtr(value, ptr, false);
            Marshal.Copy(ptr, bytes, 0, size);
        }
        finally
        {
            Marshal.FreeHGlobal(ptr);
        }
        return bytes;
    }

    /// <summary>Reads a T from the start of the bytes; missing bytes read as zero.</summary>
    public static T BytesToStruct<T>(ref byte[] bytes)
    {
        int size = Marshal.SizeOf(typeof(T));
        byte[] buffer = new byte[size];
        Array.Copy(bytes, buffer, Math.Min(size, bytes.Length));
        IntPtr ptr = Marshal.AllocHGlobal(size);
        try
        {
            Marshal.Copy(buffer, 0, ptr, size);
            return (T)Marshal.PtrToStructure(ptr, typeof(T));
        }
        finally
        {
            Marshal.FreeHGlobal(ptr);
        }
    }

    /// <summary>
    /// Copies every public field of the same name and type from src to output (arrays are
    /// copied, not shared).
    /// </summary>
    public static void TranslatePrimitive<T0, T1>(ref T0 src, ref T1 output)
    {
        object boxed = output;
        foreach (FieldInfo from in typeof(T0).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            FieldInfo to = typeof(T1).GetField(from.Name, BindingFlags.Public | BindingFlags.Instance);
            if (to == null || to.FieldType != from.FieldType) continue;
            object value = from.GetValue(src);
            Array array = value as Array;
            to.SetValue(boxed, array != null ? array.Clone() : value);
        }
        output = (T1)boxed;
    }

    /// <summary>Seconds since 1970-01-01 of the device's wall clock.</summary>
    public static DateTime ConvertFromUnixTimestamp(long timestamp)
    {
        return new DateTime(1970, 1, 1).AddSeconds(timestamp);
    }

    public static long ConvertToUnixTimestamp(DateTime date)
    {
        return (long)(date - new DateTime(1970, 1, 1)).TotalSeconds;
    }

    /// <summary>The user id as the device keeps it: decimal text, zero-padded to 32 bytes.</summary>
    public static long GetFromByte(byte[] userID)
    {
        if (userID == null) return 0;
        string text = Encoding.UTF8.GetString(userID).TrimEnd('\0');
        long id;
        return long.TryParse(text, out id) ? id : 0;
    }

    public static long UserGetID(object userBlob)
    {
        if (!(userBlob is BS2UserBlob)) return 0;
        return GetFromByte(((BS2UserBlob)userBlob).user.userID);
    }
}
