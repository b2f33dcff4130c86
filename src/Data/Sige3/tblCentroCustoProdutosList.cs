/*
 * Loads tblCentroCustoProdutos collections through stored procedures, each taking a single long
 * argument.
 */
namespace QuabeLor.Data.Sige3
{
    using System;

    [Serializable]
    public abstract class tblCentroCustoProdutosList<T> : DBEntityListBase<T, Sige3Database> where T: tblCentroCustoProdutos
    {
        public tblCentroCustoProdutosList(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// Loads every row that the stored procedure returns for the given cost-centre ID.
        /// </summary>
        public void SelectByrefCentroCusto(long refCentroCusto)
        {
            base.LoadFromSP("tblCentroCustoProdutos_SelectByrefCentroCusto", new object[] { refCentroCusto });
        }

        /// <summary>
        /// Uses a separate clist procedure keyed on a product ID.
        /// </summary>
        public void SelectRowByProduto(long Produto)
        {
            base.LoadFromSP("tblCentroCustoProdutos_clist_SelectRowByProduto", new object[] { Produto });
        }
    }
}
