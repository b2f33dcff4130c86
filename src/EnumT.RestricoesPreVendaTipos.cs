/*
 * Labels a RestricoesPreVendaTipos value with the Escalao, Grupo or Classe resource, the same
 * strings the product restriction and discount overloads use for these kinds.
 */
using QuabeLor.Business.Menus;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
       
        public static string ToString(RestricoesPreVendaTipos t)
        {
            switch (t)
            {
                case RestricoesPreVendaTipos.Escalao:
                    return MioResources.Escalao;
                case RestricoesPreVendaTipos.Grupo:
                    return MioResources.Grupo;
                case RestricoesPreVendaTipos.Classe:
                    return MioResources.Classe;
            }
            // Unlisted values return an empty string.
            return "";
        }
        

    }
}
