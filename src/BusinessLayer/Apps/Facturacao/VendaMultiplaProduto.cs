/*
 * Holds one product and its quantity for a VendaMultipla batch, plus a reference to the collection
 * that owns it.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Produtos;

namespace QuabeLor.BusinessLayer.Apps.Facturacao
{
    public class VendaMultiplaProduto
    {

        #region ClassManager

        VendaMultiplaProdutos _parent;
        Produto _produto;
        /// <summary>
        /// Starts at the value passed in. AddRow passes 0 and then adds the requested quantity.
        /// </summary>
        double _quantidade;

        public VendaMultiplaProduto(VendaMultiplaProdutos parent, Produto produto, double quantidade)
        {
            this._parent = parent;
            this._produto = produto;
            this._quantidade = quantidade;
        }

        #endregion

        #region Properties

        #region Parent

        public VendaMultiplaProdutos Parent
        {
            get { return _parent; }
        }

        #endregion

        #region Produto

        public Produto Produto
        {
            get { return this._produto; }
            set { this._produto = value; }
        }

        #endregion

        #region Quantidade

        public double Quantidade
        {
            get { return this._quantidade; }
            set { this._quantidade = value; }
        }

        #endregion

        #endregion

    }
}
