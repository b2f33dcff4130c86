/*
 * Returns the MioResources label for a PeriodoTipos value; each of the five members reads a key of
 * the same name.
 */
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Strings;


namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(PeriodoTipos t)
        {
            switch (t)
            {
                case PeriodoTipos.Almoco:
                    return MioResources.Almoco;
                case PeriodoTipos.Lanche:
                    return MioResources.Lanche;
                case PeriodoTipos.Jantar:
                    return MioResources.Jantar;
                case PeriodoTipos.PequenoAlmoco:
                    return MioResources.PequenoAlmoco;
                case PeriodoTipos.Outro:
                    return MioResources.Outro;
            }

            // Unlisted values yield an empty string rather than the Seleccionar text.
            return "";
        }
    }
}
