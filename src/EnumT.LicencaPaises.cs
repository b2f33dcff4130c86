/*
 * Turns a LicencaPaises value into its MioResources label. Seleccionar and Default have explicit
 * cases, and Default reads the PorDefeito key.
 */
using QuabeLor.Business.Licences;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(LicencaPaises t)
        {
            switch (t)
            {
                case LicencaPaises.Seleccionar:
                    return MioResources.Seleccionar;
                case LicencaPaises.Default:
                    return MioResources.PorDefeito;
                case LicencaPaises.Portugal:
                    return MioResources.Portugal;
                case LicencaPaises.Brasil:
                    return MioResources.Brasil;
                case LicencaPaises.Angola:
                    return MioResources.Angola;
                case LicencaPaises.Espanha:
                    return MioResources.Espanha;
            }
            // A value with no case, such as a number cast to LicencaPaises, returns an empty
            // string, unlike Seleccionar, which returns its label.
            return "";
        }

    }
}
