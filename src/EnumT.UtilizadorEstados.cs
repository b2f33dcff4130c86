/*
 * Labels a UtilizadorEstados value with the Activo or Inactivo resource, and any other value,
 * including an undefined cast number, with the Seleccionar text.
 */
using QuabeLor.Strings;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(UtilizadorEstados t)
        {
            switch (t)
            {
                 case UtilizadorEstados.Activo:
                    return MioResources.Activo;
                case UtilizadorEstados.Inactivo:
                    return MioResources.Inactivo;
                     
            }
            return MioResources.Seleccionar;

        }
       
    }
}
