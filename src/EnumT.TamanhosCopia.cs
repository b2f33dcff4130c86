/*
 * Returns A4, A3 or A5 as a literal for a TamanhosCopia value; only the fallback reads
 * MioResources, where it gives the Seleccionar text.
 */
using QuabeLor.Strings;
using QuabeLor.Types.Enums2;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(TamanhosCopia t)
        {
            switch (t)
            {
                case TamanhosCopia.A4:
                    return "A4";
                case TamanhosCopia.A3:
                    return "A3";
                case TamanhosCopia.A5:
                    return "A5";
            }
            return MioResources.Seleccionar;
        }
    }
}
