using System;
using System.Data;

namespace QuabeLor.Data
{
    /// <summary>
    /// IMioDataReader over an ADO.NET reader. Values are converted to the type asked for, so a
    /// column the provider returns as another numeric type (COUNT as BIGINT, a flag as INT) still
    /// reads; NULL gives the type's default, as MioDB does.
    /// </summary>
    public class MioDataReader : IMioDataReader
    {
        private IDataReader dr;

        public MioDataReader(IDataReader dr)
        {
            this.dr = dr;
        }

        public int FieldCount
        {
            get { return dr.FieldCount; }
        }

        public bool IsDBNull(int i)
        {
            return dr.IsDBNull(i);
        }

        public object GetValue(int i)
        {
            return dr.GetValue(i);
        }

        public long GetInt64(int i)
        {
            return dr.IsDBNull(i) ? 0 : Convert.ToInt64(dr.GetValue(i));
        }

        public int GetInt32(int i)
        {
            return dr.IsDBNull(i) ? 0 : Convert.ToInt32(dr.GetValue(i));
        }

        public string GetString(int i)
        {
            return dr.IsDBNull(i) ? "" : Convert.ToString(dr.GetValue(i));
        }

        public DateTime GetDateTime(int i)
        {
            return dr.IsDBNull(i) ? new DateTime() : Convert.ToDateTime(dr.GetValue(i));
        }

        public bool GetBoolean(int i)
        {
            return dr.IsDBNull(i) ? false : Convert.ToBoolean(dr.GetValue(i));
        }

        public decimal GetDecimal(int i)
        {
            return dr.IsDBNull(i) ? decimal.Zero : Convert.ToDecimal(dr.GetValue(i));
        }

        public double GetDouble(int i)
        {
            return dr.IsDBNull(i) ? 0 : Convert.ToDouble(dr.GetValue(i));
        }

        /// <summary>
        /// The whole binary column, or null for NULL.
        /// </summary>
        public byte[] GetBytes(int i)
        {
            return Helper.GetBytes(dr, i);
        }
    }
}
