/*
 * Defines an abstract, generic list of tblProdutoEscalao subclasses whose Select methods each fill
 * it by calling LoadFromSP with a fixed name and their arguments.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblProdutoEscalaoList<T> : DBEntityListBase<T, Sige3Database> where T : tblProdutoEscalao
	{
		public tblProdutoEscalaoList(Sige3Database Database) : base(Database) { }
		/// <summary>
		/// SelectByrefProduto and SelectRowByProduto take the same kind of argument but call
		/// LoadFromSP with different names.
		/// </summary>
		public void SelectByrefProduto(long refProduto)
		{
			this.LoadFromSP("tblProdutoEscalao_SelectByrefProduto", refProduto);
		}
		public void SelectByrefEscalao(long refEscalao)
		{
			this.LoadFromSP("tblProdutoEscalao_SelectByrefEscalao", refEscalao);
		}
        public void SelectRowAll1()
        {
            this.LoadFromSP("tblProdutoEscalao_clist_SelectRowAll1");
        }

        public void SelectRowByEscalao(Int64 EscalaoID)
        {
            this.LoadFromSP("tblProdutoEscalao_clist_SelectRowByEscalao", EscalaoID);
        }

        /// <summary>
        /// EscalaoID goes before ProdutoID; swapping them sends the values in the wrong positions.
        /// </summary>
        public void SelectRowByEscalaoProduto(Int64 EscalaoID, Int64 ProdutoID)
        {
            this.LoadFromSP("tblProdutoEscalao_clist_SelectRowByEscalaoProduto", EscalaoID, ProdutoID);
        }

        public void SelectRowByProduto(Int64 ID)
        {
            this.LoadFromSP("tblProdutoEscalao_clist_SelectRowByProduto", ID);
        }
	}
}
