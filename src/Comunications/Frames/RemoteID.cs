/*
 * Builds the pipe-separated text that tells the SIGE server to run one command on a device. Every
 * field is fixed at construction, and CreateFrame joins them in a fixed order.
 */
namespace QuabeLor.Comunications.Frames
{
    /// <summary>
    /// A command for a device that the SIGE server drives for a workstation:
    /// "RemoteID|ip:port:tipo|session|command|parameter|text".
    /// </summary>
    public class RemoteID
    {
        /// <summary>
        /// CreateFrame writes these by name, so renaming a member changes the text sent.
        /// </summary>
        public enum Commands
        {
            Connect,
            Disconnect,
            ClearScreen,
            WriteLine1,
            WriteLine2,
            OpenDrawer
        }

        private readonly Hardware.Hardware _hardware;
        private readonly long _session;
        private readonly Commands _command;
        private readonly string _parametro;
        private readonly string _texto;

        public RemoteID(Hardware.Hardware hardware, long session, Commands command, string parametro, string texto)
        {
            _hardware = hardware;
            _session = session;
            _command = command;
            _parametro = parametro;
            _texto = texto;
        }

        /// <summary>
        /// A command sent without a session goes out with session 0.
        /// </summary>
        public RemoteID(Hardware.Hardware hardware, Commands command, string parametro, string texto)
            : this(hardware, 0, command, parametro, texto)
        {
        }

        public string CreateFrame()
        {
            // Hardware.Create("pc1","9100",2) with WriteLine1, a null parametro and "Ola" gives
            // "RemoteID|pc1:9100:2|0|WriteLine1||Ola", since a null string joins as empty.
            return "RemoteID|" + _hardware + "|" + _session + "|" + _command + "|" + _parametro + "|" + _texto;
        }
    }
}
