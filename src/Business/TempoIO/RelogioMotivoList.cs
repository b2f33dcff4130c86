/*
 * Typed list of RelogioMotivo rows over a Sige3Database. CreateItem supplies the items, SelectAll
 * fills the list, and the lookup helpers search the rows already loaded. Contains goes through
 * IndexOf to IndexOfID, so items are matched by ID, not by reference.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Business.TempoIO
{
    public class RelogioMotivoList : QuabeLor.Data.Sige3.tblRelogioMotivoList<RelogioMotivo>
    {
        public RelogioMotivoList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        protected override RelogioMotivo CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new RelogioMotivo(database);
        }

        #region PROPERTIES
        public List<object> AsGeneric
        {
            get
            {
                return this.GetAsGeneric();
            }
        }
        private List<object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (int i = 0; i < this.Count; i++)
                lst.Add(this[i]);
            return lst;
        }
        #endregion

        #region CLONE
        public RelogioMotivoList Clone()
        {
            // MemberwiseClone makes a shallow copy: the fields are copied, and any object they
            // reference is shared with the original.
            return (RelogioMotivoList)this.MemberwiseClone();
        }
        #endregion

        #region CONTAINS
        public bool Contains(RelogioMotivo item)
        {
            return this.IndexOf(item) != -1;
        }
        #endregion

        #region GETTERS
        /// <summary>
        /// Linear scan that stops at the first match through the res == -1 condition. For loaded
        /// IDs 4, 9, 9 and ID 9 it returns 1; it returns -1 when nothing matches.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int res = -1;
            for (int i = 0; i < Count && res == -1; i++)
                if (this[i].ID == ID)
                    res = i;
            return res;
        }
        public int IndexOf(RelogioMotivo item)
        {
            if (item == null)
                return -1;

            return this.IndexOfID(item.ID);
        }
        #endregion

        #region ------------ STATIC GET METHODS ------------

        public static RelogioMotivoList SelectAll(QuabeLor.Data.Sige3.Sige3Database dB)
        {
            var l = new RelogioMotivoList(dB);
            l.SelectAll();
            return l;
        }
        #endregion
    }
}
