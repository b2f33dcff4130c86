/*
 * List of links between zones and stops. SelectByZona and SelectByParagem load every row and
 * filter in memory. The index helpers find the first link by ID, by stop or by zone. SaveAll
 * replaces a zone's stops by soft-deleting its current links and inserting one new link per stop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor;
using QuabeLor.Strings;
using QuabeLor.Data;
using QuabeLor.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types;
using QuabeLor;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Autocarros
{
    public class BusZonaParagemList : tblBusZonaParagemList<BusZonaParagem>
    {
        public BusZonaParagemList(Sige3Database db)
            : base(db)
        {
            
        }

        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        /// <summary>
        /// Returns a new object list holding the same items; changing it leaves this list
        /// unchanged.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (int i = 0; i < Count; i++)
                lst.Add(this[i]);
            return lst;
        }

        protected override BusZonaParagem CreateItem(Sige3Database database)
        {
            return new BusZonaParagem(database);
        }
        public BusZonaParagemList Clone()
        {
            return (BusZonaParagemList)MemberwiseClone();
        }
        /// <summary>
        /// Compares by ID through IndexOf, so two links with equal IDs count as the same link.
        /// </summary>
        public bool Contains(BusZonaParagem item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// A null zone returns without loading or clearing the list. The backwards loop keeps
        /// RemoveAt from skipping entries.
        /// </summary>
        public void SelectByZona(BusZona bp)
        {
            if (bp == null)
                return;

            SelectRowAll1();
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].refZona != bp.ID)
                    RemoveAt(i);
            }
        }
        /// <summary>
        /// Same pattern as SelectByZona, filtered on refParagem.
        /// </summary>
        public void SelectByParagem(BusParagem bp)
        {
            if (bp == null)
                return;

            SelectRowAll1();
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].refParagem != bp.ID)
                    RemoveAt(i);
            }
        }
        public int IndexOfID(long ID)
        {
            int iResult = -1;
            for (int i = 0; ((i < this.Count) && (iResult == -1)); i++)
                if (this[i].ID == ID)
                    iResult = i;
            return iResult;
        }
        /// <summary>
        /// Searches by stop reference rather than by link ID, and returns the first match or -1.
        /// </summary>
        public int IndexOfParagemID(long ID)
        {
            int iResult = -1;
            for (int i = 0; ((i < this.Count) && (iResult == -1)); i++)
                if (this[i].refParagem == ID)
                    iResult = i;
            return iResult;
        }
        public int IndexOf(BusZonaParagem item)
        {
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ID);
        }

        /// <summary>
        /// Works through this list's own contents. It reloads the zone's links, marks each one
        /// deleted and saves it, then adds new links, so a stop kept across calls gets a new row
        /// ID.
        /// </summary>
        public void SaveAll(BusParagemList busParagemList, BusZona buszona)
        {
            SelectByZona(buszona);
            BusZonaParagem temp;
            for (int i = 0; i < this.Count; i++)
            {
                this[i].deleted = Deleteds.Deleted;
                this[i].Update();
            }

            for (int i = 0; i < busParagemList.Count; i++)
            {
                temp = new BusZonaParagem(Sige3AppBase.Database);
                // The row is created first, then filled in and saved by the Update below.
                temp.InsertTemp();
                temp.refZona = buszona.ID;
                temp.refParagem = busParagemList[i].ID;
                temp.deleted = Deleteds.NotDeleted;
                temp.Update();
            }
        }

        /// <summary>
        /// Returns the index of the first link for the zone, or -1 when there is none.
        /// </summary>
        internal int IndexOfZona(long zonaid)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refZona == zonaid)
                    return i;
            }
            return -1;
        }
    }

}
