using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace QuabeLor.Data
{
    /// <summary>
    /// Value and name conversions shared by the data classes and the database.
    /// </summary>
    internal static class DataHelper
    {
        /// <summary>
        /// The public instance property of that name declared nearest to the type: a class may hide
        /// its base's property with "new", and then both stand under one name.
        /// </summary>
        public static PropertyInfo Property(Type type, string name, bool ignoreCase)
        {
            BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly | (ignoreCase ? BindingFlags.IgnoreCase : 0);
            for (Type t = type; t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperty(name, flags);
                if (p != null)
                    return p;
            }
            return null;
        }

        /// <summary>Longest procedure name the database keeps (MariaDB: 64).</summary>
        public const int MaxNameLength = 64;

        private static readonly DateTime MinDate = new DateTime(1753, 1, 1);

        public static object SetReference(long value)
        {
            if (value == 0)
                return DBNull.Value;
            return value;
        }

        public static object GetValidDateTime(DateTime value)
        {
            if (value < MinDate)
                return DBNull.Value;
            return value;
        }

        /// <summary>
        /// A name longer than MaxNameLength keeps its first 55 characters, then "_" and the first
        /// 8 hex digits of the MD5 of the whole name (db/gen.py shortens the same way).
        /// </summary>
        public static string ShortName(string name)
        {
            if (name.Length <= MaxNameLength)
                return name;
            using (MD5 md5 = MD5.Create())
            {
                byte[] h = md5.ComputeHash(Encoding.UTF8.GetBytes(name));
                StringBuilder sb = new StringBuilder(name.Substring(0, MaxNameLength - 9)).Append('_');
                for (int i = 0; i < 4; i++)
                    sb.Append(h[i].ToString("x2"));
                return sb.ToString();
            }
        }

        /// <summary>
        /// A value as a procedure parameter: null becomes DBNull and enums their number.
        /// </summary>
        public static object ToParameter(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is Enum)
                return Convert.ToInt32(value);
            return value;
        }
    }
}
