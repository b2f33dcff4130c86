/*
 * Converts a ParqueProdutoTipos value to the Normal, PosPago or PrePago MioResources label.
 */
using QuabeLor.Strings;
using QuabeLor.Types.Enums;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(ParqueProdutoTipos t)
        {
            switch (t)
            {
                case ParqueProdutoTipos.Normal:
                    return MioResources.Normal;
                case ParqueProdutoTipos.PosPago:
                    return MioResources.PosPago;
                case ParqueProdutoTipos.PrePago:
                    return MioResources.PrePago;
            }
            // Any other value, including an undefined cast number, returns the Seleccionar text.
            return MioResources.Seleccionar;
        }
    }
}
