/*
 * Describes a REAPTransactionStatus with fixed literal strings written in the code, not with
 * MioResources, so none of these texts come from the resource files.
 */
using QuabeLor.Strings;

using QuabeLor.Business.REAP.Enums;




namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(REAPTransactionStatus tipo)
        {
            switch (tipo)
            {
                case REAPTransactionStatus.UtilizadorInvalido:
                    return "Utilizador inválido";
                case REAPTransactionStatus.UtilizadorInativo:
                    return "Utilizador inativo";
                case REAPTransactionStatus.CartaoInvalido:
                    return "Cartão inválido";
                case REAPTransactionStatus.ClasseInvalida:
                    return "Classe inválida";
                case REAPTransactionStatus.Completo:
                    return "Completo";
                case REAPTransactionStatus.Desconhecido:
                    return "Desconhecido";
                default:
                    // Unlisted members fall back to the enum's own Enum.ToString, so a member
                    // without a case shows its identifier as written rather than an empty string.
                    return tipo.ToString();
            }
        }
    }
}
