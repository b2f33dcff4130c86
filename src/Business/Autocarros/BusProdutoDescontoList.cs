/*
 * Loads BusProdutoDesconto rows, mainly by product, and offers lookups by ID. The instance
 * selectors fill this list in place. The static GetByProduto builds a new list on the
 * application-wide database and returns it empty when no product is given. BusProdutoDesconto
 * calls SelectByProdutoID in its repeat check.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Autocarros
{
    public interface ItblBusProdutoDescontoList
    {

        
    }

    public class BusProdutoDescontoList : tblBusProdutoDescontoList<BusProdutoDesconto>, ItblBusProdutoDescontoList
    {
        public BusProdutoDescontoList(Sige3Database db)
            : base(db)
        { }
                
        public List<Object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<Object> GetAsGeneric()
        {
            List<Object> Lista = new List<object>();
            for (int I = 0; I < Count; I++) Lista.Add(this[I]);
            return Lista;
        }

        public new BusProdutoDescontoList Clone()
        {
            return (BusProdutoDescontoList)this.MemberwiseClone();
        }

        public bool Contains(BusProdutoDesconto item)
        {
            return (this.IndexOf(item) != -1);
        }

        public int IndexOfID(long ID)
        {
            int Index = -1;
            // The first match wins; returns -1 when the ID is absent.
            for (int I = 0; I < this.Count && Index == -1; I++) if (this[I].ID==ID) Index = I;
            return Index;
        }

        public int IndexOf(BusProdutoDesconto item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static BusProdutoDescontoList SelectAll(Sige3Database db)
        {
            BusProdutoDescontoList List = new BusProdutoDescontoList(db);
            List.SelectAll();
            return List;
        }

        /// <summary>
        /// A null product leaves the list as it is, with no query.
        /// </summary>
        public void SelectByProduto(QuabeLor.Business.Produtos.Produto FilterProduto)
        {
            if (FilterProduto == null) return;
            SelectRowByProduto(FilterProduto.ProdutoID);
        }

        public void SelectByProdutoID(Int64 Produtoid)
        {
            SelectRowByProduto(Produtoid);
        }

        protected override BusProdutoDesconto CreateItem(Sige3Database database)
        {
            return new BusProdutoDesconto(database);
        }

        /// <summary>
        /// Filters on the product's ID property, whereas SelectByProduto uses ProdutoID.
        /// </summary>
        public static BusProdutoDescontoList GetByProduto(QuabeLor.Business.Produtos.Produto Item)
        {
            BusProdutoDescontoList l = new BusProdutoDescontoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            if (Item == null) return l;
            l.SelectRowByProduto(Item.ID);
            return l;
        }
    }
}
