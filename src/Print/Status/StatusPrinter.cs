using System;
using System.Drawing.Printing;

namespace QuabeLor.Print.Status
{
    /// <summary>
    /// Looks up the printers installed on this machine.
    /// </summary>
    public static class StatusPrinter
    {
        /// <summary>
        /// Returns the device ID (the installed printer's own name) of the printer whose name
        /// matches <paramref name="printerName"/> ignoring case; the name as given when no
        /// installed printer matches.
        /// </summary>
        public static string GetPrinterDeviceID(string printerName)
        {
            if (string.IsNullOrEmpty(printerName)) return "";
            try
            {
                foreach (string installed in PrinterSettings.InstalledPrinters)
                {
                    if (string.Equals(installed, printerName, StringComparison.OrdinalIgnoreCase))
                        return installed;
                }
            }
            catch (Exception)
            {
                // No print spooler here: keep the configured name.
            }
            return printerName;
        }
    }
}
