/*
 * Maps a GestaoPinTipos value to a MioResources label and returns an empty string for unlisted
 * values.
 */
using QuabeLor.Business.Utilizadores;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(GestaoPinTipos tipo)
        {
            switch (tipo)
            {
                // Aluno is displayed with the Utilizador resource, not with a key named after the
                // member.
                case GestaoPinTipos.Aluno:
                    return MioResources.Utilizador;
                case GestaoPinTipos.Encarregado_educacao:
                    return MioResources.EncarregadoEducacao;
            }
            return "";
        }


    }
}
