using QuabeLor.Sige3.ArtigosApoio;

namespace QuabeLor.Business.ArtigosApoio
{
    /// <summary>
    /// A user's support articles (articles lent or given to the user): what is left of each and
    /// whether one more can be had. The application's subclass reads them for the user.
    /// </summary>
    public abstract class IUtilizador_ArtigosApoioBase
    {
        protected ItblUtilizador parent;

        protected IUtilizador_ArtigosApoioBase(ItblUtilizador parent)
        {
            this.parent = parent;
        }

        public abstract double GetSaldo(ItblProduto produto);

        public abstract ArtigosApoioVendaResult CanBuy(ItblProduto produto, double quant);

        public abstract ItblUtilizadorArtigosApoioList GetUtilizadorArtigosApoioListByUtilizador();

        /// <summary>
        /// The user's support article of that product (with its own price), or null.
        /// </summary>
        public virtual ItblUtilizadorArtigosApoio GetPreco(ItblProduto produto)
        {
            var list = GetUtilizadorArtigosApoioListByUtilizador() as ArtigoApoioList;
            return list == null ? null : list.GetByProduto(produto);
        }
    }
}
