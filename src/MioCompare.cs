using System;

namespace QuabeLor
{
    /// <summary>
    /// Comparisons that answer 1 when the second value is after (greater than) the first, 0 when
    /// equal and -1 when before, looking only at the part of the value that the name says: for
    /// example Dates(inicio, fim) &gt;= 0 while inicio is on or before fim.
    /// </summary>
    public static class MioCompare
    {
        private static int Sign(long d)
        {
            return d < 0 ? -1 : (d > 0 ? 1 : 0);
        }

        /// <summary>
        /// Compares the date parts only.
        /// </summary>
        public static int Dates(DateTime d1, DateTime d2)
        {
            return Sign(d2.Date.Ticks - d1.Date.Ticks);
        }

        /// <summary>
        /// Compares hours and minutes only; the dates and seconds are ignored.
        /// </summary>
        public static int TimeHM(DateTime t1, DateTime t2)
        {
            return Sign((t2.Hour * 60 + t2.Minute) - (t1.Hour * 60 + t1.Minute));
        }

        public static int TimeHMS(DateTime t1, DateTime t2)
        {
            return Sign((long)t2.TimeOfDay.TotalSeconds - (long)t1.TimeOfDay.TotalSeconds);
        }

        /// <summary>
        /// True when hora (hours and minutes) lies between inicio and fim, both included.
        /// </summary>
        public static bool TimeHMIn(DateTime hora, DateTime inicio, DateTime fim)
        {
            return TimeHM(inicio, hora) >= 0 && TimeHM(hora, fim) >= 0;
        }

        /// <summary>
        /// True when t1's time of day is later than t2's.
        /// </summary>
        public static bool TimeIsGratherThan(DateTime t1, DateTime t2)
        {
            return TimeHMS(t2, t1) > 0;
        }

        /// <summary>
        /// Minutes from t1 to t2, counting hours and minutes only.
        /// </summary>
        public static int DiferencaTimeM(DateTime t1, DateTime t2)
        {
            return (t2.Hour * 60 + t2.Minute) - (t1.Hour * 60 + t1.Minute);
        }

        /// <summary>
        /// Ordinal comparison that ignores case; null is the smallest.
        /// </summary>
        public static int String(string s1, string s2)
        {
            return Math.Sign(string.Compare(s2, s1, StringComparison.OrdinalIgnoreCase));
        }

        public static int Long(long l1, long l2)
        {
            return l2.CompareTo(l1);
        }
    }
}
