/*
 * Maps a SenhaTipos value to the MioResources string named after it (PrevF, PAE or FPost) and any
 * other value to an empty string.
 */
using QuabeLor.Business.Senhas;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(SenhaTipos t)
        {
            switch (t)
            {
                case SenhaTipos.PrevF:
                    return MioResources.PrevF;
                case SenhaTipos.PAE:
                    return MioResources.PAE;
                case SenhaTipos.FPost:
                    return MioResources.FPost;
            }
            return "";
        }
    }
}
