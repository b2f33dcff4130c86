/*
 * Maps a TerceiroTipos value to the Cliente or Fornecedor resource, and every other value,
 * including an undefined cast number, to the Seleccionar text.
 */
using QuabeLor.Strings;
using QuabeLor.Types.Enums2;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(TerceiroTipos t)
        {
            switch (t)
            {
                case TerceiroTipos.Cliente:
                    return MioResources.Cliente;
                case TerceiroTipos.Fornecedor:
                    return MioResources.Fornecedor;
 
            }
            return MioResources.Seleccionar;

        }
    }
}
