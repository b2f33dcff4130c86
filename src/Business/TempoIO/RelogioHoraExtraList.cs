/*
 * Collection of overtime records that finds and compares items by database ID. It also offers a
 * copy as a plain object list, a shallow clone and a static loader for all rows.
 */
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.TempoIO
{
    public class RelogioHoraExtraList : tblRelogioHoraExtraList<RelogioHoraExtra>
    {
        public RelogioHoraExtraList(Sige3Database db)
            : base(db)
        {
        }

        protected override RelogioHoraExtra CreateItem(Sige3Database database)
        {
            return new RelogioHoraExtra(database);
        }

        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        private List<object> GetAsGeneric()
        {
            // Builds a new object list on every read, so changes to the result don't touch this
            // collection.
            List<object> o = new List<object>();
            for (int i = 0; i < Count; i++)
                o.Add(this[i]);
            return o;
        }

        /// <summary>
        /// Cria uma cópia da RelogioHoraExtraList.
        /// </summary>
        /// <returns>A RelogioHoraExtraList</returns>
        public new RelogioHoraExtraList Clone()
        {
            // Shallow copy: the clone's fields reference the same objects as this list's.
            return (RelogioHoraExtraList)MemberwiseClone();
        }

        /// <summary>
        /// Comprova se existe item na lista
        /// </summary>
        public new bool Contains(RelogioHoraExtra item)
        {
            // Works through IndexOf, so membership depends on a matching ID, not on the same
            // instance.
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// Devolve indice do objeto RelogioHoraExtra na lista
        /// </summary>
        public int IndexOfID(long ID)
        {
            // Stops at the first item whose ID matches and returns -1 when none does; if IDs
            // repeat, the lowest index wins.
            int j = -1;
            for (int i = 0; i < Count && j == -1; i++)
                if (this[i].ID == ID)
                    j = i;
            return j;
        }

        /// <summary>
        /// Devolve indice do objeto RelogioHoraExtra na lista
        /// </summary>
        public new int IndexOf(RelogioHoraExtra item)
        {
            // A null item gives -1 instead of throwing.
            if (item == null)
                return -1;
            return IndexOfID(item.ID);
        }

        public static RelogioHoraExtraList SelectAll(Sige3Database dB)
        {
            // Creates a fresh list on the given database and fills it with every row.
            RelogioHoraExtraList items = new RelogioHoraExtraList(dB);
            items.SelectAll();
            return items;
        }
    }
}
