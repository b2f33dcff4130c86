/*
 * Labels a ProdutoGrupoTipos value with a MioResources string. Underscored or accented names map
 * to compact keys, for example Bus_Ticket reads BusTicket and Refeições reads Refeicoes.
 */
using QuabeLor.Business.Produtos.Grupos;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(ProdutoGrupoTipos t)
        {
            switch (t)
            {
                case ProdutoGrupoTipos.Seleccionar:
                    return MioResources.Seleccionar;
                case ProdutoGrupoTipos.Outro:
                    return MioResources.Outro;
                case ProdutoGrupoTipos.Refeições:
                    return MioResources.Refeicoes;
                case ProdutoGrupoTipos.Bus_Ticket:
                    return MioResources.BusTicket;
                case ProdutoGrupoTipos.Bus_Passe:
                    return MioResources.BusPasse;
                // Seleccionar and every value without a case both return the Seleccionar text, so
                // the result alone cannot tell them apart.
                default:
                    return MioResources.Seleccionar;
            }
        }
    }
}
