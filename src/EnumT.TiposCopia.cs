/*
 * Maps a TiposCopia value to the Preto or Cores resource, and any other value to the Seleccionar
 * placeholder.
 */
using QuabeLor.Strings;
using QuabeLor.Types.Enums2;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(TiposCopia t)
        {
            switch (t)
            {
                case TiposCopia.Preto:
                    return MioResources.Preto;
                case TiposCopia.Cores:
                    return MioResources.Cores;
            }
            return MioResources.Seleccionar;
        }
    }
}
