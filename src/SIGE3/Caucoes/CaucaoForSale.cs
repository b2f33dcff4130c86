/*
 * Wraps one deposit product offered to a user as a selectable sale item. Its product, name and
 * price are read once when it is built. Selecting it notifies listeners so the owning list can
 * react, and only a selected item adds a line to a document.
 */
using QuabeLor.Business.CAES;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using System;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores.MB;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Sige3.Caucoes
{
    public class CaucaoForSale
    {
        /// <summary>
        /// Caução à venda
        /// </summary>
        /// 

        private ProdutoCaucao _Caucao;
        private Utilizador _ut;

        private Produto _produto;
        private string _nome = "";
        private PrecoProduto _preco = new PrecoProduto(0, 0);
        private Statuss _status = Statuss.Ok;

        private bool _selected=false;


        internal CaucaoForSale(ProdutoCaucao caucao, Utilizador ut)
        {
            _Caucao = caucao;
            _ut = ut;

            _produto = caucao.Produto;
            _nome = caucao.ProdutoNome;
            // The price is fixed at construction for the current time and this user; nothing here
            // recomputes it later.
            _preco = GetPreco(Sige3AppBase.Now, ut);
            _status = Statuss.Ok;
        }

        private PrecoProduto GetPreco(DateTime dt, Utilizador ut)
        {
            return _Caucao.GetPreco(dt,ut);
        }

        public Produto Produto
        {
            get
            {
                return _produto;
            }
        }

        public string Nome
        {
            get
            {
                return _nome;
            }
        }

        public PrecoProduto Preco
        {
            get
            {
                return _preco;
            }
        }

        public Statuss Status
        {
            get
            {
                return _status;
            }
        }

        public enum Statuss
        {
            Ok,
            JaComprou
        }

        /// <summary>
        /// Setting this, even to the same value, raises OnSelectionChanged.
        /// </summary>
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
                RaiseOnSelectionChanged(this);
            }
        }

        /// <summary>
        /// Clears the selection without raising OnSelectionChanged.
        /// </summary>
        public void UnSelected()
        {
            _selected = false;
        }

        internal void AddDocLine(Documento doc)
        {
            if (doc == null) return;
            if (!Selected) return;

            // Adds one unit at the price fixed at construction.
            doc.Linhas.AddNormal(Produto, 1, Preco);
        }

        public delegate void EventOnSelectionChanged(CaucaoForSale caucao);
        public event EventOnSelectionChanged OnSelectionChanged;
        private void RaiseOnSelectionChanged(CaucaoForSale caucao)
        {
            if (OnSelectionChanged != null)
                OnSelectionChanged(caucao);
        }
    }
}
