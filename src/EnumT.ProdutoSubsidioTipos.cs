/*
 * Labels a ProdutoSubsidioTipos value as Parcial, Total or PrecoMedioCusto, using the MioResources
 * string of the same name.
 */
using QuabeLor.Business.Produtos;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(ProdutoSubsidioTipos t)
        {
            switch (t)
            {
                case ProdutoSubsidioTipos.Parcial:
                    return MioResources.Parcial;
                case ProdutoSubsidioTipos.Total:
                    return MioResources.Total;
                case ProdutoSubsidioTipos.PrecoMedioCusto:
                    return  MioResources.PrecoMedioCusto;
            }

            // Unlisted values give an empty string.
            return "";
        }
    }
}
