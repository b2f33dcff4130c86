/*
 * Wraps an IDataReader so callers can read columns by ordinal without handling database nulls.
 * Each getter checks IsDBNull first and returns a type default instead of the value: 0, an empty
 * string, a default DateTime, false, decimal zero, or null for bytes. Callers loop on Read and
 * call getters for the current row. A static DB property supplies a name string with a fallback.
 */
using System;
using System.Data;

namespace QuabeLor.Data
{
    public class MioDB
    {
        /// <summary>
        /// This class never closes or disposes the reader, so the caller owns its lifetime.
        /// </summary>
        private IDataReader db;
        private static string _DB = "";

        public static string DB
        {
            get
            {
                // An empty value is replaced by the fallback once, then cached in the static field
                // for later reads.
                if (_DB.Length == 0)
                    _DB = "SIGEDB";

                return _DB;
            }
        }

        public MioDB(IDataReader db)
        {
            this.db = db;
        }

        public int GetInt(int i)
        {
            if (db.IsDBNull(i))
            {
                return 0;
            }
            else
            {
                return db.GetInt32(i);
            }
        }

        /// <summary>
        /// Same behaviour as GetInt.
        /// </summary>
        public int GetInt32(int i)
        {
            if (db.IsDBNull(i))
            {
                return 0;
            }
            else
            {
                return db.GetInt32(i);
            }
        }

        public Int64 GetInt64(int i)
        {
            if (db.IsDBNull(i))
            {
                return 0;
            }
            else
            {
                return db.GetInt64(i);
            }
        }

        public float GetFloat(int i)
        {
            if (db.IsDBNull(i))
            {
                return 0;
            }
            else
            {
                return db.GetFloat(i);
            }
        }

        public long GetLong(int i)
        {
            if (db.IsDBNull(i))
            {
                return 0;
            }
            else
            {
                // Same as GetInt64, because long and Int64 are one type.
                return db.GetInt64(i);
            }
        }

        public string GetString(int i)
        {
            if (db.IsDBNull(i))
            {
                return "";
            }
            else
            {
                return db.GetString(i);
            }
        }

        public DateTime GetDateTime(int i)
        {
            if (db.IsDBNull(i))
            {
                // A null column comes back as DateTime.MinValue.
                return new DateTime();
            }
            else
            {
                return db.GetDateTime(i);
            }
        }

        public bool GetBool(int i)
        {
            if (db.IsDBNull(i))
            {
                return false;
            }
            else
            {
                return db.GetBoolean(i);
            }
        }

		public decimal GetDecimal(int i)
		{
			if (db.IsDBNull(i))
			{
				return decimal.Zero;
			}
			else
			{
				return db.GetDecimal(i);
			}
		}

        public byte[] GetImagem(int i)
        {
            if (db.IsDBNull(i))
            {
                return null;
            }
            else
            {
                return Helper.GetBytes(db, i);
            }
        }

		/// <summary>
		/// Returns false once no rows remain; the getters only apply after a true result.
		/// </summary>
		public bool Read()
        {
            return db.Read();
        }
    }
}
