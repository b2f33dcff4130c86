/*
 * Collection of overtime movement records that finds and compares items by database ID. It also
 * offers a copy as a plain object list, a shallow clone and a static loader for all rows.
 */
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.TempoIO
{
    public class RelogioHoraExtraMovimentosList : tblRelogioHoraExtraMovimentosList<RelogioHoraExtraMovimentos>
    {
        public RelogioHoraExtraMovimentosList(Sige3Database db)
            : base(db)
        {
        }

        protected override RelogioHoraExtraMovimentos CreateItem(Sige3Database database)
        {
            return new RelogioHoraExtraMovimentos(database);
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
            // Builds a new object list on every read of AsGeneric, so changes to that list leave
            // this collection as it is.
            List<object> o = new List<object>();
            for (int i = 0; i < Count; i++)
                o.Add(this[i]);
            return o;
        }

        /// <summary>
        /// Cria uma cópia da RelogioHoraExtraMovimentosList.
        /// </summary>
        /// <returns>A RelogioHoraExtraMovimentosList</returns>
        public new RelogioHoraExtraMovimentosList Clone()
        {
            // Shallow copy: the clone's fields reference the same objects as this list's.
            return (RelogioHoraExtraMovimentosList)MemberwiseClone();
        }

        /// <summary>
        /// Comprova se existe item na lista
        /// </summary>
        public new bool Contains(RelogioHoraExtraMovimentos item)
        {
            // Membership goes through IndexOf, so a separate instance with the same ID counts as
            // contained.
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// Devolve indice do objeto RelogioHoraExtraMovimentos na lista
        /// </summary>
        public int IndexOfID(long ID)
        {
            // Returns the first index whose ID matches, or -1 when none does; if IDs repeat, the
            // lowest index wins.
            int j = -1;
            for (int i = 0; i < Count && j == -1; i++)
                if (this[i].ID == ID)
                    j = i;
            return j;
        }

        /// <summary>
        /// Devolve indice do objeto RelogioHoraExtraMovimentos na lista
        /// </summary>
        public new int IndexOf(RelogioHoraExtraMovimentos item)
        {
            // A null item gives -1 instead of an exception.
            if (item == null)
                return -1;
            return IndexOfID(item.ID);
        }

        public static RelogioHoraExtraMovimentosList SelectAll(Sige3Database dB)
        {
            // Creates a fresh list on the given database and fills it with every row.
            RelogioHoraExtraMovimentosList items = new RelogioHoraExtraMovimentosList(dB);
            items.SelectAll();
            return items;
        }
    }
}
