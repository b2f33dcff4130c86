/*
 * Keeps Concelho items loaded from the database and looks them up by ConcelhoID. Contains and
 * IndexOf therefore match any item with the same ID, not only the same instance.
 */
namespace QuabeLor.Business
{
    using System.Collections.Generic;
    using Data.Sige3;

    public class ConcelhoList : tblConcelhoList<Concelho>
    {
        public ConcelhoList(Sige3Database db) : base(db) { }

        /// Obter lista genérica a partir da tblListID
        public List<object> AsGeneric => GetAsGeneric();

        /// <summary>
        /// Builds a new List&lt;object&gt; on every AsGeneric read, copying the current items in
        /// order.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            var result = new List<object>();
            for (var i = 0; i < Count; i++) result.Add(this[i]);
            return result;
        }

        protected override Concelho CreateItem(Sige3Database database)
        {
            return new Concelho(database);
        }

        public ConcelhoList Clone()
        {
            // MemberwiseClone is shallow, so the copy shares whatever the list's fields refer to.
            return (ConcelhoList)MemberwiseClone();
        }

        public bool Contains(Concelho item)
        {
            return IndexOf(item) != -1;
        }

        public int IndexOfID(long ID)
        {
            var result = -1;
            // The result == -1 test ends the scan at the first match, so when IDs repeat the
            // lowest index wins.
            for (var i = 0; i < Count && result == - 1; i++) 
                if (this[i].ConcelhoID == ID) result = i;
            return result;
        }

        public int IndexOf(Concelho item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ConcelhoID);
        }
        
        #region Static

        public static ConcelhoList SelectAll(Sige3Database db)
        {
            var lista = new ConcelhoList(db);
            lista.SelectAll();
            return lista;
        }

        #endregion
    }
}
