/*
 * Typed collection of MBClienteTrailer records on top of a generated table list. It creates its
 * items, finds them by ID with a linear scan, and exposes loaders for all records or for the
 * records linked to one processing ID. MBClienteTrailer.GetByProcessamentoID uses
 * SelectByMBProcessamento and keeps only the first item.
 */
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Multibanco
{
    public class MBClienteTrailerList : QuabeLor.Data.Sige3.tblMBClienteTrailerList<MBClienteTrailer>
    {
        public MBClienteTrailerList(Sige3Database db)
            : base(db)
        {

        }

        #region AsGeneric
        /// <summary>
        /// Builds a new List&lt;object&gt; on every read, so changes to the returned list do not
        /// change this collection.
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
        public new MBClienteTrailerList Clone()
        {
            return (MBClienteTrailerList)MemberwiseClone();
        }
        #endregion

        #region Abstract
        /// <summary>
        /// Overrides the item factory so items made by this list are MBClienteTrailer, with that
        /// class's starting field values.
        /// </summary>
        protected override MBClienteTrailer CreateItem(Sige3Database database)
        {
            return new MBClienteTrailer(database);
        }
        #endregion

        #region Equals
        public bool Contains(MBClienteTrailer item)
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
        public int IndexOf(MBClienteTrailer item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public int IndexOfID(long ID)
        {
            int result = -1;

            // The loop stops at the first match, so with duplicate IDs the lowest index wins; -1
            // means no match.
            for (int i = 0; i < Count && result == -1; i++)
                if (this[i].ID == ID)
                    result = i;

            return result;
        }
        #endregion

        #region Selecao
        public static MBClienteTrailerList SelectAll(Sige3Database db)
        {
            // Static shortcut that creates a list on the given database and fills it with the
            // instance SelectAll.
            MBClienteTrailerList items = new MBClienteTrailerList(db);

            items.SelectAll();

            return items;
        }
        #endregion        
    }
}
