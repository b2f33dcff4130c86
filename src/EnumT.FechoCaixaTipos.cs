/*
 * Turns a FechoCaixaTipos value into its label. Each of the four cases reads a MioResources key
 * spelled differently from the member name, for example FechoCaixa reads Fecho_de_caixa.
 */
using QuabeLor.Strings;
using QuabeLor.Business.Documentos.FechosCaixa;





namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(FechoCaixaTipos tipofecho)
        {
            switch (tipofecho)
            {
                case FechoCaixaTipos.FechoCaixa:
                    return MioResources.Fecho_de_caixa;
                case FechoCaixaTipos.ConsultaSaldo:
                    return MioResources.ConsultaDeSaldo;
                case FechoCaixaTipos.AbrirCaixa:
                    return MioResources.Abertura_de_caixa;
                case FechoCaixaTipos.Levantamento:
                    return MioResources.Levantamento;
    
            }

            // Unlisted values return an empty string.
            return "";
        }

    }
}
