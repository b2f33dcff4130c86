/*
 * Holds RefeicaoRegra rows loaded through the base table list. Lookups match by ID rather than by
 * reference, and static helpers create a list and fill it with every rule or with one agenda's
 * rules.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Types;


namespace QuabeLor.Sige3.Refeicoes
{
    public class RefeicaoRegraList : tblRefeicaoRegraList<RefeicaoRegra>
    {
        public RefeicaoRegraList(Sige3Database db) : base(db) { }
        protected override RefeicaoRegra CreateItem(Sige3Database database) { return new RefeicaoRegra(database); }

        /// <summary>
        /// Builds a new copy as an object list on every read.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric()
        {
            List<object> List = new List<object>();
            for (int i = 0; i < Count; i++)
                List.Add(this[i]);
            return List;
        }

        public RefeicaoRegraList Clone()
        {
            return (RefeicaoRegraList)MemberwiseClone();
        }

        public bool Contains(RefeicaoRegra item)
        {
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// Clearing first means a null agenda leaves the list empty instead of holding rows from an
        /// earlier select.
        /// </summary>
        internal void SelectByAgenda(RefeicaoAgenda agenda)
        {
            Clear();
            if (agenda == null) return;
            SelectRowByRefeicaoAgenda(agenda.ID);
        }

        /// <summary>
        /// Matches by ID, so a different instance loaded from the same row is found; null gives -1.
        /// </summary>
        public int IndexOf(RefeicaoRegra item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static RefeicaoRegraList SelectAll(Sige3Database db)
        {
            RefeicaoRegraList list = new RefeicaoRegraList(db);
            list.SelectAll();
            return list;
        }

        internal static RefeicaoRegraList GetByAgenda(Sige3Database db, RefeicaoAgenda agenda)
        {
            RefeicaoRegraList list = new RefeicaoRegraList(db);
            list.SelectByAgenda(agenda);
            return list;
        }
    }
}
