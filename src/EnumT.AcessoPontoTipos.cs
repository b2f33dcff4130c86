/*
 * Turns an AcessoPontoTipos value into its MioResources label for Geral, Feminino or Masculino.
 */
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(AcessoPontoTipos t)
        {

            switch (t)
            {
                case AcessoPontoTipos.Geral:
                    return MioResources.Geral;
                case AcessoPontoTipos.Feminino:
                    return MioResources.Feminino;
                case AcessoPontoTipos.Masculino:
                    return MioResources.Masculino;
            }
            // Any other value, including an undefined cast number, yields an empty string rather
            // than a placeholder label.
            return "";          
             
        }
    }
}
