using System;

namespace QuabeLor.Data
{
    /// <summary>
    /// Checks of values before they are saved.
    /// </summary>
    public static class Validate
    {
        /// <summary>
        /// True for the IPv4 address of a machine: four dot-separated numbers 0-255, and neither
        /// 0.0.0.0 nor the broadcast 255.255.255.255.
        /// </summary>
        public static bool IsMachineIP(string ip)
        {
            if (string.IsNullOrEmpty(ip))
                return false;
            string[] parts = ip.Trim().Split('.');
            if (parts.Length != 4)
                return false;
            int zeros = 0, full = 0;
            foreach (string p in parts)
            {
                int n;
                if (p.Length == 0 || p.Length > 3 || !int.TryParse(p, System.Globalization.NumberStyles.None, null, out n) || n > 255)
                    return false;
                if (n == 0) zeros++;
                if (n == 255) full++;
            }
            return zeros < 4 && full < 4;
        }
    }
}
