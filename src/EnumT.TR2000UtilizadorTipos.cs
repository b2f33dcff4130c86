/*
 * Maps a TR2000UtilizadorTipos value to the Utilizador or Grupo resource, and any other value to
 * the Seleccionar placeholder.
 */
using QuabeLor.Business.Tr2000;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(TR2000UtilizadorTipos tipo)
        {
            switch (tipo)
            {
                case TR2000UtilizadorTipos.Utilizador:
                    return MioResources.Utilizador;
                case TR2000UtilizadorTipos.Grupo:
                    return MioResources.Grupo;
            }
            return MioResources.Seleccionar;
        }


    }
}
