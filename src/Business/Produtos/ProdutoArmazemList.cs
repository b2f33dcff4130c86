/*
 * Holds ProdutoArmazem rows, with CreateItem telling the base list which item type its selections
 * build. Lookups treat items as the same when their ProdutoID matches, and the static factories
 * load from the application-wide database.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos
{
    public class ProdutoArmazemList : tblProdutoArmazemList<ProdutoArmazem>
    {
        #region construtores
        public ProdutoArmazemList(Sige3Database db)
            : base(db)
        { }

        protected override ProdutoArmazem CreateItem(Sige3Database database)
        {
            return new ProdutoArmazem(database);
        }


        #endregion

        public List<object> AsGeneric
        {
            get
            {
                return this.GetAsGeneric();
            }
        }

        private List<object> GetAsGeneric()
        {
            List<object> net = new List<object>();
            // Copies the item references into a new object list; the items themselves are not
            // cloned.
            for (int i = 0; i < this.Count; i++)
                net.Add(this[i]);
            return net;
        }


        /// <summary>
        /// Shallow copy: reference fields, including whatever the base list uses to hold items, are
        /// shared with the original.
        /// </summary>
        public ProdutoArmazemList Clone()
        {
            return (ProdutoArmazemList)this.MemberwiseClone();
        }

        public Boolean Contains(ProdutoArmazem item)
        {
            return (this.IndexOf(item) != -1);
        }

        /// <summary>
        /// Linear scan that stops at the first item whose ProdutoID equals ID and returns its
        /// index, or -1 when none matches or the list is empty.
        /// </summary>
        public int IndexOfID(Int64 ID)
        {
            int indexReturn = -1;
            // get index
            for (int i = 0; ((i < this.Count) && (indexReturn == -1)); i++)
                if (this[i].ProdutoID == ID)
                    indexReturn = i;
            return indexReturn;
        }

        /// <summary>
        /// Goes through IndexOfID, so Contains finds any item for the same product, not only this
        /// exact object.
        /// </summary>
        public int IndexOf(ProdutoArmazem item)
        {
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ProdutoID);
        }

        /// <summary>
        /// Hides the base static of the same name so callers get this typed list, filled from
        /// Sige3AppBase.Database.
        /// </summary>
        public new static ProdutoArmazemList GetByArmazem(Int64 id)
        {
            ProdutoArmazemList netList = new ProdutoArmazemList(Sige3.Business.Sige3AppBase.Database);
            netList.SelectByArmazem(id);
            return netList;
        }

        public new static ProdutoArmazemList GetByAll()
        {
            ProdutoArmazemList netList = new ProdutoArmazemList(Sige3.Business.Sige3AppBase.Database);
            netList.SelectByALL();
            return netList;
        }
    }
}
