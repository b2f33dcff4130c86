/*
 * Collection of absence records that compares items by their database ID rather than by reference.
 * It also offers a copy as a plain object list, a shallow clone and a static loader for all rows.
 */
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.TempoIO
{
    public class RelogioFaltaList : tblRelogioFaltaList<RelogioFalta>
    {
        public RelogioFaltaList(Sige3Database db)
            : base(db)
        {
        }

        protected override RelogioFalta CreateItem(Sige3Database database)
        {
            return new RelogioFalta(database);
        }

        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        /// <summary>
        /// Builds a new list on every read of AsGeneric, so adding to or removing from the result
        /// leaves this collection unchanged.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> o = new List<object>();
            for (int i = 0; i < Count; i++)
                o.Add(this[i]);
            return o;
        }

        public new RelogioFaltaList Clone()
        {
            // MemberwiseClone is a shallow copy: the clone's fields point at the same objects as
            // this list's.
            return (RelogioFaltaList)MemberwiseClone();
        }

        /// <summary>
        /// Comprova se existe item na lista
        /// </summary>
        public new bool Contains(RelogioFalta item)
        {
            // Two instances loaded for the same row count as the same item, because the match is
            // made on ID.
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// Devolve indice do objeto RelogioFalta na lista
        /// </summary>
        public int IndexOfID(long ID)
        {
            // The loop stops at the first match and returns -1 when none is found; if IDs repeat,
            // the lowest index wins.
            int j = -1;
            for (int i = 0; i < Count && j == -1; i++)
                if (this[i].ID == ID)
                    j = i;
            return j;
        }

        /// <summary>
        /// Devolve indice do objeto RelogioFalta na lista
        /// </summary>
        public new int IndexOf(RelogioFalta item)
        {
            // A null item is reported as not found rather than throwing.
            if (item == null)
                return -1;
            return IndexOfID(item.ID);
        }

        public static RelogioFaltaList SelectAll(Sige3Database dB)
        {
            // Creates a fresh list on the given database and fills it with every row the base
            // SelectAll returns.
            RelogioFaltaList items = new RelogioFaltaList(dB);
            items.SelectAll();
            return items;
        }
    }
}
