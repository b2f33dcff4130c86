/*
 * Labels a RefeicaoMarcacaoTipos value. Marcacao and Consumo read MioResources, while Anulacao and
 * AnulacaoConsumo return literals fixed in the code.
 */
using QuabeLor.Business.Refeicoes;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(RefeicaoMarcacaoTipos tipo)
        {
            switch (tipo)
            {
                case RefeicaoMarcacaoTipos.Marcacao:
                    return MioResources.Marcacao;
                case RefeicaoMarcacaoTipos.Consumo:
                    return MioResources.Consumo;
                case RefeicaoMarcacaoTipos.Anulacao:
                    return "Anulação";
                case RefeicaoMarcacaoTipos.AnulacaoConsumo:
                    return "Anulação de consumo";
                // Any other value, including an undefined cast number, returns an empty string.
                default:
                    return "";
            }
        }

    }
}
