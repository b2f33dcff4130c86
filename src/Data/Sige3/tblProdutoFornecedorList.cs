/*
 * Defines an abstract, generic list of tblProdutoFornecedor subclasses; each Select method fills
 * it through LoadFromSP with a fixed name and its argument.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblProdutoFornecedorList<T> : DBEntityListBase<T, Sige3Database> where T : tblProdutoFornecedor
	{
		public tblProdutoFornecedorList(Sige3Database Database) : base(Database) { }
		public void SelectByrefProduto(long refProduto)
		{
			this.LoadFromSP("tblProdutoFornecedor_SelectByrefProduto", refProduto);
		}
		public void SelectByrefFornecedor(long refFornecedor)
		{
			this.LoadFromSP("tblProdutoFornecedor_SelectByrefFornecedor", refFornecedor);
		}
        public void SelectRowAll1()
        {
            this.LoadFromSP("tblProdutoFornecedor_clist_SelectRowAll1");
        }

        /// <summary>
        /// Both SelectRowBy methods take a parameter named ID; which method is called, not the
        /// parameter, decides the name sent to LoadFromSP.
        /// </summary>
        public void SelectRowByFornecedor(Int64 ID)
        {
            this.LoadFromSP("tblProdutoFornecedor_clist_SelectRowByFornecedor", ID);
        }

        public void SelectRowByProduto(Int64 ID)
        {
            this.LoadFromSP("tblProdutoFornecedor_clist_SelectRowByProduto", ID);
        }
	}
}
