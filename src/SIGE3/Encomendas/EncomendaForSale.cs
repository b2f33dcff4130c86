/*
 * Represents a scheduled product offered for ordering by a given user. The constructor copies the
 * product and its name from the schedule row. It resolves the price once, through the row's
 * GetPreco, at Sige3AppBase.Now for that user. Later reads return that cached price. When
 * selected, AddDocLine adds one order line for the product.
 */
using System;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Sige3.Encomendas
{
    public class EncomendaForSale
    {
        private Data.tblEncomendasScheduleProduto _Encomenda;
        private QuabeLor.Business.Utilizadores.Utilizador _ut;
        private QuabeLor.Business.Produtos.Produto _produto;
        private String _nome = "";
        /// <summary>
        /// Starts at zero for both values and is replaced in the constructor.
        /// </summary>
        private QuabeLor.Business.Produtos.PrecoProduto _preco = new QuabeLor.Business.Produtos.PrecoProduto(0, 0);

        public enum Statuss { Ok, JaComprou }
        /// <summary>
        /// The constructor sets Ok, and nothing here ever assigns JaComprou.
        /// </summary>
        private Statuss _status = Statuss.Ok;

        private Boolean _selected = false;

        internal EncomendaForSale(Data.tblEncomendasScheduleProduto Encomenda, QuabeLor.Business.Utilizadores.Utilizador ut)
        {
            _Encomenda = Encomenda;
            _ut = ut;
            _produto = Encomenda.Produto;
            _nome = Encomenda.ProdutoNome;
            // The price is fixed at construction time; Preco does not follow a later change of the
            // date or of the user.
            _preco = GetPreco(Sige3AppBase.Now, ut);
            _status = Statuss.Ok;
        }

        private QuabeLor.Business.Produtos.PrecoProduto GetPreco(DateTime dt, QuabeLor.Business.Utilizadores.Utilizador ut)
        {
            return _Encomenda.GetPreco(dt, ut);
        }

        public QuabeLor.Business.Produtos.Produto Produto
        {
            get { return _produto; }
        }
        public string Nome
        {
            get 
            {
                return _nome;
            }
        }

        public QuabeLor.Business.Produtos.PrecoProduto Preco
        {
            get { return _preco; }
        }

        public Statuss Status
        {
            get { return _status; }
        }

        public Boolean Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                RaiseOnSelectionChanged();
            }
        }

        /// <summary>
        /// Does nothing for a null document or an unselected item. Otherwise it adds exactly one
        /// unit, whatever the schedule row holds.
        /// </summary>
        internal void AddDocLine(QuabeLor.Business.Documentos.Documento doc)
        {
            if (doc == null) return;
            if (!Selected) return;
            doc.Linhas.AddEncomenda(Produto, 1.0, Preco);
        }

        public event EventOnSelectionChanged OnSelectionChanged;
        public delegate void EventOnSelectionChanged();
        private void RaiseOnSelectionChanged()
        {
            if (OnSelectionChanged != null) OnSelectionChanged();
        }
    }
}
