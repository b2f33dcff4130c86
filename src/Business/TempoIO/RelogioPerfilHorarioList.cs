/*
 * Typed list of RelogioPerfilHorario rows. CreateItem supplies the items, SelectAll and GetByTurno
 * fill a fresh list from the database, and IndexOf, IndexOfID and Contains search the loaded rows
 * by ID. AsGeneric copies the rows into a List<object> for callers that need an untyped view.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Business.TempoIO
{
    public class RelogioPerfilHorarioList : QuabeLor.Data.Sige3.tblRelogioPerfilHorarioList<RelogioPerfilHorario>
    {
        public RelogioPerfilHorarioList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        protected override RelogioPerfilHorario CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new RelogioPerfilHorario(database);
        }

        #region PROPERTIES
        public List<object> AsGeneric
        {
            get
            {
                return this.GetAsGeneric();
            }
        }
        /// <summary>
        /// Builds a new List&lt;object&gt; on every access; its entries are the same objects this
        /// list holds.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (int i = 0; i < this.Count; i++)
                lst.Add(this[i]);
            return lst;
        }
        #endregion

        #region CLONE
        public RelogioPerfilHorarioList Clone()
        {
            return (RelogioPerfilHorarioList)this.MemberwiseClone();
        }
        #endregion

        #region CONTAINS
        /// <summary>
        /// Matches by ID through IndexOf, so a separate object with the same ID counts as
        /// contained; null gives false.
        /// </summary>
        public bool Contains(RelogioPerfilHorario item)
        {
            return this.IndexOf(item) != -1;
        }
        #endregion

        #region GETTERS
        public int IndexOfID(long ID)
        {
            int res = -1;
            // Stops at the first match; -1 means not found.
            for (int i = 0; i < Count && res == -1; i++)
                if (this[i].ID == ID)
                    res = i;
            return res;
        }
        public int IndexOf(RelogioPerfilHorario item)
        {
            if (item == null)
                return -1;

            return this.IndexOfID(item.ID);
        }
        #endregion

        #region ------------ STATIC GET METHODS ------------

        public static RelogioPerfilHorarioList SelectAll(QuabeLor.Data.Sige3.Sige3Database dB)
        {
            var l = new RelogioPerfilHorarioList(dB);
            l.SelectAll();
            return l;
        }

        /// <summary>
        /// Uses the application-wide database and reads p.ID, so a null p throws
        /// NullReferenceException.
        /// </summary>
        public static RelogioPerfilHorarioList GetByTurno(RelogioTurno p)
        {
            RelogioPerfilHorarioList l = new RelogioPerfilHorarioList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            l.SelectRowByTurno(p.ID);
            return l;
        }
        #endregion
    }
}
