/*
 * A typed list of Periodo rows with lookup by ID and static loaders. CreateItem lets the base list
 * build Periodo objects. IndexOf, Contains and IndexOfID all compare ProdPeriodoID rather than
 * object identity.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using System.Collections.Generic;

namespace QuabeLor.Business.Produtos.Refeicoes
{
    public class ProdPeriodoList : tblProdPeriodoList<Periodo>
    {
        public ProdPeriodoList(Sige3Database db)
            : base(db)
        {
        }
        /// <summary>
        /// Builds a new List&lt;object&gt; on every read, so changes to the returned list do not
        /// affect this one.
        /// </summary>
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        private List<object> GetAsGeneric()
        {
            List<object> liz = new List<object>();
            for (int i = 0; i < this.Count; i++)
                liz.Add(this[i]);
            return liz;
        }

        protected override Periodo CreateItem(Sige3Database database)
        {
            return new Periodo(database);
        }

        /// <summary>
        /// MemberwiseClone copies fields only, so reference-type fields, including whatever stores
        /// the items, are shared with the original.
        /// </summary>
        public ProdPeriodoList Clone()
        {
            return (ProdPeriodoList)this.MemberwiseClone();
        }

        public bool Contains(Periodo item)
        {
            return !(this.IndexOf(item) == -1);
        }
        public int IndexOf(Periodo cp)
        {

            if (cp == null)
                return -1;
            return IndexOfID(cp.ProdPeriodoID);
        }

        /// <summary>
        /// Returns the index of the first match, because the loop condition stops once chk is set.
        /// Returns -1 when no item has this ID.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int chk = -1;
            for (int i = 0; i < this.Count && chk == -1; i++)
                if (this[i].ProdPeriodoID == ID)
                    chk = i;
            return chk;
        }
        /// <summary>
        /// Loads from the given database, whereas GetAll uses the app-wide one.
        /// </summary>
        public static ProdPeriodoList SelectAll(Sige3Database db)
        {
            ProdPeriodoList list = new ProdPeriodoList(db);
            list.SelectAll();
            return list;
        }


        /// <summary>
        /// Returns only the first row the time query yields, or null when it yields none.
        /// </summary>
        public static Periodo GetByHora(DateTime data)
        {
            ProdPeriodoList list = new ProdPeriodoList(Sige3AppBase.Database);
            list.SelectRowByData(data);
            if (list.Count == 0)
                return null;
            return list[0];
        }
        public static ProdPeriodoList GetAll()
        {
            ProdPeriodoList list = new ProdPeriodoList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }

  }
}
