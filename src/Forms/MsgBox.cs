using System.Diagnostics;
using System.Windows.Forms;

namespace QuabeLor.Forms
{
    /// <summary>
    /// Messages to the operator. The back end runs with no screen, so a message goes to the trace
    /// log and a question is answered by nobody: it counts as declined.
    /// </summary>
    public static class MsgBox
    {
        public static void ShowError(string msg)
        {
            Trace.TraceError(msg ?? "");
        }

        public static void ShowInfo(string msg)
        {
            Trace.TraceInformation(msg ?? "");
        }

        /// <summary>
        /// Logs the question; with no one to say yes, the answer is no.
        /// </summary>
        public static bool AskYesOrNo(string msg)
        {
            return Go(MsgTipo.Question, msg, MsgBots.Yes | MsgBots.No) == DialogResult.Yes;
        }

        /// <summary>
        /// Logs the message. A message offering No gets No, one offering only Yes gets Yes.
        /// </summary>
        public static DialogResult Go(MsgTipo tipo, string msg, MsgBots bots)
        {
            if (tipo == MsgTipo.Aviso) Trace.TraceWarning(msg ?? "");
            else Trace.TraceInformation(msg ?? "");
            if ((bots & MsgBots.No) == MsgBots.No) return DialogResult.No;
            return DialogResult.Yes;
        }
    }
}
