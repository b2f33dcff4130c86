/*
 * Holds MBMovimento rows loaded through the tblMBMovimentoList base. Items are matched by ID, and
 * the static helpers create a new list on the given database and fill it with one select.
 */
using System.Collections.Generic;
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Multibanco
{
    #region List
    public class MBMovimentoList : tblMBMovimentoList<MBMovimento>
    {
        public MBMovimentoList(Sige3Database db) : base(db) { }

        /// <summary>
        /// The base list calls this for each loaded row, so every item shares the list's database.
        /// </summary>
        protected override MBMovimento CreateItem(Sige3Database database) { return new MBMovimento(database); }

        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        private List<object> GetAsGeneric()
        {
            List<object> result = new List<object>();

            for (int i = 0; i < this.Count; i++) result.Add(this[i]);

            return result;
        }

        public MBMovimentoList Clone() { return (MBMovimentoList)this.MemberwiseClone(); }

        /// <summary>
        /// Matches by ID, not by reference.
        /// </summary>
        public bool Contains(MBMovimento item) { return !(this.IndexOf(item) == -1); }

        public void SelectByMBProcessamento(long ID)
        {
            SelectByrefMBProcessamento(ID);
        }

        public int IndexOf(MBMovimento item)
        {
            if (item == null) return -1; else return IndexOfID(item.ID);
        }

        public int IndexOfID(long ID)
        {
            int result = -1;
            // Stops at the first match, so with duplicate IDs the lowest index wins.
            for (int i = 0; i < this.Count && result == -1; i++)
                if (this[i].ID == ID) result = i;

            return result;
        }

        public static MBMovimentoList SelectAll(Sige3Database db)
        {
            MBMovimentoList result = new MBMovimentoList(db);

            result.SelectAll();

            return result;
        }

        /// <summary>
        /// Returns the list even when empty, where MBMovimento.GetByProcessamentoID returns null or
        /// only the first row.
        /// </summary>
        internal static MBMovimentoList GetByProcessamentoID(Sige3Database db, long ID)
        {
            MBMovimentoList result = new MBMovimentoList(db);
            result.SelectByMBProcessamento(ID);

            return result;
        }
    }
    #endregion
}
