/*
 * Typed collection of MBMovimentoErro records over a generated table list, with ID-based lookup
 * and a loader for all records. Unlike the sibling lists in these files, it has no processing-ID
 * loader.
 */
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Multibanco
{
    public class MBMovimentoErroList : QuabeLor.Data.Sige3.tblMBMovimentoErroList<MBMovimentoErro>
    {
        public MBMovimentoErroList(Sige3Database db)
            : base(db)
        {

        }

        #region AsGeneric
        /// <summary>
        /// Builds a new List&lt;object&gt; on every read; edits to it do not reach this collection.
        /// </summary>
        public new List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric()
        {
            List<object> items = new List<object>();

            for (int i = 0; i < Count; i++)
                items.Add(this[i]);

            return items;
        }
        #endregion

        #region CodeWorksTables
        public new MBMovimentoErroList Clone()
        {
            return (MBMovimentoErroList)MemberwiseClone();
        }
        #endregion

        #region Abstract
        /// <summary>
        /// Overrides the item factory so items made by this list are MBMovimentoErro, with that
        /// class's starting field values.
        /// </summary>
        protected override MBMovimentoErro CreateItem(Sige3Database database)
        {
            return new MBMovimentoErro(database);
        }
        #endregion

        #region Equals
        public bool Contains(MBMovimentoErro item)
        {
            // Matching is by ID, so a different object with the same ID counts as contained.
            return (IndexOf(item) != -1);
        }

        #endregion

        #region Indexes
        public int IndexOf(MBMovimentoErro item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public int IndexOfID(long ID)
        {
            int result = -1;

            // Stops at the first match; duplicate IDs give the lowest index, and no match gives
            // -1.
            for (int i = 0; i < Count && result == -1; i++)
                if (this[i].ID == ID)
                    result = i;

            return result;
        }
        #endregion

        #region Selecao
        public static MBMovimentoErroList SelectAll(Sige3Database db)
        {
            // Static shortcut that creates a list on the given database and fills it with the
            // instance SelectAll.
            MBMovimentoErroList items = new MBMovimentoErroList(db);

            items.SelectAll();

            return items;
        }
        #endregion
    }
}
