using System;

namespace QuabeLor.Data
{
    /// <summary>
    /// Row reader handed to InitFromReader. Columns are read by ordinal; a database NULL reads as
    /// 0, "", DateTime.MinValue, false or null (bytes).
    /// </summary>
    public interface IMioDataReader
    {
        long GetInt64(int i);
        int GetInt32(int i);
        string GetString(int i);
        DateTime GetDateTime(int i);
        bool GetBoolean(int i);
        decimal GetDecimal(int i);
        double GetDouble(int i);
        byte[] GetBytes(int i);
        bool IsDBNull(int i);
        object GetValue(int i);
        int FieldCount { get; }
    }
}
