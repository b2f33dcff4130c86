/*
 * Labels a MotivoTipos value with a MioResources string. Underscored or accented member names map
 * to compact keys, for example Substituição_de_cartão reads SubstituicaoCartao.
 */
using QuabeLor.Business.Motivos;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(MotivoTipos m)
        {
            switch (m)
            {
                case MotivoTipos.Registo_Manual:
                    return MioResources.RegistoManual;
                case MotivoTipos.Substituição_de_cartão:
                    return MioResources.SubstituicaoCartao;
                case MotivoTipos.Registo_de_Visitante:
                    return MioResources.RegistoVisitante;
                // Falta and Férias read the same Falta and Ferias resources as the FaltaTipos
                // overload, so both enums show matching text.
                case MotivoTipos.Falta:
                    return MioResources.Falta;
                case MotivoTipos.Férias:
                    return MioResources.Ferias;
            }
            // Values without a case return the Seleccionar placeholder.
            return MioResources.Seleccionar;            
        }
    }
}
