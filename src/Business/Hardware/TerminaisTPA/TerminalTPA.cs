using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Planos;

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

        /// <summary>
        /// The account plan the terminal's payments go to (null when none).
        /// </summary>
        public Plano Plano
        {
            get { return refPlano == 0 ? null : Plano.GetByID(Database, refPlano); }
        }
    }
}
