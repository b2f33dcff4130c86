using System.ComponentModel;

namespace QuabeLor.Forms
{
    /// <summary>
    /// Where the code runs.
    /// </summary>
    public static class MioEnv
    {
        /// <summary>
        /// True only inside a forms designer; a running program gets false.
        /// </summary>
        public static bool InDesignMode
        {
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }
    }
}
