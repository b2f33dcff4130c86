/*
 * Returns the MioResources label for an AlergenicoTipos value, with a placeholder for anything the
 * switch does not list.
 */
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(AlergenicoTipos t)
        {
            switch (t)
            {
                case AlergenicoTipos.Contem:
                    return MioResources.Contem;
                case AlergenicoTipos.NaoTem:
                    return MioResources.NaoTem;
                case AlergenicoTipos.PodeConter:
                    return MioResources.PodeConter;
                // SemInformacao reads the longer SemInformacaoDisponivel resource, so this key
                // differs from the member name.
                case AlergenicoTipos.SemInformacao:
                    return MioResources.SemInformacaoDisponivel;
            }
            // Values that match no case, such as an undefined cast number, come back as the
            // Seleccionar text.
            return MioResources.Seleccionar;
        }
    }
}
