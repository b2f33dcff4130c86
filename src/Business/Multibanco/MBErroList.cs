/*
 * Typed collection of MBErro records over a generated table list, with ID lookup by linear scan
 * and loaders for all records or a processing ID. Its internal GetByProcessamentoID returns every
 * error linked to a processing ID, where MBErro.GetByProcessamentoID keeps only the first.
 */
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Multibanco
{
    public class MBErroList : QuabeLor.Data.Sige3.tblMBErroList<MBErro>
    {
        public MBErroList(Sige3Database db)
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
        public new MBErroList Clone()
        {
            return (MBErroList)MemberwiseClone();
        }
        #endregion

        #region Abstract
        /// <summary>
        /// Overrides the item factory so items made by this list are MBErro, with that class's
        /// starting field values.
        /// </summary>
        protected override MBErro CreateItem(Sige3Database database)
        {
            return new MBErro(database);
        }
        #endregion

        #region Equals
        public bool Contains(MBErro item)
        {
            // Matching is by ID, so a different object with the same ID counts as contained.
            return (IndexOf(item) != -1);
        }

        public void SelectByMBProcessamento(long ID)
        {
            SelectByrefMBProcessamento(ID);
        }
        #endregion

        #region Indexes
        public int IndexOf(MBErro item)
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
        public static MBErroList SelectAll(Sige3Database db)
        {
            MBErroList items = new MBErroList(db);

            items.SelectAll();

            return items;
        }
        #endregion

        /// <summary>
        /// Never returns null: when no rows are linked, the list is simply empty.
        /// </summary>
        internal static MBErroList GetByProcessamentoID(Sige3Database db, long ID)
        {
            MBErroList items = new MBErroList(db);
            items.SelectByMBProcessamento(ID);
            return items;
        }
    }
}
