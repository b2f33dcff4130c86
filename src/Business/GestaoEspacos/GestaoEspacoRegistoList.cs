/*
 * Holds attendance records for one database, with ID-based lookup and queries by schedule, or by
 * schedule and user. GetRegisto serves GestaoEspacoPagamento.Registo by building a fresh list on
 * Sige3AppBase.Database for each call.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.GestaoEspacos
{
    public class GestaoEspacoRegistoList : QuabeLor.Data.Sige3.tblGestaoEspacoRegistoList<GestaoEspacoRegisto>
    {
        public GestaoEspacoRegistoList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        protected override GestaoEspacoRegisto CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new GestaoEspacoRegisto(database);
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

        public GestaoEspacoRegistoList Clone()
        {
            // A shallow copy made with MemberwiseClone. Reference-typed fields are shared with the
            // original list.
            return (GestaoEspacoRegistoList)this.MemberwiseClone();
        }

        public bool Contains(GestaoEspacoRegisto item)
        {
            return (this.IndexOf(item) != -1);
        }

        /// <summary>
        /// Stops at the first matching ID and returns -1 when none matches.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int found = -1;
            for (int i = 0; ((i < this.Count) && (found == -1)); i++)
                if (this[i].ID == ID)
                    found = i;

            return found;
        }

        public int IndexOf(GestaoEspacoRegisto item)
        {
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ID);
        }

        #endregion FUNCTIONS

        private void SelectByHorarioUtilizador(long ID, long UtilizadorID)
        {
            this.SelectRowByGestaoHorarioUtilizador(ID, UtilizadorID);
        }

        /// <summary>
        /// Looks up records by the payment's schedule and user IDs. It returns null when gp is null
        /// or nothing matches, and the first row in query order otherwise.
        /// </summary>
        internal static GestaoEspacoRegisto GetRegisto(GestaoEspacoPagamento gp)
        {
            if (gp == null) return null;

            GestaoEspacoRegistoList l = new GestaoEspacoRegistoList(Sige3AppBase.Database);
            l.SelectRowByGestaoHorarioUtilizador(gp.refGestaoEspacoHorario, gp.refutilizador);
            if (l.Count == 0) return null;
            return l[0];
        }

        /// <summary>
        /// With a null schedule no query runs and the list keeps its current contents. Otherwise
        /// the inherited overload is called with the schedule's ID.
        /// </summary>
        internal void SelectRowByGestaoHorario(GestaoEspacoHorario h)
        {
            if (h == null) return;

            base.SelectRowByGestaoHorario(h.ID);

        }


    }
}
