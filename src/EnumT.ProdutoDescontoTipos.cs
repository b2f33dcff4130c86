/*
 * Labels a ProdutoDescontoTipos value with a MioResources string. Its seven cases read the same
 * resources as the matching ProdutoRestricaoTipos members, so a discount and a restriction of the
 * same kind show identical text.
 */
using QuabeLor.Business.Produtos.Desconto;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(ProdutoDescontoTipos t)
        {
            switch (t)
            {
                case ProdutoDescontoTipos.Utilizador:
                    return MioResources.Utilizador;
                case ProdutoDescontoTipos.Grupo:
                    return MioResources.Grupo;
                // The accented member Escalão reads the unaccented Escalao key.
                case ProdutoDescontoTipos.Escalão:
                    return MioResources.Escalao;
                case ProdutoDescontoTipos.Ciclo:
                    return MioResources.Ciclo;
                case ProdutoDescontoTipos.Ano:
                    return MioResources.Ano;
                case ProdutoDescontoTipos.Turma:
                    return MioResources.Turma;
                case ProdutoDescontoTipos.Classe:
                    return MioResources.Classe;
             
            }

            // Unlisted values give the Seleccionar placeholder.
            return MioResources.Seleccionar;
        }
    }
}
