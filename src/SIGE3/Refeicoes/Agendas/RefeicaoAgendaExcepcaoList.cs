/*
 * Typed list of RefeicaoAgendaExcepcao rows built on the generated table list. Its Select methods
 * clear the list, then reload it by agenda or by agenda and escalao. The IndexOf helpers scan
 * linearly and return the first match. Static SelectAll and GetByAgenda build a fresh list and
 * load it in one step.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Interfaces;
using QuabeLor.Business.Escaloes;

namespace QuabeLor.Sige3.Refeicoes.Agendas
{
    /// <summary>
    /// Represents a typed list of RefeicaoAgendaExcepcao objects
    /// </summary>
    public class RefeicaoAgendaExcepcaoList : tblRefeicaoAgendaExcepcaoList<RefeicaoAgendaExcepcao>, ItblRefeicaoAgendaExcepcaoList
    {
        public RefeicaoAgendaExcepcaoList(Sige3Database db)
            : base(db)
        {
        }

        protected override RefeicaoAgendaExcepcao CreateItem(Sige3Database database)
        {
            return new RefeicaoAgendaExcepcao(database);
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
            // Each read builds a new list holding the same item references, so adding to it leaves
            // this list unchanged.
            List<Object> list = new List<Object>();

            for (int i = 0; i < Count; i++)
                list.Add(this[i]);

            return list;
        }

        public RefeicaoAgendaExcepcaoList Clone()
        {
            // A shallow MemberwiseClone: the clone is a new object whose fields hold the same
            // values as this list's fields.
            return (RefeicaoAgendaExcepcaoList)MemberwiseClone();
        }

        public bool Contains(RefeicaoAgendaExcepcao item)
        {
            return (IndexOf(item) != -1);
        }

        public void SelectByAgenda(RefeicaoAgenda agenda)
        {
            // Clearing first means a null agenda leaves the list empty rather than still holding
            // earlier rows.
            Clear();

            if (agenda == null)
                return;

            SelectRowByRefeicaoAgenda(agenda.ID);
        }
        public void SelectByAgendaID(long AgendaID)
        {
            Clear();

            SelectRowByRefeicaoAgenda(AgendaID);
        }

        public void SelectByAgendaEslacaoID(long AgendaID, long EscalaoID)
        {
            Clear();

            SelectRowByRefeicaoAgendaEscalao(AgendaID, EscalaoID);
        }

        public int IndexOfID(long ID)
        {
            int ret = -1;

            // The ret == -1 test ends the loop at the first hit. With IDs 5, 7, 5, IndexOfID(5)
            // gives 0; an empty list gives -1.
            for (int i = 0; (i < Count) && (ret == -1); i++)
                if (this[i].ID == ID)
                    ret = i;

            return ret;
        }

        public int IndexOf(RefeicaoAgendaExcepcao item)
        {
            // Null maps to -1, so Contains(null) is false.
            if (item == null)
                return -1;

            return IndexOfID(item.ID);
        }

        internal int IndexOfEscalao(ItblEscalaoRefeicao escalao)
        {
            if (escalao == null)
                return -1;

            // Matches escalao.ID against each row's refEscalao and returns the first index;
            // GetByEscalao turns -1 into null.
            for (int i = 0; i < Count; i++)
                if (escalao.ID == this[i].refEscalao)
                    return i;

            return -1;
        }

        int IndexOfAgenda(RefeicaoAgenda agenda)
        {
            if (agenda == null)
                return -1;

            for (int i = 0; i < Count; i++)
                if (agenda.ID == this[i].refRefeicaoAgenda)
                    return i;

            return -1;
        }

        public static RefeicaoAgendaExcepcaoList SelectAll(Sige3Database db)
        {
            RefeicaoAgendaExcepcaoList list = new RefeicaoAgendaExcepcaoList(db);
            list.SelectAll();
            return list;
        }

        internal RefeicaoAgendaExcepcao GetByEscalao(ItblEscalaoRefeicao escalao)
        {
            int index = IndexOfEscalao(escalao);

            if (index < 0)
                return null;

            return this[index];
        }

        public static RefeicaoAgendaExcepcaoList GetByAgenda(RefeicaoAgenda agenda)
        {
            // A null agenda yields null here, not the empty list that SelectByAgenda leaves.
            if (agenda == null)
                return null;

            RefeicaoAgendaExcepcaoList list = new RefeicaoAgendaExcepcaoList(agenda.Database);
            list.SelectByAgenda(agenda);
            return list;
        }

        public bool Contains(long ID)
        {
            // Same test as Contains(item) but by id; -1 is the only miss value IndexOfID returns.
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
                return typeof(RefeicaoAgendaExcepcao);
            }
        }
        /// <summary>
        /// Pages is plain storage; no method in this list sets it.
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
