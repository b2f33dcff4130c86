/*
 * Returns the MioResources label for an EmentaTipos value: Sopa, Prato, Sobremesa or Outro, each
 * read from a key of the same name.
 */
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(EmentaTipos t)
        {
            switch (t)
            {
                case EmentaTipos.Sopa:
                    return MioResources.Sopa;
                case EmentaTipos.Prato:
                    return MioResources.Prato;
                case EmentaTipos.Sobremesa:
                    return MioResources.Sobremesa;
                case EmentaTipos.Outro:
                    return MioResources.Outro;
            }
            // Unlisted values yield the Seleccionar placeholder.
            return MioResources.Seleccionar;
        }
    }
}
