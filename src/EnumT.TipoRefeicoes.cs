/*
 * Returns a fixed literal for each of the two TipoRefeicoes members, bypassing MioResources, and
 * an empty string for any other value.
 */
using QuabeLor.Business.Menus;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(TipoRefeicoes t)
        {
            switch (t)
            {
                case TipoRefeicoes.Refeicoes:
                    return "Refeições";
                case TipoRefeicoes.Menus:
                    return "Menus seleção na linha";
         
            }
            return "";
        }

    }
}
