/*
 * Typed list of RefeicaoAgendaRefeitorio rows. The Select methods clear the list and reload it by
 * agenda, or by agenda and refeitorio. IndexOfID and IndexOf scan linearly for the first match,
 * and FillRefeitorio asks each row to load its Refeitorio. RefeicaoAgendaRefeitorio uses
 * SelectByRefeicaoAgendaRefeitorio for its duplicate check before saving.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;

namespace QuabeLor.Sige3.Refeicoes.Agendas
{
    /// <summary>
    /// Represents a typed list of RefeicaoAgendaRefeitorio objects
    /// </summary>
    public class RefeicaoAgendaRefeitorioList : tblRefeicaoAgendaRefeitorioList<RefeicaoAgendaRefeitorio>, ItblRefeicaoAgendaRefeitorioList
    {
        public RefeicaoAgendaRefeitorioList(Sige3Database db)
            : base(db)
        {
        }

        protected override RefeicaoAgendaRefeitorio CreateItem(Sige3Database database)
        {
            return new RefeicaoAgendaRefeitorio(database);
        }

        public List<Object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        private List<Object> GetAsGeneric()
        {
            // Builds a new list on each read, holding the same item references.
            List<Object> list = new List<Object>();

            for (int i = 0; i < Count; i++)
                list.Add(this[i]);

            return list;
        }

        public RefeicaoAgendaRefeitorioList Clone()
        {
            // Builds a new list, adds the same item objects and copies Pages. Adding or removing
            // rows in the copy leaves this list as it is, while edits to an item show in both.
            RefeicaoAgendaRefeitorioList list = new RefeicaoAgendaRefeitorioList(Database);

            for (int i = 0; i < Count; i++)
                list.Add(this[i]);

            list.Pages = Pages;

            return list;
        }

        public bool Contains(RefeicaoAgendaRefeitorio item)
        {
            return (IndexOf(item) != -1);
        }

        public void FillRefeitorio(RefeitorioList refeitorios)
        {
            // Each row loads its own Refeitorio by id through
            // RefeicaoAgendaRefeitorio.FillRefeitorio.
            foreach (RefeicaoAgendaRefeitorio r in this)
                r.FillRefeitorio(refeitorios);
        }

        public void SelectByRefeicaoAgenda(RefeicaoAgenda agenda)
        {
            // Cleared first, so a null agenda leaves an empty list.
            Clear();

            if (agenda == null)
                return;

            SelectRowByRefeicaoAgenda(agenda.ID);
        }
        public void SelectByRefeicaoAgendaID(long agendaid)
        {
            Clear();

            SelectRowByRefeicaoAgenda(agendaid);
        }
        public void SelectByRefeicaoAgendaRefeitorio(long agendaid, long refeitorioid)
        {
            Clear();

            SelectRowByRefeicaoAgendaRefeitorio(agendaid, refeitorioid);
        }

        public int IndexOfID(long ID)
        {
            int ret = -1;

            // Stops at the first match, so duplicate IDs resolve to the lowest index; returns -1
            // when the ID is absent or the list is empty.
            for (int i = 0; (i < Count) && (ret == -1); i++)
                if (this[i].ID == ID)
                    ret = i;

            return ret;
        }

        public int IndexOf(RefeicaoAgendaRefeitorio item)
        {
            if (item == null)
                return -1;

            return IndexOfID(item.ID);
        }

        public static RefeicaoAgendaRefeitorioList SelectAll(Sige3Database db)
        {
            RefeicaoAgendaRefeitorioList list = new RefeicaoAgendaRefeitorioList(db);
            list.SelectAll();
            return list;
        }

        public static RefeicaoAgendaRefeitorioList GetByRefeicaoAgenda(RefeicaoAgenda agenda)
        {
            // agenda must not be null: agenda.Database is read before the null check in
            // SelectByRefeicaoAgenda is reached.
            RefeicaoAgendaRefeitorioList list = new RefeicaoAgendaRefeitorioList(agenda.Database);
            list.SelectByRefeicaoAgenda(agenda);
            return list;
        }

        internal static RefeicaoAgendaRefeitorioList GetByRefeicaoAgenda(RefeicaoAgenda agenda, RefeitorioList refeitorios)
        {
            // Loads the rows first, then fills each Refeitorio, so the fill sees the freshly
            // selected rows.
            RefeicaoAgendaRefeitorioList list = GetByRefeicaoAgenda(agenda);
            list.FillRefeitorio(refeitorios);
            return list;
        }

        public bool Contains(long ID)
        {
            // -1 is the only miss value from IndexOfID, so >= 0 means found.
            return IndexOfID(ID) >= 0;
        }

        public string ItemTypeName
        {
            get
            {
                return ItemType.Name;
            }
        }
        public Type ItemType
        {
            get
            {
                return typeof(RefeicaoAgendaRefeitorio);
            }
        }
        /// <summary>
        /// Clone copies Pages, but no selection in this list sets it.
        /// </summary>
        private int _Pages;
        public int Pages
        {
            get
            {
                return _Pages;
            }
            set
            {
                _Pages = value;
            }
        }
    }
}
