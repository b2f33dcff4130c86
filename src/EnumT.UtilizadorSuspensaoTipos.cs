/*
 * Labels a UtilizadorSuspensaoTipos value: Autocarro reads its own resource, and every other
 * value, defined or not, reads Geral.
 */
using QuabeLor.Business.Utilizadores.Suspensoes;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(UtilizadorSuspensaoTipos t)
        {
            switch (t)
            {
                case UtilizadorSuspensaoTipos.Autocarro:
                    return MioResources.Autocarro;
            }
            return MioResources.Geral;
        }
    }
}
