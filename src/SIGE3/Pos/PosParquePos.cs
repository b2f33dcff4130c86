/*
 * Validates and sells a ParquePOS product for a user together with a list of parking accesses.
 * Sell adds the product to the session only after CanSell is ok.
 */
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Pos;
using QuabeLor.Business.Utilizadores.Contas;

namespace QuabeLor.Sige3.Pos
{
    public class PosParquePos
    {
        public static ParqueVendaResult CanSell(Utilizador ut, Produto p, AcessoParqueList lista)
        {
            if (ut == null) return ParqueVendaResult.UtilizadorNull();
            if (p == null) return ParqueVendaResult.ProdutoNull();
            // Checks run in order and the first failure returns: user, product, a non-empty access
            // list, the general product rule (normal account, the user's escalão, quantity 1),
            // product type, then the user-specific ParquePOS rule.
            if (lista == null || lista.Count == 0) return ParqueVendaResult.MovimentosNull();
            
            ProdutoVendaResult r = p.GetBusiness().CanSell(ut, ut.GetConta(ContaTipos.Normal), ut.GetBusiness().GetEscalaoProduto(), 1, false, true);

            if (!r.IsOk()) return ParqueVendaResult.ErrorMessage(r.ErrorMsg);
            if (p.Tipo != ProdutoTipos.ParquePOS) return ParqueVendaResult.ProdutoTipoErrado();
            if (!ut.CanSellPosParque(p)) return ParqueVendaResult.NaoPodeComprar();

            return ParqueVendaResult.Ok();
        }


        public static ParqueVendaResult Sell(PosSession session, Utilizador ut, Produto p, AcessoParqueList lista)
        {
            ParqueVendaResult r = CanSell(ut, p, lista);
            if (!r.IsOk())  return r;
           
            // The access list goes into the session together with the product.
            session.AddProduct(new ProdutoParquePos(p, lista));
            return ParqueVendaResult.Ok();
        }





    
    
    }
}
