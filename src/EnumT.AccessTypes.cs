/*
 * Maps each AccessTypes value to a display string from MioResources, with one switch arm per
 * member. It is one piece of the partial EnumT class, whose overloads all turn an enum value into
 * text and are chosen by the argument's enum type.
 */
using QuabeLor.Types.Enums2;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(AccessTypes t)
        {
            switch (t)
            {
                case AccessTypes.Nao_saiu:
                    return MioResources.Nao_saiu;

                case AccessTypes.Alternar:
                    return MioResources.Alternar;

                case AccessTypes.Identificacao:
                    return MioResources.Identificacao;

                case AccessTypes.Nao_entrou:
                    return MioResources.Nao_entrou;

                case AccessTypes.Indefinido:
                    return MioResources.Indefinido;

                case AccessTypes.Entrada:
                    return MioResources.Entrada;

                case AccessTypes.Saida:
                    return MioResources.Saida;

                case AccessTypes.Falta:
                    return MioResources.Falta;

                // Any value without its own case returns the Outras resource rather than an empty
                // string, including a number cast to AccessTypes that matches no member.
                default:
                    return MioResources.Outras;
            }
        }
    }
}
