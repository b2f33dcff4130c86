using System;

namespace QuabeLor.Types
{
    /// <summary>
    /// A time of day. Date is that time on the day Default (1900-01-01), so two MioTime values
    /// compare by time only. MioTime.Now is the application clock; Default is the empty date the
    /// data classes start from.
    /// </summary>
    public class MioTime
    {
        public static readonly DateTime Default = new DateTime(1900, 1, 1);

        public MioTime(DateTime hora)
        {
            Date = Default.Add(hora.TimeOfDay);
        }

        public DateTime Date { get; private set; }

        public static DateTime Now
        {
            get { return DateTime.Now; }
        }
    }
}
