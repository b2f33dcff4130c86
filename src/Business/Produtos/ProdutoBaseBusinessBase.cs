using QuabeLor.Business.Compostos;
using QuabeLor.Business.Interfaces;
using QuabeLor.Business.Pos;
using QuabeLor.Business.Produtos.Resticoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// Sale rules of a product: whether it can be sold to a user on an account (for sale, stock,
    /// account type, restrictions, sale hours) and its price for them.
    /// </summary>
    public class ProdutoBaseBusinessBase
    {
        protected ItblProdutoBase row;

        public ProdutoBaseBusinessBase(ItblProdutoBase parent)
        {
            row = parent;
        }

        private Produto Prod
        {
            get { return row as Produto; }
        }

        /// <summary>
        /// One unit check for the user with no account: for sale and in stock.
        /// </summary>
        public ProdutoVendaResult CanSell(ItblUtilizador ut, int quant)
        {
            Utilizador u = ut as Utilizador;
            return CanSell(ut, null, u == null ? null : u.GetEscalaoProduto() as ItblEscaloes, quant, true, false, null, false, false);
        }

        public ProdutoVendaResult CanSell(ItblUtilizador ut, ItblUtilizadorConta conta, ItblEscaloes escalao, double quant, bool testStock, bool testContaTipo)
        {
            return CanSell(ut, conta, escalao, quant, testStock, testContaTipo, null, false, false);
        }

        /// <summary>
        /// The product must exist, be active and for sale; with testStock the stock (less what
        /// the sale already holds) must cover quant; with testContaTipo the account's type must
        /// accept the product; with testRestricoes the product's restrictions must let the user
        /// buy it; with testAgenda it must be inside one of its sale windows.
        /// </summary>
        public ProdutoVendaResult CanSell(ItblUtilizador ut, ItblUtilizadorConta conta, ItblEscaloes escalao, double quant, bool testStock, bool testContaTipo, ISellSession sell, bool testRestricoes, bool testAgenda)
        {
            Produto p = Prod;
            if (p == null) return ProdutoVendaResult.ProdutoNull();
            if (!p.Activo || !p.PodeVender) return ProdutoVendaResult.Bloqueado();
            if (testStock && !CanSellStock(quant, sell)) return ProdutoVendaResult.Esgotado(p.Descricao);
            if (testContaTipo && conta != null && !AceitaConta(p, conta as UtilizadorConta)) return ProdutoVendaResult.ContaInvalida();
            if (testRestricoes && !CanSellRestricoes(ut, escalao, sell).IsOk()) return ProdutoVendaResult.Restricao();
            if (testAgenda && !p.AgendaPermited()) return ProdutoVendaResult.ForaDeHorario();
            return ProdutoVendaResult.Ok();
        }

        /// <summary>
        /// True when the stock of this workstation covers quant more units than the sale already
        /// holds (always, when the product does not control stock). A composite needs its
        /// components' stock.
        /// </summary>
        public bool CanSellStock(double quant, ISellSession sell)
        {
            Produto p = Prod;
            if (p == null) return false;
            double jaNaVenda = sell == null ? 0 : sell.GetQuant(p);
            if (p.IsComposto)
            {
                foreach (QuabeLor.Business.Produtos.Compostos.ProdutoComposto c in p.Componentes)
                    if (c.Componente != null && c.Componente.ControlaStock && !c.VerificaSock(quant + jaNaVenda))
                        return false;
                return true;
            }
            if (!p.ControlaStock) return true;
            return p.GetStock(Sige3AppBase.Info.Computer) >= quant + jaNaVenda;
        }

        /// <summary>
        /// With restrictions active, a class (turma) exception for the user's class decides;
        /// otherwise the default rule does (0 allows).
        /// </summary>
        public ProdutoRestricoesVendaResult CanSellRestricoes(ItblUtilizador ut, ItblEscaloes escalao, ISellSession sell)
        {
            Produto p = Prod;
            if (p == null || !p.ResticaoActiva) return ProdutoRestricoesVendaResult.Ok();
            bool permitido = p.RestricaoDefaultAsInt == 0;
            Utilizador u = ut as Utilizador;
            if (u != null && u.Turma != null)
            {
                QuabeLor.Business.Produtos.Restricoes.ProdutoRestricaoList excepcoes = (QuabeLor.Business.Produtos.Restricoes.ProdutoRestricaoList)p.GetRestricoes().GetExcepcoes();
                QuabeLor.Business.Produtos.Restricoes.ProdutoRestricao e = excepcoes.Find(r => r.refTurma == u.Turma.ID);
                if (e != null) permitido = e.IsPermissao;
            }
            return permitido ? ProdutoRestricoesVendaResult.Ok() : ProdutoRestricoesVendaResult.Restringido();
        }

        /// <summary>
        /// A plan account sells only the products of that plan (books, canteen subsidy, study
        /// visits, support articles, supplements); other accounts sell anything.
        /// </summary>
        private static bool AceitaConta(Produto p, UtilizadorConta conta)
        {
            if (conta == null) return true;
            switch (conta.Tipo)
            {
                case ContaTipos.Livros: return p.SubLivro_Active;
                case ContaTipos.Refeitorio: return p.Sub_Active;
                case ContaTipos.Subsidios: return p.Sub_Active;
                case ContaTipos.VisitaEstudo: return p.VisitaEstudo_Active;
                case ContaTipos.Servico: return p.Apoio_Active;
                case ContaTipos.Suplementos: return p.IsSuplemento;
                default: return true;
            }
        }

        /// <summary>
        /// The price for the user on the account: the price table or class price, else the
        /// user's escalão price, else the base price; less the largest discount that applies to
        /// the user.
        /// </summary>
        public PrecoProduto GetPrecoProduto(ItblUtilizadorConta conta, ItblUtilizador ut, long classeid)
        {
            Produto p = Prod;
            if (p == null) return PrecoProduto.Zero();
            PrecoProduto preco = p.GetPrecoCategoria(classeid, GetPrecoEscalao(ut))
                ?? new PrecoProduto(p.PrecoBase, 0, p.PrecoBaseComIva, 0);
            Utilizador u = ut as Utilizador;
            if (u != null)
            {
                double desconto = p.GetDescontoByUtilizador(u);
                if (desconto > 0) preco = preco.ComDesconto(desconto);
            }
            return preco;
        }

        /// <summary>
        /// The price of the user's product escalão, or null when the user has no escalão price.
        /// </summary>
        public PrecoProduto GetPrecoEscalao(ItblUtilizador ut)
        {
            Utilizador u = ut as Utilizador;
            Produto p = Prod;
            if (u == null || p == null) return null;
            ItblEscaloes esc = u.GetEscalaoProduto() as ItblEscaloes;
            if (esc == null || esc.GetByProduto(p) == null) return null;
            return new PrecoProduto(p.GetPrecoByEscalao(esc), 0);
        }
    }
}
