using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    /// <summary>
    /// A licence key (Chave) for devices of one type (HardwareTipo).
    /// </summary>
    public class LicencaHardware : corLicencaHardware
    {
        public LicencaHardware(Sige3Database db) : base(db) { }

        public override IDBEntityListBase GetListInstance()
        {
            return new LicencaHardwareList(Database);
        }
    }
}
