using System;

namespace MioTcp
{
    /// <summary>
    /// A message for (or from) the workstation at Address, carried by the router as one line
    /// "address|M|message" (a message) or "address|R|message" (an answer). Line breaks inside the
    /// message are sent as spaces.
    /// </summary>
    public class ConnectionFrame
    {
        public ConnectionFrame(string address, string message)
            : this(address, message, false)
        {
        }

        private ConnectionFrame(string address, string message, bool resposta)
        {
            Address = address ?? "";
            Frame = (message ?? "").Replace("\r", " ").Replace("\n", " ");
            IsReponse = resposta;
        }

        public string Address { get; private set; }
        public string Frame { get; private set; }
        public bool IsReponse { get; private set; }

        internal string ToLine()
        {
            return Address + "|" + (IsReponse ? "R" : "M") + "|" + Frame;
        }

        /// <summary>
        /// The frame of a line read from the router, or null when the line is not one.
        /// </summary>
        internal static ConnectionFrame FromLine(string line)
        {
            string[] p = line.Split(new[] { '|' }, 3);
            if (p.Length < 3 || (p[1] != "M" && p[1] != "R"))
                return null;
            return new ConnectionFrame(p[0], p[2], p[1] == "R");
        }
    }
}
