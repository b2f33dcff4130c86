/*
 * Display helpers format numbers, money and month or day names with the shared pt-PT Culture,
 * while dates, times and whole numbers use the invariant culture so their separators never change.
 * Reading helpers accept typed values directly and otherwise pass text through the private Text
 * helper, which trims it and turns null or DBNull into null. They then use TryParse, so bad or
 * empty input comes back as 0, DateTime.MinValue or the given default. IsEmptyDate counts
 * DateTime.MinValue as empty, so the vazio overloads of DateToStr show an unreadable date as
 * vazio.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace QuabeLor
{
    /// <summary>
    /// Conversions between values and the texts the application shows and stores. Dates are
    /// written dd-MM-yyyy and times HH:mm:ss; numbers use the Portuguese culture. Conversions of
    /// empty or invalid input give the type's default instead of throwing.
    /// </summary>
    public static class MioConv
    {
        /// <summary>
        /// Shared and read-only, used for the "N" number formats (comma as decimal mark) and for
        /// month and day names.
        /// </summary>
        public static readonly CultureInfo Culture = new CultureInfo("pt-PT");

        /// <summary>
        /// Tried in order with the invariant culture; text that matches none of them still gets a
        /// pt-PT TryParse in ToDateTime, e.g. "05/03/2024" matches dd/MM/yyyy and reads as 5 March
        /// 2024.
        /// </summary>
        private static readonly string[] DateFormats = { "dd-MM-yyyy", "dd/MM/yyyy", "yyyy-MM-dd", "dd-MM-yyyy HH:mm:ss", "dd/MM/yyyy HH:mm:ss", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss" };
        /// <summary>
        /// Single-digit forms let "9:5" read as 09:05; "HH:mm:ss.fff" accepts milliseconds, which
        /// ToTime then drops.
        /// </summary>
        private static readonly string[] TimeFormats = { "HH:mm:ss", "HH:mm", "H:mm", "H:m", "HH:mm:ss.fff" };

        /// <summary>
        /// Dates at or before 1900-01-01 count as empty.
        /// </summary>
        private static bool IsEmptyDate(DateTime data)
        {
            // Covers DateTime.MinValue, which ToDateTime returns for unreadable text.
            return data <= new DateTime(1900, 1, 1);
        }

        public static string ToStr(decimal valor)
        {
            return ToStr(valor, 2);
        }

        public static string ToStr(decimal valor, int casas)
        {
            // "N" plus casas gives group separators and exactly casas decimals, e.g.
            // ToStr(1234.5m, 2) ends in ",50".
            return valor.ToString("N" + casas, Culture);
        }

        /// <summary>
        /// Whole numbers in plain digits (fixed-width bank files pad them).
        /// </summary>
        public static string ToStr(long valor)
        {
            // Invariant culture yields digits with no grouping, e.g. 1234567 stays "1234567".
            return valor.ToString(CultureInfo.InvariantCulture);
        }

        public static string ToStr(double valor)
        {
            // The cast to decimal throws OverflowException for NaN, infinity or values beyond
            // decimal's range.
            return ToStr((decimal)valor, 2);
        }

        public static string ToStr(object valor)
        {
            // Database nulls show as empty text, like null.
            if (valor == null || valor == DBNull.Value)
                return "";
            // Floating values get the same two decimals as ToStr(decimal).
            if (valor is decimal || valor is double || valor is float)
                return ToStr(Convert.ToDecimal(valor));
            // Only the date is shown; the time part is dropped.
            if (valor is DateTime)
                return DateToStr((DateTime)valor);
            return Convert.ToString(valor, Culture);
        }

        public static string MoneyToStr(decimal valor)
        {
            return valor.ToString("N2", Culture) + " €";
        }

        public static string DateToStr(DateTime data)
        {
            // Invariant culture keeps the "-" separators whatever the thread's culture is.
            return data.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// An empty date gives the text passed as vazio.
        /// </summary>
        public static string DateToStr(DateTime data, string vazio)
        {
            if (IsEmptyDate(data))
                return vazio;
            return DateToStr(data);
        }

        public static string DateToStr(DateTime? data, string vazio)
        {
            // A null date counts as empty, like a date at or before 1900-01-01.
            return data.HasValue ? DateToStr(data.Value, vazio) : vazio;
        }

        public static string TimeToStr(DateTime hora)
        {
            return hora.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The format names the parts to show: "h:m" (or "hm") gives hours and minutes, "h:m:s" adds
        /// seconds.
        /// </summary>
        public static string TimeToStr(DateTime hora, string formato)
        {
            // Null becomes "" and ToLower makes "H:M" match "h:m"; note "HH:mm" lowers to "hh:mm",
            // matches no case and reaches the default branch.
            switch ((formato ?? "").ToLower())
            {
                case "hm":
                case "h:m":
                    return hora.ToString("HH:mm", CultureInfo.InvariantCulture);
                case "h:m:s":
                case "":
                    return TimeToStr(hora);
                default:
                    // Any other text is used as a .NET custom format as given (not lower-cased),
                    // e.g. "HH:mm" gives "14:05".
                    return hora.ToString(formato, CultureInfo.InvariantCulture);
            }
        }

        public static string MonthToStr(int mes)
        {
            // Months outside 1 to 12 give empty text rather than throwing.
            if (mes < 1 || mes > 12)
                return "";
            // ToTitleCase capitalises the culture's month name, e.g. 3 gives "Março".
            return Culture.TextInfo.ToTitleCase(Culture.DateTimeFormat.GetMonthName(mes));
        }

        /// <summary>
        /// 0 is Sunday, as DayOfWeek counts.
        /// </summary>
        public static string DayToStr(int dia)
        {
            // Values outside 0 to 6 give empty text.
            if (dia < 0 || dia > 6)
                return "";
            return Culture.TextInfo.ToTitleCase(Culture.DateTimeFormat.GetDayName((DayOfWeek)dia));
        }

        /// <summary>
        /// The current local time as dd-MM-yyyy HH:mm:ss.fff, for log lines.
        /// </summary>
        public static string GetDiaHoraMilisegundo()
        {
            // Local time, not UTC.
            return DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        public static DateTime GetLastMonthDay(DateTime data)
        {
            // DaysInMonth follows leap years: 10 Feb 2024 gives 29 Feb 2024; the time of day is
            // dropped.
            return new DateTime(data.Year, data.Month, DateTime.DaysInMonth(data.Year, data.Month));
        }

        /// <summary>
        /// Rounds half away from zero, to 2 decimal places unless told otherwise.
        /// </summary>
        public static decimal Arredondamento(decimal valor)
        {
            return Arredondamento(valor, 2);
        }

        public static decimal Arredondamento(decimal valor, int casas)
        {
            // AwayFromZero turns 2.345 into 2.35 and -2.345 into -2.35, where the default to-even
            // rounding gives 2.34.
            return Math.Round(valor, casas, MidpointRounding.AwayFromZero);
        }

        public static double Arredondamento(double valor)
        {
            return Arredondamento(valor, 2);
        }

        public static double Arredondamento(double valor, int casas)
        {
            // Doubles hold binary approximations, so a value written as 2.675 may sit just below
            // the midpoint and round down.
            return Math.Round(valor, casas, MidpointRounding.AwayFromZero);
        }

        private static string Text(object valor)
        {
            // Null (not "") lets callers fall through to their IsNullOrEmpty checks and failed
            // TryParse defaults.
            if (valor == null || valor == DBNull.Value)
                return null;
            // Invariant culture writes a double 1.5 as "1.5"; Trim removes surrounding blanks
            // before parsing.
            return Convert.ToString(valor, CultureInfo.InvariantCulture).Trim();
        }

        public static int ToInt(object valor)
        {
            if (valor is int)
                return (int)valor;
            if (valor is Enum)
                return Convert.ToInt32(valor);
            // Convert.ToInt32 rounds fractions to the nearest integer with ties to even (2.5 gives
            // 2), maps true to 1, and throws OverflowException outside int's range.
            if (valor is decimal || valor is double || valor is long || valor is short || valor is byte || valor is bool)
                return Convert.ToInt32(valor);
            int r;
            // Only integer text parses, with optional sign and blanks: "12.5", "1,5" and
            // overflowing text such as "3000000000" all give 0.
            return int.TryParse(Text(valor), NumberStyles.Integer, CultureInfo.InvariantCulture, out r) ? r : 0;
        }

        public static int StrToInt(string valor)
        {
            return ToInt(valor);
        }

        public static long ToLong(object valor)
        {
            if (valor is long)
                return (long)valor;
            // Typed numbers convert with the same rounding and overflow rules as ToInt, widened to
            // long.
            if (valor is decimal || valor is double || valor is int || valor is short || valor is byte || valor is Enum)
                return Convert.ToInt64(valor);
            long r;
            return long.TryParse(Text(valor), NumberStyles.Integer, CultureInfo.InvariantCulture, out r) ? r : 0;
        }

        /// <summary>
        /// Accepts either decimal separator.
        /// </summary>
        public static decimal ToDecimal(object valor)
        {
            if (valor is decimal)
                return (decimal)valor;
            if (valor is double || valor is float || valor is int || valor is long)
                return Convert.ToDecimal(valor);
            string s = Text(valor);
            // Null, DBNull and blank text give 0.
            if (string.IsNullOrEmpty(s))
                return 0;
            // Removes blanks and the euro sign, so "1234,50 €" becomes "1234,50".
            s = s.Replace(" ", "").Replace("€", "");
            // When both marks appear, dots are taken as thousands separators: "1.234,56" becomes
            // "1234,56".
            if (s.Contains(",") && s.Contains("."))
                s = s.Replace(".", "");
            decimal r;
            // The remaining comma is always taken as the decimal mark, so "12,5" and "12.5" both
            // give 12.5 and "1,234.56" gives 1.23456.
            return decimal.TryParse(s.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out r) ? r : 0;
        }

        public static double ToDouble(object valor)
        {
            if (valor is double)
                return (double)valor;
            // Anything but a double goes through ToDecimal, so text follows the same separator
            // rules.
            return (double)ToDecimal(valor);
        }

        public static DateTime ToDate(object valor)
        {
            return ToDateTime(valor, true);
        }

        public static DateTime ToDateTime(object valor)
        {
            return ToDateTime(valor, false);
        }

        /// <summary>
        /// soData keeps only the date part. Unreadable text gives DateTime.MinValue.
        /// </summary>
        public static DateTime ToDateTime(object valor, bool soData)
        {
            DateTime d;
            // DateTime values skip parsing altogether.
            if (valor is DateTime)
                d = (DateTime)valor;
            else
            {
                string s = Text(valor);
                if (string.IsNullOrEmpty(s))
                    return DateTime.MinValue;
                // Exact formats come first, then a pt-PT general parse that reads day before
                // month.
                if (!DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                    && !DateTime.TryParse(s, Culture, DateTimeStyles.None, out d))
                    return DateTime.MinValue;
            }
            // With soData the time part is set to midnight.
            return soData ? d.Date : d;
        }

        public static DateTime ToTime(object valor)
        {
            return ToTime(valor, DateTime.MinValue);
        }

        /// <summary>
        /// The time read is put on 1900-01-01; unreadable text gives padrao.
        /// </summary>
        public static DateTime ToTime(object valor, DateTime padrao)
        {
            if (valor is DateTime)
            {
                DateTime h = (DateTime)valor;
                // Keeps hours, minutes and seconds only; milliseconds and the date are dropped.
                return new DateTime(1900, 1, 1, h.Hour, h.Minute, h.Second);
            }
            string s = Text(valor);
            DateTime d;
            // Only TimeFormats are accepted, with no culture fallback: text that also carries a
            // date, such as "05-03-2024 10:00", gives padrao.
            if (string.IsNullOrEmpty(s) || !DateTime.TryParseExact(s, TimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return padrao;
            // Putting every time on the same day lets times from different sources be compared as
            // DateTime values.
            return new DateTime(1900, 1, 1, d.Hour, d.Minute, d.Second);
        }

        public static DateTime StrToTime(string valor)
        {
            return ToTime(valor);
        }

        /// <summary>
        /// Strips accents and keeps letters, digits and spaces only.
        /// </summary>
        public static string RemoveCaracteres(string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return "";
            var sb = new StringBuilder();
            // FormD splits letters such as "ç" into a base letter plus a combining mark, which the
            // next check drops.
            foreach (char c in texto.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark)
                    continue;
                // Punctuation, tabs and line breaks are dropped; only the plain space survives,
                // e.g. "Conceição, Lda." gives "Conceicao Lda".
                if (char.IsLetterOrDigit(c) || c == ' ')
                    sb.Append(c);
            }
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        public static bool ExisteID(IEnumerable<long> lista, long id)
        {
            // A null list contains nothing.
            if (lista == null)
                return false;
            // Linear scan that stops at the first match.
            foreach (long l in lista)
                if (l == id)
                    return true;
            return false;
        }
    }
}
