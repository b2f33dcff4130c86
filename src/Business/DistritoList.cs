/*
 * Keeps Distrito items loaded from the database and looks them up by DistritoID. Contains and
 * IndexOf go through IndexOfID, so a different instance with the same ID is still found.
 */
namespace QuabeLor.Business
{
    using System.Collections.Generic;
    using Data.Sige3;

    public class DistritoList : tblDistritoList<Distrito>
    {
        public DistritoList(Sige3Database db) : base (db) { }

        protected override Distrito CreateItem(Sige3Database database)
        {
            return new Distrito(database);
        }

        /// Obter lista genérica a partir da tblListID
        public List<object> AsGeneric => GetAsGeneric();

        /// <summary>
        /// A new List&lt;object&gt; copy is built on each AsGeneric read, so later changes to this
        /// list do not show in an earlier copy.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            var result = new List<object>();
            for (var i = 0; i < Count; i++) result.Add(this[i]);
            return result;
        }

        public DistritoList Clone()
        {
            return (DistritoList)MemberwiseClone();
        }

        public bool Contains(Distrito item)
        {
            return IndexOf(item) != -1;
        }

        public int IndexOfID(long ID)
        {
            var result = -1;
            // Stops at the first match, and a null item passed to IndexOf returns -1 before any
            // scan.
            for (var i = 0; i < Count && result == - 1; i++) 
                if (this[i].DistritoID == ID) result = i;
            return result;
        }

        public int IndexOf(Distrito item)
        {
            if (item == null) return -1;
            return IndexOfID(item.DistritoID);
        }
        
        #region Static

        /// <summary>
        /// Returns a fresh list filled by the instance SelectAll.
        /// </summary>
        public static DistritoList SelectAll(Sige3Database db)
        {
            var lista = new DistritoList(db);
            lista.SelectAll();
            return lista;
        }

        #endregion
    }
}
