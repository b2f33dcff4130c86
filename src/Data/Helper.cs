/*
 * Copies a binary column from a data reader into a byte array sized to the field, reading ten
 * thousand bytes at a time and widening the buffer after each full chunk, and returns null for a
 * database null.
 */
using System;
using System.Data.SqlClient;


namespace QuabeLor.Data
{
    public class Helper
    {
        public static byte[] GetBytes(System.Data.IDataReader reader, int position)
        {
            if (reader.IsDBNull(position)) return null;
            const int CHUNK_SIZE = 10000;
            int fieldOffset = 0;
            long bytesRetval = -1;
            int NumberOfBytes = 0;
            byte[] buffer = new byte[CHUNK_SIZE];

            try
            {
                // A read that fills a whole chunk may have more data behind it, so the loop runs
                // again; the first pass runs because the sentinel starts at -1. A 25000-byte field
                // reads 10000, 10000 and then 5000 into a buffer grown to 30000.
                while (bytesRetval == -1 || bytesRetval == CHUNK_SIZE)
                {
                    // The field offset doubles as the buffer offset, so each chunk lands right
                    // after the one before it.
                    bytesRetval = reader.GetBytes(position, fieldOffset, buffer, fieldOffset, CHUNK_SIZE);
                    NumberOfBytes += (int)bytesRetval;
                    if (bytesRetval == CHUNK_SIZE)
                    {
                        byte[] buffer2 = new byte[buffer.Length + CHUNK_SIZE];
                        buffer.CopyTo(buffer2, 0);
                        buffer = buffer2;
                        fieldOffset += (int)bytesRetval;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and then thrown again, so no partial data is
                // returned.
                LogWriter.WriteError("GetBytes", ex);
                throw;
            } // log outside data error

            // Trims the oversized buffer down to the bytes actually read.
            byte[] retval = new byte[NumberOfBytes];
            System.Array.ConstrainedCopy(buffer, 0, retval, 0, NumberOfBytes);

            return retval;
        }
    }
}
