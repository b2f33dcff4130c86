using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Hardware.TerminaisTPA
{
    /// <summary>
    /// A card-payment (TPA) terminal: its name and the account plan its payments go to.
    /// </summary>
    public class TerminalTPA : tblTerminalTPA
    {
        public TerminalTPA(Sige3Database db)
            : base(db)
        {
        }
    }
}
