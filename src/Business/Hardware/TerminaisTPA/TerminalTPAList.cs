using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Hardware.TerminaisTPA
{
    /// <summary>
    /// Card-payment terminals, e.g. those of a workstation.
    /// </summary>
    public class TerminalTPAList : tblTerminalTPAList<TerminalTPA>
    {
        public TerminalTPAList(Sige3Database db)
            : base(db)
        {
        }

        protected override TerminalTPA CreateItem(Sige3Database database)
        {
            return new TerminalTPA(database);
        }
    }
}
