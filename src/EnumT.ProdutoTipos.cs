/*
 * Gives the label for a ProdutoTipos value. Thirteen members read MioResources strings and AAAF
 * returns a fixed literal; anything else returns the Seleccionar placeholder.
 */
using QuabeLor.Strings;
using QuabeLor.Business.Produtos;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(ProdutoTipos t)
        {
            switch (t)
            {
                case ProdutoTipos.Produto:
                    return MioResources.Produto;
                case ProdutoTipos.Servico:
                    return MioResources.Servico;
                case ProdutoTipos.Refeicao:
                    return MioResources.Refeicao;
                case ProdutoTipos.Prolongamento:
                    return MioResources.Prolongamento;
                case ProdutoTipos.ProlongamentoAvulso:
                    return MioResources.ProlongamentoAvulso;
                case ProdutoTipos.BilheteAutocarro:
                    return MioResources.BilheteAutocarro;
                case ProdutoTipos.PasseAutocarro:
                    return MioResources.PasseAutocarro;
                case ProdutoTipos.Bilhete:
                    return MioResources.Bilhete;
                case ProdutoTipos.Transportes:
                    return MioResources.Transportes;
                // ParquePrePago reads a resource of its own name, while ParquePosPago below reads
                // the shorter PosPago key, the same one the ParqueProdutoTipos overload uses.
                case ProdutoTipos.ParquePrePago:
                    return MioResources.ParquePrePago;
                case ProdutoTipos.ParquePosPago:
                    return MioResources.PosPago;
                case ProdutoTipos.Outros:
                    return MioResources.Outros;
                case ProdutoTipos.MateriaPrima:
                    return MioResources.MateriaPrima;
                // This text is returned as written, not from MioResources, so resource edits leave
                // it unchanged.
                case ProdutoTipos.AAAF:
                    return "AAAF";
            }

            // Any value with no case, including a cast number, gets the Seleccionar text.
            return MioResources.Seleccionar;
        }
    }
}
