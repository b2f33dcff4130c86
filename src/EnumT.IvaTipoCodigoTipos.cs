/*
 * Converts an IvaTipoCodigoTipos value into a MioResources label; Intermédia reads the unaccented
 * Intermedia key.
 */
using QuabeLor.Strings;
using QuabeLor.Business.Taxes.IVA;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(IvaTipoCodigoTipos i)
        {
            switch (i)
            {
                case IvaTipoCodigoTipos.Intermédia:
                    return MioResources.Intermedia;
                case IvaTipoCodigoTipos.Normal:
                    return MioResources.Normal;
                case IvaTipoCodigoTipos.Reduzida:
                    return MioResources.Reduzida;
                case IvaTipoCodigoTipos.Isenta:
                    return MioResources.Isenta;
                // Seleccionar has its own case, so it shows the Seleccionar text, while unknown
                // values go to Outras below instead.
                case IvaTipoCodigoTipos.Seleccionar:
                    return MioResources.Seleccionar;
            }

            return MioResources.Outras;
        }
    }
}
