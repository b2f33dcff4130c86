/*
 * Typed list of scheduled products. CreateItem makes the generated base fill it with
 * EncomendaScheduleProduto objects. The list offers lookups by ID, an untyped copy and a shallow
 * clone. SelectByEncomenda and GetBySchedule load the products that belong to one order schedule
 * through the base SelectRowByEncomenda.
 */
using System;
using System.Collections.Generic;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Business.Produtos;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Sige3.Encomendas
{
    public class EncomendaScheduleProdutoList : QuabeLor.Data.Sige3.tblEncomendaScheduleProdutoList<EncomendaScheduleProduto>
    {
        public EncomendaScheduleProdutoList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        public EncomendaScheduleProdutoList()
            : this(Sige3AppBase.Database)
        {
        }

        protected override EncomendaScheduleProduto CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new EncomendaScheduleProduto(database);
        }

        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric()
        {
            List<object> l = new List<object>();
            // A new list is built on each read, so changes to it do not reach this list.
            for (int i = 0; i < Count; i++) l.Add(this[i]);
            return l;
        }

        public EncomendaScheduleProdutoList Clone()
        {
            return (EncomendaScheduleProdutoList)MemberwiseClone();
        }

        public Boolean Contains(EncomendaScheduleProduto item)
        {
            return IndexOf(item) != -1;
        }

        public int IndexOfID(long ID)
        {
            int r = -1;
            // The scan stops at the first match, so with duplicate IDs the earliest position wins.
            for (int i = 0; i < this.Count && r == -1; i++) if (this[i].ID == ID) r = i;
            return r;
        }
        public int IndexOf(EncomendaScheduleProduto item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static EncomendaScheduleProdutoList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
        {
            EncomendaScheduleProdutoList l = new EncomendaScheduleProdutoList(db);
            l.SelectAll();
            return l;
        }

        public void SelectByEncomenda(EncomendaSchedule EncomendaFilter)
        {
            // A null schedule leaves the list untouched instead of running a query.
            if (EncomendaFilter == null) return;
            SelectRowByEncomenda(EncomendaFilter.ID);
        }

        public static QuabeLor.Data.IDBEntityListBase GetBySchedule(EncomendaSchedule p)
        {
            // Uses the default database. For a null schedule it returns a new list on which no
            // query was run.
            EncomendaScheduleProdutoList l = new EncomendaScheduleProdutoList(Sige3AppBase.Database);
            l.SelectByEncomenda(p);
            return l;
        }
    }
}
