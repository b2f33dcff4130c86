/*
 * Names a TerminalTipos value with a MioResources string whose key differs from the member name,
 * for example Can reads PlacaRedeCAN and Suprema reads Biometria.
 */
using QuabeLor.Business.Acessos;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {

        public static string ToString(TerminalTipos t)
        {
            switch (t)
            {
                case TerminalTipos.Ethernet:
                    return  MioResources.PlacaRedeEthernet;
                case TerminalTipos.MXreader:
                    return  MioResources.PlacaMxReader;
                case TerminalTipos.Can:
                    return  MioResources.PlacaRedeCAN;
                case TerminalTipos.Suprema:
                    return MioResources.Biometria; 
            }
            // Unlisted values give the Seleccionar placeholder.
            return  MioResources.Seleccionar;
        }


 
    }
}
