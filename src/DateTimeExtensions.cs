using System;
using System.Globalization;

namespace QuabeLor
{
    /// <summary>
    /// Texts of dates for storing (read back with string.ToDateTime()).
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// yyyy-MM-dd HH:mm:ss.
        /// </summary>
        public static string DateTimeToStr(this DateTime data)
        {
            return data.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The date as MioConv.DateToStr shows it.
        /// </summary>
        public static string DateToStr(this DateTime data)
        {
            return MioConv.DateToStr(data);
        }
    }
}
