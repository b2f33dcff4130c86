/*
 * Selects users' recurring fees, either by user or by product. Each select clears the list first,
 * so it holds only the latest result. A null argument leaves the list empty and runs no select.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Utilizadores.Avencas
{
    public class UtilizadorAvencaList : tblUtilizadorAvencaList<UtilizadorAvenca>
    {
        public UtilizadorAvencaList(Sige3Database db) : base(db) { }

        protected override UtilizadorAvenca CreateItem(Sige3Database database)
        {
            return new UtilizadorAvenca(database);
        }

        /// <summary>
        /// The user's fees in the current school year.
        /// </summary>
        public void SelectByUtilizador(Utilizador ut)
        {
            Clear();
            if (ut == null) return;
            // Only the current school year (Sige3AppBase.AnoLectivoID) is read, so fees of other
            // years are left out.
            SelectRowByUtilizador(ut.ID, Sige3AppBase.AnoLectivoID);
        }

        /// <summary>
        /// The fees of every user on that product.
        /// </summary>
        public void SelectByProduto(Produto produto)
        {
            Clear();
            if (produto == null) return;
            SelectRowByProduto(produto.ID);
        }

        /// <summary>
        /// Static form of SelectByProduto on the given database; it returns a new list.
        /// </summary>
        public static UtilizadorAvencaList SelectByProduto(Sige3Database db, Produto produto)
        {
            var l = new UtilizadorAvencaList(db);
            l.SelectByProduto(produto);
            return l;
        }
    }
}
