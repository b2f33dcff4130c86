using QuabeLor.Applications.Hard;
using QuabeLor.Hardware;
using QuabeLor.Business.Config.RedeSIGE.Postos;

namespace QuabeLor.Business.Hardware.Perifericos
{
    /// <summary>
    /// A device configured for this workstation (PostoHardware), as the application's hardware
    /// list holds it.
    /// </summary>
    public class Sige3Periferico : Periferico
    {
        public Sige3Periferico(PostoHardware hardware)
        {
            ID = hardware.ID;
            Nome = hardware.Nome;
            Tipo = hardware.Tipo;
            refAcessoPonto = hardware.refAcessoPonto;
            io = hardware.InOut;
        }

        /// <summary>
        /// The reader types (Leitor*) read cards.
        /// </summary>
        public override bool IsCardReader
        {
            get
            {
                return Tipo == HardwareTipos.LeitorBiometrico || Tipo == HardwareTipos.LeitorSerialBiometrico
                    || Tipo == HardwareTipos.LeitorBiometricoCartao || Tipo == HardwareTipos.LeitorBIProgramaveis;
            }
        }
    }
}
