/*
 * Holds MBMovimentoTrailer rows loaded through the tblMBMovimentoTrailerList base. It matches
 * items by ID and offers a static helper that loads every row into a new list.
 */
using System.Collections.Generic;
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Multibanco
{
    #region List
    public class MBMovimentoTrailerList : tblMBMovimentoTrailerList<MBMovimentoTrailer>
    {
        public MBMovimentoTrailerList(Sige3Database db) : base(db) { }

        /// <summary>
        /// The base list calls this for each loaded row, so every trailer shares the list's
        /// database.
        /// </summary>
        protected override MBMovimentoTrailer CreateItem(Sige3Database database) { return new MBMovimentoTrailer(database); }

        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        private List<object> GetAsGeneric()
        {
            List<object> result = new List<object>();

            for (int i = 0; i < this.Count; i++) result.Add(this[i]);

            return result;
        }

        public MBMovimentoTrailerList Clone() { return (MBMovimentoTrailerList)this.MemberwiseClone(); }

        /// <summary>
        /// Matches by ID, so a separate instance with the same ID counts as contained.
        /// </summary>
        public bool Contains(MBMovimentoTrailer item) { return !(this.IndexOf(item) == -1); }

        public void SelectByMBProcessamento(long ID)
        {
            SelectByrefMBProcessamento(ID);
        }

        public int IndexOf(MBMovimentoTrailer item)
        {
            if (item == null) return -1; else return IndexOfID(item.ID);
        }

        public int IndexOfID(long ID)
        {
            int result = -1;
            // Stops at the first match: IDs [3, 4, 4] and ID 4 give 1.
            for (int i = 0; i < this.Count && result == -1; i++)
                if (this[i].ID == ID) result = i;

            return result;
        }

        public static MBMovimentoTrailerList SelectAll(Sige3Database db)
        {
            MBMovimentoTrailerList result = new MBMovimentoTrailerList(db);

            result.SelectAll();

            return result;
        }
    }
    #endregion
}
