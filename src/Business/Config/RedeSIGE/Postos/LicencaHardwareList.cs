using QuabeLor.Copyright;
using QuabeLor.Data.Sige3;
using QuabeLor.Hardware;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    public class LicencaHardwareList : corLicencaHardwareList<LicencaHardware>
    {
        public LicencaHardwareList(Sige3Database db) : base(db) { }

        protected override LicencaHardware CreateItem(Sige3Database database)
        {
            return new LicencaHardware(database);
        }

        /// <summary>
        /// How many devices of that type the stored keys license: the licence counts of the valid
        /// keys of that type. Keys are read by QuabeLor.Copyright.
        /// </summary>
        public static int ValidarLicenca(HardwareTipos tipo)
        {
            var l = new LicencaHardwareList(Sige3AppBase.Database);
            l.SelectAll();
            int n = 0;
            foreach (LicencaHardware lh in l)
            {
                if (lh.HardwareTipo != (int)tipo) continue;
                var chave = new ChaveUtilizacao(lh.Chave);
                if (chave.IsValid()) n += chave.NumeroLicencas;
            }
            return n;
        }
    }
}
