/*
 * Typed collection of MBErroHeader records over a generated table list, with ID lookups by linear
 * scan. It has loaders for all records, for those linked to a processing ID, for a file
 * identifier, and for the last received on a date. The last two are internal and only forward to
 * base methods, so their query rules live in the base list.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Multibanco
{
    public class MBErroHeaderList : QuabeLor.Data.Sige3.tblMBErroHeaderList<MBErroHeader>
    {
        public MBErroHeaderList(Sige3Database db)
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
        public new MBErroHeaderList Clone()
        {
            return (MBErroHeaderList)MemberwiseClone();
        }
        #endregion

        #region Abstract
        /// <summary>
        /// Overrides the item factory so items made by this list are MBErroHeader, with that
        /// class's starting field values.
        /// </summary>
        protected override MBErroHeader CreateItem(Sige3Database database)
        {
            return new MBErroHeader(database);
        }
        #endregion

        #region Equals
        public bool Contains(MBErroHeader item)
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
        public int IndexOf(MBErroHeader item)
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
        public static MBErroHeaderList SelectAll(Sige3Database db)
        {
            MBErroHeaderList items = new MBErroHeaderList(db);

            items.SelectAll();

            return items;
        }

        /// <summary>
        /// Re-exposes the base method as internal under the same name; it only forwards the date.
        /// </summary>
        internal new void SelectLastReceived(DateTime data)
        {
            base.SelectLastReceived(data);
        }

        /// <summary>
        /// Forwards a file identifier, such as the one MBformats.GetFicheiroIDData reads from a
        /// header line, to the base row query.
        /// </summary>
        internal void SelectByIDFicheiro(string ficheiro)
        {
            SelectRowByIDFicheiro(ficheiro);
        }
        #endregion
    }
}
