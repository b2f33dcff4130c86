/*
 * Turns a SuplementosPeriodicidades value into a label, using the same seven MioResources strings
 * as the Periodicidades overload in a different case order, so matching member names show the same
 * text.
 */
using QuabeLor.Strings;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(SuplementosPeriodicidades t)
        {
            switch (t)
            {
                case SuplementosPeriodicidades.Total:
                    return MioResources.Total;
                case SuplementosPeriodicidades.Diária:
                    return MioResources.Diaria;
                case SuplementosPeriodicidades.Semanal:
                    return MioResources.Semanal;
                case SuplementosPeriodicidades.Mensal:
                    return MioResources.Mensal;
                case SuplementosPeriodicidades.Anual:
                    return MioResources.Anual;
                case SuplementosPeriodicidades.Ano_Lectivo:
                    return MioResources.AnoLectivo;
                case SuplementosPeriodicidades.Manha_Tarde:
                    return MioResources.Manha_Tarde;
                
            }

            // Unlisted values yield an empty string, the same fallback the Periodicidades overload
            // uses.
            return "";
        }
    }
}
