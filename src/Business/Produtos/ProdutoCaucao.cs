using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using System;

namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// A product sold as a deposit during a date range.
    /// </summary>
    public class ProdutoCaucao : tblProdutoCaucao
    {
        public ProdutoCaucao(Sige3Database db)
            : base(db)
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new ProdutoCaucaoList(Database);
        }

        private Produto _produto;

        public Produto Produto
        {
            get
            {
                if (_produto == null)
                    _produto = Produto.Select(Database, refProduto);
                return _produto;
            }
        }

        public string ProdutoNome
        {
            get { return Produto == null ? "" : Produto.Descricao; }
        }

        /// <summary>
        /// The deposit's price for the user (the product's price for the user's class).
        /// </summary>
        public PrecoProduto GetPreco(DateTime dt, Utilizador ut)
        {
            return Produto.GetPrecoProduto(null, ut, ut != null ? ut.refUtilizadorClasse : 0L);
        }

        /// <summary>
        /// True when the date range covers today and the product can be sold, one unit, to the
        /// user on that account.
        /// </summary>
        public bool IsValidForSale(Utilizador ut, UtilizadorConta conta)
        {
            DateTime hoje = Sige3AppBase.Now.Date;
            if (DataInicio.Date > hoje || DataFim.Date < hoje) return false;
            if (Produto == null || ut == null || conta == null) return false;
            return Produto.GetBusiness().CanSell(ut, conta, ut.GetBusiness().GetEscalaoProduto(), 1, false, true).IsOk();
        }
    }
}
