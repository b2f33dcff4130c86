/*
 * Labels a TipoLeituraCartoes value. The two card members read MioResources, while QrCode returns
 * the literal "QRCode", which is capitalised differently from the member name.
 */
using QuabeLor.Hardware;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(TipoLeituraCartoes t)
        {

            switch (t)
            {
                case TipoLeituraCartoes.CartaoMagnetico:
                    return MioResources.CartaoMagnetico;
                case TipoLeituraCartoes.CartaoRF:
                    return MioResources.CartaoRF;
                case TipoLeituraCartoes.QrCode:
                    return "QRCode";

            }

            // Unlisted values give Seleccionar.
            return MioResources.Seleccionar;
        }
    }
}
