/*
 * Holds Relatorio rows loaded through the base class's SelectRow queries. The typed Select methods
 * turn an enum or interface object into the id those queries need. SelectByGrupoRelatorio and
 * SelectByRelatorioPai return without querying when given null, so the list keeps whatever it
 * already held. Lookups by ID scan the list in order and return the first match.
 * SelectByDesenhoList and FilterTipo narrow the loaded rows in memory by removing items from the
 * end backwards. The static Get methods each create a new list and run one select on it.
 */
namespace QuabeLor.Business.Relatorios
{
    using System;
    using System.Collections.Generic;
    using QuabeLor.Business.Relatorios.Filters;
    using QuabeLor.Business.Relatorios.Querys;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Business.Relatorios.Desenhos;
    using QuabeLor.Business.Relatorios.Enums;
    using QuabeLor.Business.Relatorios.Businesses;
    using QuabeLor.Types;

    public class RelatorioList : rptRelatorioList<Relatorio>, IRelatorioList
    {
        [NonSerialized]
        RelatorioListBusiness _business;

        public RelatorioList(Sige3Database db)
            : base(db)
        {

        }


        /// <summary>
        /// The base list calls this to build each loaded row as a Relatorio.
        /// </summary>
        protected override Relatorio CreateItem(Sige3Database database)
        { return new Relatorio(database); }


        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        /// <summary>
        /// Copies the current items, in order, into a new List&lt;object&gt;. Later changes to this
        /// list do not show up in the copy.
        /// </summary>
        List<object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (var i = 0; i < Count; i++)
                lst.Add(this[i]);
            return lst;
        }

        /// <summary>
        /// Shallow copy that hides the base Clone, so the result is already typed as RelatorioList.
        /// </summary>
        new public RelatorioList Clone()
        { return (RelatorioList)MemberwiseClone(); }

        public new bool Contains(Relatorio item)
        { return IndexOf(item) != -1; }

        public new void SelectByTipo(RelatorioTipos tipo)
        { SelectRowByTipo((int)tipo); }

        /// <summary>
        /// A null group skips the query, leaving the list's previous contents in place.
        /// </summary>
        public void SelectByGrupoRelatorio(IGrupoRelatorio gr)
        {
            if (gr == null)
                return;
            SelectRowByGrupoRelatorio(gr.ID);
        }

        public void SelectByRelatorioPai(IRelatorio r)
        {
            if (r == null)
                return;
            SelectRowByRelatorioPai(r.ID);
        }

        /// <summary>
        /// Linear scan whose loop condition stops at the first hit. For IDs [5, 8, 8] and ID 8 it
        /// returns 1; for ID 3 it returns -1.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;
            for (var i = 0; i < Count && index == -1; i++)
                if (this[i].ID == ID)
                    index = i;
            return index;
        }

        /// <summary>
        /// A null item gives -1. Otherwise items are matched by ID, not by reference.
        /// </summary>
        public int IndexOf(Relatorio item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.ID);
        }

        static public RelatorioList GetByTipo(Sige3Database database, RelatorioTipos tipo)
        {
            RelatorioList list = new RelatorioList(database);
            list.SelectByTipo(tipo);
            return list;
        }

        static public RelatorioList GetByrefRelatorio(Sige3Database database, Relatorio r)
        {
            RelatorioList list = new RelatorioList(database);
            list.SelectByRelatorioPai(r);
            return list;
        }

        static public RelatorioList GetByGrupo(Sige3Database database, GrupoRelatorios.GrupoRelatorio gr)
        {
            RelatorioList list = new RelatorioList(database);
            list.SelectByGrupoRelatorio(gr);
            return list;
        }

        /// <summary>
        /// Loads every row, then keeps only reports whose ID appears in dl with type
        /// DesenhoTipos.Relatorio. For example, if dl holds Relatorio entries 2 and 7 and the
        /// loaded IDs are 1, 2 and 7, only 2 and 7 remain.
        /// </summary>
        public void SelectByDesenhoList(IDesenhoList idl)
        {
            DesenhoList dl = idl as DesenhoList;
            // Se a lista vier vazia, não recebe o resultado
            if (dl.Count == 0)
                return;


            SelectRowAll1();

            // Walking from the end lets RemoveAt shift only items already checked, so no item is
            // skipped.
            for (var i = Count - 1; i >= 0; i--)
            {
                if (dl.IndexOfIDTipo(this[i].ID, DesenhoTipos.Relatorio) == -1)
                    RemoveAt(i);
            }
        }



        /// <summary>
        /// Returns null when the ID is not among the loaded rows; it does not query the database.
        /// </summary>
        public IRelatorio GetByID(long ReportID)
        {
            int index = -1;
            index = IndexOfID(ReportID);
            if (index == -1)
                return null;
            return this[index];
        }

        public void SelectByGrupoRelatorioID(int ID)
        {
            SelectRowByGrupoRelatorio(ID);
        }

        public void SelectRowByGrupoRelatorioNotSub(int ID, int tipo)
        {
            base.SelectRowByGrupoRelatorioNotSub(ID, tipo);
        }

        /// <summary>
        /// Takes a raw id, so unlike SelectByRelatorioPai there is no null check to skip the query.
        /// </summary>
        internal static RelatorioList GetByRelatorioPai(Sige3Database db, long id)
        {
            RelatorioList l = new RelatorioList(db);
            l.SelectRowByRelatorioPai(id);
            return l;
        }

        public RelatorioListBusinessBase GetBusiness() { if (_business == null) _business = new RelatorioListBusiness(this); return _business; }

        /// <summary>
        /// Removes every item whose refRelatorio is non-zero, keeping only rows with refRelatorio
        /// 0. The backward loop keeps indexes valid while removing.
        /// </summary>
        public void FilterTipo()
        {
            for (var i = Count - 1; i >= 0; i--)
            {
                if (this[i].refRelatorio != 0)
                    RemoveAt(i);
            }
        }
    }
}
