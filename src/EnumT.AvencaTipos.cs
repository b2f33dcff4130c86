/*
 * Converts an AvencaTipos value to its MioResources label. Accented member names map to unaccented
 * keys, so Diária reads Diaria and Unica_diária reads UnicaDiaria.
 */
using QuabeLor.Business.Utilizadores.Avencas;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(AvencaTipos t)
        {
            switch (t)
            {
                case AvencaTipos.Normal:
                    return MioResources.Normal;
                case AvencaTipos.Diária:
                    return MioResources.Diaria;
                case AvencaTipos.Unica_diária:
                    return MioResources.UnicaDiaria;
                case AvencaTipos.Unica_periodo:
                    return MioResources.UnicaPeriodo;
                
            }
            // Anything not listed, including an undefined cast number, returns the Seleccionar
            // placeholder.
            return MioResources.Seleccionar;
            
        }
    }
}
