/*
 * Replaces dates that fall outside a fixed range with the current time.
 */
using System;

namespace SIGEWebService
{
    public static class Utils
    {
        static DateTime initDateTime = new DateTime(1800, 1, 1);
        static DateTime endDateTime = new DateTime(9999, 1, 1);

        public static DateTime GetValid(DateTime dt)
        {
            // Example: DateTime.MinValue is before 1800 and comes back as DateTime.Now.
            if (dt < initDateTime || dt > endDateTime)
                return DateTime.Now;
            return dt;
        }
    }    
}
