/*
 * Turns a ProdutoRestricaoTipos value into a MioResources label. It covers the seven kinds the
 * discount overload has, plus Comparticipado and Armazem, and returns the Seleccionar text for
 * anything else.
 */
using QuabeLor.Strings;
using QuabeLor.Business.Produtos.Restricoes;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(ProdutoRestricaoTipos t)
        {
            switch (t)
            {
                case ProdutoRestricaoTipos.Utilizador:
                    return MioResources.Utilizador;
                case ProdutoRestricaoTipos.Grupo:
                    return MioResources.Grupo;
                // Escalão, which has an accent, reads the Escalao key, while Armazem and
                // Comparticipado read keys of their own spelling.
                case ProdutoRestricaoTipos.Escalão:
                    return MioResources.Escalao;
                case ProdutoRestricaoTipos.Ciclo:
                    return MioResources.Ciclo;
                case ProdutoRestricaoTipos.Comparticipado:
                    return MioResources.Comparticipado;
                case ProdutoRestricaoTipos.Ano:
                    return MioResources.Ano;
                case ProdutoRestricaoTipos.Armazem:
                    return MioResources.Armazem;
                case ProdutoRestricaoTipos.Turma:
                    return MioResources.Turma;
                case ProdutoRestricaoTipos.Classe:
                    return MioResources.Classe;
            }

            // An undefined cast number also ends here.
            return MioResources.Seleccionar;
        }
    }
}
