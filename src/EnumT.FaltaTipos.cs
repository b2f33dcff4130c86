/*
 * Labels a FaltaTipos value with the matching MioResources string for Ferias, Falta or HorasExtra.
 */
using QuabeLor.Strings;
using QuabeLor.Business.TempoIO;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(FaltaTipos t)
        {
            switch (t)
            {
                case FaltaTipos.Ferias:
                    return MioResources.Ferias;
                case FaltaTipos.Falta:
                    return MioResources.Falta;
                case FaltaTipos.HorasExtra:
                    return MioResources.HorasExtra;

            }
            // Values outside these three come back as an empty string.
            return "";
        }
    }
}
