using QuabeLor.Types.Enums2;
using QuabeLor.Types.MxsBase;

namespace QuabeLor.MSGBase
{
    /// <summary>
    /// A security signal raised at an access point (alarm, tamper …), with the direction of the
    /// access it concerns and where it was raised.
    /// </summary>
    public class MsgSecurity
    {
        private readonly AccessLocal _local;

        public MsgSecurity(AccessLocal local, AccessTypes tipo, SecuritySinal sinal)
        {
            _local = local;
            Tipo = tipo;
            Sinal = sinal;
        }

        public AccessTypes Tipo { get; private set; }

        public SecuritySinal Sinal { get; private set; }
    }
}
