/*
 * Holds two overloads: Periodicidades, with seven cases, and PeriodicidadeDia, with Manha and
 * Tarde. Both read MioResources strings and return an empty string for unlisted values.
 */
using QuabeLor.Strings;
using QuabeLor.Sige3.ArtigosApoio;
 

 

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(Periodicidades t)
        {
            switch (t)
            {
                case Periodicidades.Total:
                    return MioResources.Total;
                case Periodicidades.Semanal:
                    return MioResources.Semanal;
                case Periodicidades.Mensal:
                    return MioResources.Mensal;
                // Accented or underscored member names map to plain keys, so Diária reads Diaria
                // and Ano_Lectivo reads AnoLectivo.
                case Periodicidades.Diária:
                    return MioResources.Diaria;
                case Periodicidades.Ano_Lectivo:
                    return MioResources.AnoLectivo;
                case Periodicidades.Anual:
                    return MioResources.Anual;
                // Manha_Tarde reads its own combined resource rather than joining the Manha and
                // Tarde strings used by the overload below.
                case Periodicidades.Manha_Tarde:
                    return MioResources.Manha_Tarde;
                
                    
            }

            return "";
        }
        public static string ToString(PeriodicidadeDia t)
        {
            switch (t)
            {
                case PeriodicidadeDia.Manha:
                    return MioResources.Manha;
                case PeriodicidadeDia.Tarde:
                    return MioResources.Tarde;


            }

            return "";
        }
    }
}
