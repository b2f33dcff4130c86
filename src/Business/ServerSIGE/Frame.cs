using System;
using System.Globalization;

namespace QuabeLor.Business.ServerSIGE
{
    /// <summary>
    /// Text frames of the SIGE server protocol: fields separated by '|' (or another separator),
    /// read from the front of the frame one at a time. Numbers are invariant, dates
    /// yyyyMMddHHmmss, texts as they are.
    /// </summary>
    public class Frame
    {
        private const string DateFormat = "yyyyMMddHHmmss";

        /// <summary>
        /// Takes the first field off the frame (up to the separator, which is dropped); the whole
        /// rest when there is no separator.
        /// </summary>
        public static string Extract(ref string frame, char separador = '|')
        {
            if (frame == null)
                return "";
            int i = frame.IndexOf(separador);
            string campo;
            if (i < 0)
            {
                campo = frame;
                frame = "";
            }
            else
            {
                campo = frame.Substring(0, i);
                frame = frame.Substring(i + 1);
            }
            return campo;
        }

        public static string ToStr(ref string frame, char separador = '|')
        {
            return Extract(ref frame, separador);
        }

        public static int ToInt(ref string frame, char separador = '|')
        {
            return int.Parse(Extract(ref frame, separador), CultureInfo.InvariantCulture);
        }

        public static long ToLong(ref string frame, char separador = '|')
        {
            return long.Parse(Extract(ref frame, separador), CultureInfo.InvariantCulture);
        }

        public static decimal ToDecimal(ref string frame, char separador = '|')
        {
            return decimal.Parse(Extract(ref frame, separador), CultureInfo.InvariantCulture);
        }

        public static DateTime ToDate(ref string frame, char separador = '|')
        {
            return DateTime.ParseExact(Extract(ref frame, separador), DateFormat, CultureInfo.InvariantCulture);
        }

        public static string FromStr(string valor)
        {
            return valor ?? "";
        }

        public static string FromInt(int valor)
        {
            return valor.ToString(CultureInfo.InvariantCulture);
        }

        public static string FromLong(long valor)
        {
            return valor.ToString(CultureInfo.InvariantCulture);
        }

        public static string FromDecimal(decimal valor)
        {
            return valor.ToString(CultureInfo.InvariantCulture);
        }

        public static string FromDate(DateTime valor)
        {
            return valor.ToString(DateFormat, CultureInfo.InvariantCulture);
        }
    }
}
