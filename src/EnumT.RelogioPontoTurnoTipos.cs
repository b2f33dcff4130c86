/*
 * Maps a RelogioPontoTurnoTipos value to the Fixo or PerfilHorario resource and returns an empty
 * string for anything else. Perfil_horario reads a key without the underscore.
 */
using QuabeLor.Strings;
using QuabeLor.Business.TempoIO;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(RelogioPontoTurnoTipos t)
        {
            switch (t)
            {
                case RelogioPontoTurnoTipos.Fixo:
                    return MioResources.Fixo;
                case RelogioPontoTurnoTipos.Perfil_horario:
                    return MioResources.PerfilHorario;

            }
            return "";
        }
    }
}
