/*
 * Loads BusProdutoZona links, mostly by product, and offers lookups by ID. BusPasse.refTipoPreco
 * and the repeat check in BusProdutoZona both read links through this list. GetByProduto returns
 * an empty list for a null product instead of querying.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Autocarros
{
    public class BusProdutoZonaList : tblBusProdutoZonaList<BusProdutoZona>
    {
        public BusProdutoZonaList(Sige3Database db)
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

        public new BusProdutoZonaList Clone()
        {
            return (BusProdutoZonaList)this.MemberwiseClone();
        }

        public bool Contains(BusProdutoZona item)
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

        public int IndexOf(BusProdutoZona item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static BusProdutoZonaList SelectAll(Sige3Database db)
        {
            BusProdutoZonaList List = new BusProdutoZonaList(db);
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

        /// <summary>
        /// Gives the inherited list code a BusProdutoZona for each item it creates.
        /// </summary>
        protected override BusProdutoZona CreateItem(Sige3Database database)
        {
            return new BusProdutoZona(database);
        }

        public static BusProdutoZonaList GetByProduto(QuabeLor.Business.Produtos.Produto Item)
        {
            BusProdutoZonaList l = new BusProdutoZonaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            if (Item == null) return l;
            // Filters on the product's ID property, whereas SelectByProduto uses ProdutoID.
            l.SelectByProdutoID(Item.ID);
            return l;
        }
    }
}
