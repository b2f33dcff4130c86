/*
 * Holds a VendaMultipla batch's product rows with at most one row per ProdutoID when added through
 * AddRow. Each repeat add raises that row's quantity.
 */
using System.Collections.Generic;

using QuabeLor.Business.Produtos;

namespace QuabeLor.BusinessLayer.Apps.Facturacao
{
    public class VendaMultiplaProdutos : List<VendaMultiplaProduto>
    {
        #region ClassManager

        VendaMultipla _parent;

        public VendaMultiplaProdutos(VendaMultipla parent) : base()
        {
            this._parent = parent;
        }

        #endregion

        #region Properties

        #region Parent

        public VendaMultipla Parent
        {
            get { return _parent; }
        }

        #endregion

        #endregion

        #region Métodos de manipulação

        /// <summary>
        /// Example: AddRow(P, 2) then AddRow(P, 3) leaves one row for P with quantity 5. A null
        /// produto finds no row, so a new row is added and then not found again.
        /// </summary>
        public void AddRow(Produto produto, double quant)
        {
            int n = this.IndexOfProduto(produto);
            if (n == -1)
            {
                VendaMultiplaProduto q = new VendaMultiplaProduto(this, produto, 0);
                this.Add(q);
                // The search is run again after Add. For a non-null product it finds the row just
                // appended.
                n = this.IndexOfProduto(produto);
            }

            this[n].Quantidade += quant;

        }

        public void RemoveRow(Produto produto)
        {
            int n = this.IndexOfProduto(produto);
            // Does nothing when the product has no row.
            if (n > -1)
                this.RemoveAt(n);
        }

        /// <summary>
        /// Returns the index of the first row with the same ProdutoID, or -1 for null or no match.
        /// The loop stops at the first hit.
        /// </summary>
        public int IndexOfProduto(Produto produto)
        {
            if (produto == null)
                return -1;

            int rslt = -1;
            for (int n = 0; n < this.Count && rslt == -1; n++)
                if (this[n].Produto.ProdutoID == produto.ProdutoID) rslt = n;

            return rslt;
        }
        #endregion
    }
}
