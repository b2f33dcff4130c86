using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Hardware.TerminaisTPA
{
    /// <summary>
    /// Which workstation a card-payment terminal serves.
    /// </summary>
    public class TerminalTPAPosto : tblTerminalTPAPosto
    {
        public TerminalTPAPosto(Sige3Database db)
            : base(db)
        {
        }
    }
}
