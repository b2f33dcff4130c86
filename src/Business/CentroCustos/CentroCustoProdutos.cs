/*
 * Ties a product to a cost centre as a stored row, and exposes the related CentroCusto and Produto
 * as lazily loaded objects with their names for display. Saving is gated by CanUpdate, which loads
 * every row of the same table and rejects this one when another row with a different ID already
 * points at the same product. In that case Error holds ProdutoJaTem, and ErrorMsg turns it into a
 * message naming the product. Related objects are fetched on first read and cached in private
 * fields, so a row whose reference has no match is looked up again on each read.
 */
using System;
using System.Linq;
using System.Data;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.CentroCustos
{
    public class CentroCustoProdutos : tblCentroCustoProdutos
    {
        private CentroCusto _CentroCusto = null;
        public CentroCusto CentroCusto
        {
            get { 
                // GetByID returns null when no row matches refCentroCusto, so the cache stays
                // empty and the lookup repeats on the next read.
                if(_CentroCusto == null)
                    _CentroCusto = CentroCusto.GetByID(this.Database, refCentroCusto);
                return _CentroCusto; 
            }
        }

        public string CentroCustoNome
        {
            get { return this.CentroCusto != null ? this.CentroCusto.Descricao : ""; }
        }

        private QuabeLor.Business.Produtos.Produto _Produto = null;
        /// <summary>
        /// Reading caches the product, and setting changes refProduto and replaces the cached
        /// object.
        /// </summary>
        public QuabeLor.Business.Produtos.Produto Produto
        {
            get
            {
                if (_Produto == null)
                    _Produto = QuabeLor.Business.Produtos.Produto.GetByID(this.Database, refProduto);

                return _Produto;
            }
            set
            {
                refProduto = value != null ? value.ID : 0;
                _Produto = value;
                
            }
        }

        public string ProdutoNome
        {
            get
            {
                return Produto != null ? Produto.Descricao : "";
            }
        }

        /// <summary>
        /// Set by CanUpdate and CanDelete; NoError and ErrorMsg() only read it, so call one of the
        /// Can methods before relying on them.
        /// </summary>
        public Errors Error = Errors.none;

        public CentroCustoProdutos(Sige3Database db)
            : base(db)
        {
            this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = QuabeLor.Types.MioTime.Now;

            this.USR = 0;
            this.PC = 0;
        }

        public CentroCustoProdutos Clone()
        {
            return (CentroCustoProdutos)this.MemberwiseClone();
        }

        public bool Equals(CentroCustoProdutos CentroCustoProdutos)
        {
            if (CentroCustoProdutos == null) return false;
            return CentroCustoProdutos.ID == this.ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.ProdutoJaTem: return string.Format(QuabeLor.Strings.MioResources.JaExisteCentroCustoProduto, Produto.DisplayName);   
            }
            return "";
        }
        public override bool NoError { get { return this.Error == Errors.none; } }

        private bool VerificaCentroCustoProdutos(Produto prod)
        {
            // Reads every row through the application-wide database rather than this.Database, and
            // each row's Produto read triggers its own product lookup on that row.
            CentroCustoProdutosList ccProd = new CentroCustoProdutosList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            ccProd.SelectAll();
            for (int i = 0; i < ccProd.Count; i++ )
            {
                // A row with the same ID is this record itself, so re-saving a stored row does not
                // clash with its own copy; a null product always passes. Example: this row ID 3
                // with product 10 and a stored row ID 8 with product 10 gives false, so CanUpdate
                // sets ProdutoJaTem.
                if (prod != null && ccProd[i].Produto != null && ccProd[i].Produto.ID == prod.ID && ID != ccProd[i].ID)
                    return false; //existe um registo com este produto
            }

            return true;
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (!VerificaCentroCustoProdutos(Produto))
                Error = Errors.ProdutoJaTem;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public static CentroCustoProdutos GetByID(Sige3Database db, long ID)
        {
            CentroCustoProdutos newInstance = new CentroCustoProdutos(db);
            if (!newInstance.Select(ID))
                return null;
            else
                return newInstance;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new CentroCustoProdutosList(this.Database);
        }

        public override String DisplayName
        {
            get
            {
                return "";    
            }
        }

        public enum Errors
        {
            none = 0,
            ProdutoJaTem = 1
        }
    }
}
