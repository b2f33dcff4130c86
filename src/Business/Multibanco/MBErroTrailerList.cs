/*
 * Typed collection of MBErroTrailer records over a generated table list. It provides ID lookup by
 * linear scan, a loader for all records, and a loader for records linked to a processing ID.
 * MBErroTrailer.GetByProcessamentoID uses that last loader and keeps the first item.
 */
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Multibanco
{
    public class MBErroTrailerList : QuabeLor.Data.Sige3.tblMBErroTrailerList<MBErroTrailer>
    {
        public MBErroTrailerList(Sige3Database db)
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
        public new MBErroTrailerList Clone()
        {
            return (MBErroTrailerList)MemberwiseClone();
        }
        #endregion

        #region Abstract
        /// <summary>
        /// Overrides the item factory so items made by this list are MBErroTrailer, with that
        /// class's starting field values.
        /// </summary>
        protected override MBErroTrailer CreateItem(Sige3Database database)
        {
            return new MBErroTrailer(database);
        }
        #endregion

        #region Equals
        public bool Contains(MBErroTrailer item)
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
        public int IndexOf(MBErroTrailer item)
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
        public static MBErroTrailerList SelectAll(Sige3Database db)
        {
            // Static shortcut that creates a list on the given database and fills it with the
            // instance SelectAll.
            MBErroTrailerList items = new MBErroTrailerList(db);

            items.SelectAll();

            return items;
        }
        #endregion
    }
}
