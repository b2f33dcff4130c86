/*
 * Entries placing a product on a POS page with an order, plus values held only in this object:
 * whether the entry is enabled for the user, a period, a date and the starting price. Stock is
 * worked out from the product, recursing through composite products to the scarcest component.
 * Estado combines the user flag with the product's PodeVender. The list type loads entries by page
 * or by product. It can fill every entry's Produto from one bulk product query and one
 * price-category list instead of one query per entry.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Data.Sige3;
using System.Data;
using QuabeLor.Business.Produtos.Categorias;
using System.Linq;
using QuabeLor.Business.Produtos.Compostos;

namespace QuabeLor.Business.SIGE3.POS.Paginas
{
    public class POSPaginaProduto : corPOSPaginaProduto
    {
        private POSPagina _posPagina = null;
        private Produto _produto = null;
        /// <summary>
        /// Starts true; only the UsrEnabled setter changes it.
        /// </summary>
        private bool _usrEnabled;
        private Periodo _periodo;
        private DateTime _data;
        /// <summary>
        /// Set from the product's PrecoBase whenever the product is loaded or filled, overwriting
        /// any value set earlier through Precoinicial.
        /// </summary>
        decimal _precoinicial = 0;
        public Errors Error;

        #region Load / Save Functions

        public POSPaginaProduto(Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
            _usrEnabled = true;
        }

        #endregion

        #region Properties
        /// <summary>
        /// For a composite product, the result is the smallest value over its components, floored,
        /// and 0 as soon as any component gives 0 or less. Example: a component with stock 10 and
        /// quantity 3 gives 3.33, and one with stock 5 and quantity 1 gives 5, so Stock is 3. A
        /// plain product uses its cached stock; with no product the result is 0.
        /// </summary>
        public double Stock
        {
            get
            {
                double? Resultado = null;
                if (Produto != null && Produto.IsComposto)
                {
                    foreach (var dd in Produto.Componentes)
                    {
                        var Teste = this.GetMinimoComponentesDisponiveis(dd);
                        if (Resultado == null || Teste < Resultado)
                            Resultado = Teste;
                        if (Teste <= 0)
                            return 0;
                    }

                    return (Resultado != null && Resultado >= 0) ? Math.Floor(Resultado.Value) : 0;
                }
                else if (_produto != null)
                    return this.Produto.GetCachedStock();
                else
                    return 0;
            }
        }
        /// <summary>
        /// A plain component gives its stock divided by its quantity, unfloored. A nested composite
        /// applies the same minimum, zero cut-off and floor to its own components recursively. A
        /// missing component gives 0, which makes the whole product 0.
        /// </summary>
        private double GetMinimoComponentesDisponiveis(ProdutoComposto Composto)
        {
            if (Composto.Componente == null)
                return 0;
            if (Composto.Componente != null && !Composto.Componente.IsComposto)
            {
                return Composto.ComponenteStock / Composto.Quant;
            }
            else
            {
                double? Resultado = null;
                foreach (var dd in Composto.Componente.Componentes)
                {
                    var Teste = this.GetMinimoComponentesDisponiveis(dd);
                    if (Resultado == null || Teste < Resultado)
                        Resultado = Teste;
                    if (Teste <= 0)
                        return 0;
                }

                return (Resultado != null && Resultado >= 0) ? Math.Floor(Resultado.Value) : 0;
            }
        }

        public POSPagina PosPagina
        {
            get { return GetPosPagina(); }
            set { SetPosPagina(value); }
        }
        private POSPagina GetPosPagina()
        {
            if (_posPagina != null)
                return _posPagina;

            _posPagina = new POSPagina(base.Database);
            if (!_posPagina.Select(this.refPOSPagina))
                _posPagina = null;

            return _posPagina;
        }
        /// <summary>
        /// The refPOSPagina setter clears _posPagina after it is assigned here, so the next read
        /// reloads the page by ID.
        /// </summary>
        private void SetPosPagina(POSPagina value)
        {
            _posPagina = value;

            if (value == null)
                refPOSPagina = 0;
            else
                refPOSPagina = _posPagina.POSPaginaID;
        }
        public override long refPOSPagina
        {
            get { return base.refPOSPagina; }
            set
            {
                base.refPOSPagina = value;
                _posPagina = null;
            }
        }
        public string PosPaginaNome
        {
            get { return GetPosPaginaNome(); }
        }
        private string GetPosPaginaNome()
        {
            if (PosPagina == null)
                return "";

            return PosPagina.Nome;
        }
        public decimal Precoinicial
        {
            get { return _precoinicial; }
            set { _precoinicial = value; }
        }
        public Produto Produto
        {
            get { return GetProduto(); }
            set { SetProduto(value); }
        }
        /// <summary>
        /// Loading the product also resets Precoinicial to PrecoBase. A failed Select leaves both
        /// unchanged, and later reads query again.
        /// </summary>
        private Produto GetProduto()
        {
            if (_produto != null)
                return _produto;

            _produto = new Produto(base.Database);
            if (!_produto.Select(this.refProduto))
                _produto = null;

            if (_produto != null)
                _precoinicial = _produto.PrecoBase;
            return _produto;
        }
        private void SetProduto(Produto value)
        {
            if (value == null)
                refProduto = 0;
            else
                refProduto = value.ProdutoID;
        }
        /// <summary>
        /// Changing the product drops the cached one; Precoinicial keeps its old value until the
        /// new product is loaded.
        /// </summary>
        public override long refProduto
        {
            get { return base.refProduto; }
            set
            {
                base.refProduto = value;
                _produto = null;
            }
        }
        public string ProdutoNome
        {
            get { return GetProdutoNome(); }
        }
        private string GetProdutoNome()
        {
            if (Produto == null)
                return "";

            return Produto.Descricao;
        }                

        /// <summary>
        /// Fala se um produto está disponivel para o utilizador (independentemente de ele poder vender ou não o produto)
        /// </summary>
        public bool UsrEnabled
        {
            get { return _usrEnabled; }
            set { _usrEnabled = value; }
        }

        /// <summary>
        /// Fala se um produto está disponivel para venda e se está disponivel para o utilizador
        /// </summary>
        public bool Enabled
        {
            get { return GetEnabled(); }
        }
        private bool GetEnabled()
        {
            return this.Estado == POSPaginaProdutoEstado.Ok;
        }

        public POSPaginaProdutoEstado Estado
        {
            get { return GetEstado(); }
        }
        /// <summary>
        /// Checked in order, so an entry that is both disabled for the user and blocked reports
        /// Indisponivel_Para_User. A product that cannot be loaded counts as Ok.
        /// </summary>
        private POSPaginaProdutoEstado GetEstado()
        {
            if (!_usrEnabled)
                return POSPaginaProdutoEstado.Indisponivel_Para_User;
            if (this.Produto != null && !this.Produto.PodeVender)
                return POSPaginaProdutoEstado.Bloqueado;

            return POSPaginaProdutoEstado.Ok;
        }

        public Periodo Periodo
        {
            get { return _periodo; }
            set { _periodo = value; }
        }
        public DateTime Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public POSPaginaProduto Clone()
        {
            return (POSPaginaProduto)this.MemberwiseClone();
        }
        /// <summary>
        /// Takes the product from a preloaded list instead of querying, attaches its price
        /// categories and sets Precoinicial from PrecoBase. It writes _produto directly rather than
        /// through the refProduto setter, so the cache holds the list's own object.
        /// </summary>
        public void FillProduto(ProdutoList list,ProdutoPrecoCategoriaList pp)
        {
            _produto = list.GetByID(this.refProduto);
            _produto.FillCategorias(pp);
            _precoinicial = _produto.PrecoBase;
        }
        #endregion

        #region Delete / Save Functions

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default:
                    break;
            }

            return "";
        }
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }
        /// <summary>
        /// Errors has only the value none, so CanUpdate and CanDelete always succeed.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }
        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new POSPaginaProdutoList(this.Database);
        }
        public override string DisplayName
        {
            get { return ""; }
        }

        #endregion

        #region Types

        public enum Errors
        {
            none
        }

        #endregion
    }
    public class POSPaginaProdutoList : corPOSPaginaProdutoList<POSPaginaProduto>
    {
        /// <summary>
        /// Products fetched by the last FillProdutos call, kept after filling.
        /// </summary>
        private ProdutoList _prods;
        public POSPaginaProdutoList(Sige3Database db) : base(db) { }
        protected override POSPaginaProduto CreateItem(Sige3Database database)
        {
            return new POSPaginaProduto(database);
        }
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }
        private List<object> GetAsGeneric()
        {
            List<object> l = new List<object>();
            for (int i = 0; i < this.Count; i++)
                l.Add(this[i]);
            return l;
        }

        public POSPaginaProdutoList Clone()
        {
            return (POSPaginaProdutoList)this.MemberwiseClone();
        }
        public bool Contains(POSPaginaProduto item)
        {
            return this.IndexOf(item) != (-1);
        }
        /// <summary>
        /// Loads every entry, then fills the products from a query of all products.
        /// </summary>
        public void SelectAll()
        {
            SelectRowAll1();
            FillProdutos();
        }
        /// <summary>
        /// Clears first, and a null page leaves the list empty. Only the products on this page are
        /// fetched for filling, rather than the full product list that SelectAll uses.
        /// </summary>
        public void SelectByPOSPagina(POSPagina pag)
        {
            this.Clear();
            if (pag == null)
                return;

            SelectRowByPOSPagina(pag.POSPaginaID);
            FillProdutos(pag.POSPaginaID);
        }
        /// <summary>
        /// Does not fill products, so each entry's Produto is loaded on its first read.
        /// </summary>
        public void SelectByPOSProduto(Produto p)
        {
            this.Clear();
            if (p == null)
                return;

            SelectRowByProdutoID(p.ProdutoID);
        }

        

        /// <summary>
        /// A linear scan that stops at the first row whose POSPaginaProduto equals ID; returns -1
        /// when none match.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int f = -1;
            for (int i = 0; i < this.Count && f == -1; i++)
                if (this[i].POSPaginaProduto == ID)
                    f = i;
            return f;
        }
        public int IndexOf(POSPaginaProduto item)
        {
            if (item == null)
                return -1;
            else
                return this.IndexOfID(item.POSPaginaProduto);
        }

        /// <summary>
        /// Two queries in total (products and price categories), however many entries the list
        /// holds.
        /// </summary>
        public void FillProdutos()
        {
            _prods = ProdutoList.SelectAll(Database);

            var PreCat = ProdutoPrecoCategoriaList.GetAll();
            foreach (var p in this)
            {
                p.FillProduto(_prods, PreCat);
            }
        }
        public void FillProdutos(long paginaid)
        {
            _prods = ProdutoList.GetByPaginaPOS(Database, paginaid);

            var PreCat = ProdutoPrecoCategoriaList.GetAll();
            foreach (var p in this)
            {
                p.FillProduto(_prods,PreCat);
            }
        }


        /// <summary>
        /// Deletes from the last item backwards, then clears the list so it no longer holds the
        /// deleted rows.
        /// </summary>
        internal void DeleteAll()
        {
            for (int i = this.Count - 1; i >= 0; i--)
                this[i].Delete();
            this.Clear();
        }

        /// <summary>
        /// Returns null, not an empty list, when the database or the page is null.
        /// </summary>
        public static POSPaginaProdutoList GetByPOSPagina(Sige3Database db, POSPagina pag)
        {
            if (db == null || pag == null)
                return null;

            POSPaginaProdutoList l = new POSPaginaProdutoList(db);
            l.SelectByPOSPagina(pag);
            return l;
        }

        /// <summary>
        /// Each entry loads its page separately, so entries on the same page give separate objects;
        /// entries whose page cannot be loaded are skipped.
        /// </summary>
        internal List<POSPagina> GetList()
        {
            List<POSPagina> l = new List<POSPagina>();
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].PosPagina != null)
                    l.Add(this[i].PosPagina);
            }
            return l;
        }
    }
}
