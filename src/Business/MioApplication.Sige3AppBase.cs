using System.Diagnostics;
using QuabeLor.Applications;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.ProfileActions;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business
{
    public partial class MioApplication
    {
        /// <summary>
        /// This workstation, kept once found (GetPosto, ClearPosto).
        /// </summary>
        private static Posto _posto;

        /// <summary>
        /// The running application's database.
        /// </summary>
        public static Sige3Database Database
        {
            get { return Sige3AppBase.Database; }
        }

        /// <summary>
        /// The current school year's ID (0 when there is none).
        /// </summary>
        public static long AnoLectivoID
        {
            get { return Sige3AppBase.AnoLectivoID; }
        }

        public static void Log(string msg)
        {
            MioApplicationBase.Log(msg);
        }

        public static void Log(string msg, EventLogEntryType tipo)
        {
            MioApplicationBase.Log(msg, tipo);
        }

        /// <summary>
        /// Whether the operator may run the action (Sige3AppBase.CheckSecurity).
        /// </summary>
        public static bool CheckSecurity(ProfileAction acc)
        {
            return Sige3AppBase.CheckSecurity(acc);
        }
    }
}
