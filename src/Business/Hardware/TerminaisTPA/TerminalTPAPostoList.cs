/*
 * Typed list of terminal-workstation links. Its static helper returns the terminals themselves for
 * a workstation, not the link rows.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Hardware.TerminaisTPA
{
    /// <summary>
    /// Terminal-workstation links.
    /// </summary>
    public class TerminalTPAPostoList : tblTerminalTPAPostoList<TerminalTPAPosto>
    {
        public TerminalTPAPostoList(Sige3Database db)
            : base(db)
        {
        }

        protected override TerminalTPAPosto CreateItem(Sige3Database database)
        {
            return new TerminalTPAPosto(database);
        }

        /// <summary>
        /// The card-payment terminals of a workstation.
        /// </summary>
        public static TerminalTPAList GetTPAListbyPosto(long postoId)
        {
            // The result is a TerminalTPAList read from the application database, so callers get
            // terminals, not links.
            TerminalTPAList l = new TerminalTPAList(Sige3AppBase.Database);
            l.SelectByPosto(postoId);
            return l;
        }
    }
}
