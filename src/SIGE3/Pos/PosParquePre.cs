/*
 * Follows the same sell flow as PosParquePos for ParquePRE products, but with no access list and
 * no user-specific parking check.
 */
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Pos;
using QuabeLor.Business.Utilizadores.Contas;

namespace QuabeLor.Sige3.Pos
{
    public class PosParquePre
	{
		public static ParqueVendaResult CanSell(Utilizador ut, Produto p)
		{
			if (ut == null) return ParqueVendaResult.UtilizadorNull();
			if (p == null) return ParqueVendaResult.ProdutoNull();

			// The general sale rule runs before the type check, so its error message is the one
			// returned when both fail.
			ProdutoVendaResult r = p.GetBusiness().CanSell(ut, ut.GetConta(ContaTipos.Normal), ut.GetBusiness().GetEscalaoProduto(), 1, false, true);

			if (!r.IsOk()) return ParqueVendaResult.ErrorMessage(r.ErrorMsg);
			if (p.Tipo != ProdutoTipos.ParquePRE) return ParqueVendaResult.ProdutoTipoErrado();

			return ParqueVendaResult.Ok();
		}


		public static ParqueVendaResult Sell(PosSession session, Utilizador ut, Produto p)
		{
			ParqueVendaResult r = CanSell(ut, p);
			if (!r.IsOk()) return r;

			// Added only after CanSell succeeds.
			session.AddProduct(new ProdParquePre(p));
			return ParqueVendaResult.Ok();
		}







	}
}
