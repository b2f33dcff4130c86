/*
 * Holds DDProcessamento rows read through the base table list, and adds lookups by ID, an
 * object-typed copy and a shallow clone. Rows match by ID, not by reference, so Contains and
 * IndexOf find any object with the same ID.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;

namespace QuabeLor.DebitosDirectos.Data
{
    public class DDMovimentoProcessamentoList : tblDebitosDirectosMovimentoProcessamentoList<DDProcessamento>
    {
        public DDMovimentoProcessamentoList(Sige3Database db)
            : base(db)
        {
        }

        #region as generic

        /// <summary>
        /// Builds a fresh List&lt;object&gt; on every get; its items are the same objects as in
        /// this list.
        /// </summary>
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (int i = 0; i < this.Count; i++)
                lst.Add(this[i]);

            return lst;
        }
        
        #endregion 

        /// <summary>
        /// Supplies DDProcessamento as the item type for the rows this list creates.
        /// </summary>
        protected override DDProcessamento CreateItem(Sige3Database database)
        {
            return new DDProcessamento(database);
        }

        public DDMovimentoProcessamentoList Clone()
        {
            // A new list of its own; the items and the database handle are shared with this list.
            DDMovimentoProcessamentoList clone = new DDMovimentoProcessamentoList(this.Database);
            clone.AddRange(this);
            return clone;
        }

        #region igual

        public bool Contains(DDProcessamento item)
        {
            return (IndexOf(item) != -1);
        }

        #endregion igual
        
        public void SelectAll()
        {
            base.SelectAll();
        }

        /// <summary>
        /// Returns the index of the first row with this ID, or -1 when none matches; the loop stops
        /// as soon as i is set.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int i = -1;

            for (int j = 0; j < this.Count && i == -1; j++)
                if (this[j].ID == ID)
                    i = j;

            return i;
        }

        public int IndexOf(DDProcessamento item)
        {
            if (item == null)
                return -1;

            return IndexOfID(item.ID);
        }

        /// <summary>
        /// Creates a list on db and fills it with SelectAll in one call.
        /// </summary>
        public static DDMovimentoProcessamentoList SelectAll(Sige3Database db)
        {
            DDMovimentoProcessamentoList lst = new DDMovimentoProcessamentoList(db);
            lst.SelectAll();
            return lst;
        }
    }
}
