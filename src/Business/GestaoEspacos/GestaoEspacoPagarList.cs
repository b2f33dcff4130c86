/*
 * Holds GestaoEspacoPagar rows for one database, with the same ID-based lookup as the other lists.
 * Contains and IndexOf compare by ID, and a null item is never found.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;
using QuabeLor.Data;

namespace QuabeLor.Business.GestaoEspacos
{
    public class GestaoEspacoPagarList : QuabeLor.Data.Sige3.tblGestaoEspacoPagarList<GestaoEspacoPagar>
    {
        public GestaoEspacoPagarList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        protected override GestaoEspacoPagar CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new GestaoEspacoPagar(database);
        }

        #region GENERIC

        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<object> GetAsGeneric()
        {
            List<object> l = new List<object>();
            for (int i = 0; i < this.Count; i++)
                l.Add(this[i]);

            return l;
        }

        #endregion GENERIC

        #region FUNCTIONS

        public GestaoEspacoPagarList Clone()
        {
            // A shallow copy made with MemberwiseClone. Reference-typed fields are shared with the
            // original list.
            return (GestaoEspacoPagarList)this.MemberwiseClone();
        }

        public bool Contains(GestaoEspacoPagar item)
        {
            return (this.IndexOf(item) != -1);
        }

        /// <summary>
        /// Stops at the first matching ID, so duplicates resolve to the lowest index. It returns -1
        /// when nothing matches.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int found = -1;
            for (int i = 0; ((i < this.Count) && (found == -1)); i++)
                if (this[i].ID == ID)
                    found = i;

            return found;
        }

        public int IndexOf(GestaoEspacoPagar item)
        {
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ID);
        }
        #endregion FUNCTIONS
    }
}
