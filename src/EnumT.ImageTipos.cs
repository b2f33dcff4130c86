/*
 * Labels an ImageTipos value with a MioResources string whose key differs from the member name,
 * for example Portal reads ImagensPortal.
 */
using QuabeLor.Strings;

using QuabeLor.Types.Enums2;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(ImageTipos t)
        {
            switch (t)
            {
                case ImageTipos.Portal:
                    return MioResources.ImagensPortal;
                case ImageTipos.Utilizador:
                    return MioResources.FotosUtilizadores;
                case ImageTipos.Produto:
                    return MioResources.ImagensProdutos;
 
            }
            // Unlisted values give the Seleccionar text.
            return MioResources.Seleccionar;

        }
    }
}
