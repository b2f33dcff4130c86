/*
 * Typed list of PICartaAno rows built on the table list, with lookups by ID and selection by carta
 * or by year. CreateItem lets the base class build each loaded row as a PICartaAno.
 */
using System.Collections.Generic;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.PreInscricoes
{
    public class PICartaAnoList : tblPICartaAnoList<PICartaAno>
    {
        public PICartaAnoList(Sige3Database db)
            : base(db)
        {
        }

        protected override PICartaAno CreateItem(Sige3Database database)
        {
            return new PICartaAno(database);
        }

        /// <summary>
        /// Builds a new List&lt;object&gt; copy of the current items on every read.
        /// </summary>
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<object> GetAsGeneric()
        {
            List<object> rt = new List<object>();
            for (int i = 0; i < Count; i++) rt.Add(this[i]);
            return rt;
        }

        public PICartaAnoList Clone()
        {
            return (PICartaAnoList)MemberwiseClone();
        }

        public bool Contains(PICartaAno item)
        {
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// Linear scan that stops at the first row with that ID; returns -1 when there is none.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int rt = -1;
            for (int i = 0; i < Count && rt == -1; i++)
                if (this[i].ID == ID) rt = i;
            return rt;
        }

        public int IndexOf(PICartaAno item)
        {
            // A null item is reported as absent.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static PICartaAnoList SelectAll(Sige3Database db)
        {
            PICartaAnoList rt = new PICartaAnoList(db);
            rt.SelectAll();
            return rt;
        }

        public void SelectByCarta(PICarta FilterCarta)
        {
            // A null carta leaves the list unchanged instead of selecting.
            if (FilterCarta == null) return;
            SelectRowByCarta(FilterCarta.ID);
        }

        public void SelectByCarta(long Cartaid)
        {
            SelectRowByCarta(Cartaid);
        }


        public void SelectByAno(long id)
        {
            SelectRowByAno(id);
        }

        /// <summary>
        /// Uses the application-wide database; with a null carta no selection is made.
        /// </summary>
        public static PICartaAnoList GetByCarta(PICarta p)
        {
            PICartaAnoList list = new PICartaAnoList(Sige3.Business.Sige3AppBase.Database);
            list.SelectByCarta(p);
            return list;
        }
    }
}
