/*
 * Turns a ContaTipos account kind into a label. Eight members read MioResources strings, and
 * Suplemento reads the plural Suplementos key. SIGA and POSUTI return literal text that no
 * resource edit can change.
 */
using QuabeLor.Strings;
using QuabeLor.Business.Utilizadores.Contas;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(ContaTipos tipo) 
        {

            switch (tipo)
            {
                case ContaTipos.Normal:
                    return MioResources.Normal;
                case ContaTipos.Subsidiada:
                    return MioResources.Subsidiada;
                case ContaTipos.VisitaEstudo:
                    return MioResources.VisitaEstudo;
                case ContaTipos.ArtigosApoio:
                    return MioResources.ArtigosApoio;
                case ContaTipos.ManuaisEscolares:
                    return MioResources.ManuaisEscolares;
                case ContaTipos.SMS:
                    return MioResources.SMS;
                case ContaTipos.AutoConsumo:
                    return MioResources.AutoConsumo;
                case ContaTipos.Suplemento:
                    return MioResources.Suplementos;
                case ContaTipos.SIGA:
                    return "SIGA";
                case ContaTipos.POSUTI:
                    // POSUTI does not show its own name; it returns a fixed phrase written in the
                    // code.
                    return "Para Faturação";
            }
            // Values with no case, such as an undefined cast number, give the Seleccionar
            // placeholder.
            return MioResources.Seleccionar;

        }

    }
}
