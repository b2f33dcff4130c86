/*
 * Names a CartaoTipoTecnologia value for display. Four members read MioResources, while
 * CodigoBarras, Legic and UHF return literals fixed in the code.
 */
using QuabeLor.Strings;
using QuabeLor.Types.Enums;
using QuabeLor.Business.Utilizadores.Contas;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(CartaoTipoTecnologia t)
        {
            switch (t)
            {
                case CartaoTipoTecnologia.Magnetico:
                    return MioResources.Magnetico;
                case CartaoTipoTecnologia.RF_125:
                    return MioResources.RF_125;
                case CartaoTipoTecnologia.PicoTag:
                    return MioResources.PicoTag;
                case CartaoTipoTecnologia.MiFare:
                    return MioResources.MiFare;
                case CartaoTipoTecnologia.CodigoBarras:
                    // These three literals bypass MioResources, so they stay the same whatever the
                    // resource files contain.
                    return "Código barras";
                case CartaoTipoTecnologia.Legic:
                    return "Legic";
                case CartaoTipoTecnologia.UHF:
                    return "UHF";
            }
            // An undefined value falls back to the Seleccionar resource.
            return MioResources.Seleccionar;

        }
    }
}
