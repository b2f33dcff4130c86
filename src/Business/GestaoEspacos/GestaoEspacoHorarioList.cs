/*
 * Holds schedule rows (GestaoEspacoHorario) for one database and adds lookups and occupancy checks
 * on top of the inherited SelectRow queries. Lookups match items by ID rather than by reference,
 * so a different object with the same ID counts as present. The instance Select wrappers fill the
 * current list and skip the query on a null argument. The static helpers each build a fresh list
 * on Sige3AppBase.Database, run one date query and then filter the rows in memory by place, base
 * and time.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.ControloAcessos;

namespace QuabeLor.Business.GestaoEspacos
{
    public class GestaoEspacoHorarioList : QuabeLor.Data.Sige3.tblGestaoEspacoHorarioList<GestaoEspacoHorario>
    {
        public GestaoEspacoHorarioList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Returns a new, empty schedule object bound to the given database on every call.
        /// </summary>
        protected override GestaoEspacoHorario CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new GestaoEspacoHorario(database);
        }

        #region GENERIC

        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        /// <summary>
        /// Builds a new list on every read, so adding to or removing from the result does not
        /// change this collection.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> l = new List<object>();
            for (int i = 0; i < this.Count; i++)
                l.Add(this[i]);

            return l;
        }

        #endregion GENERIC

        #region FUNCTIONS

        /// <summary>
        /// MemberwiseClone makes a shallow copy: reference-typed fields of the list are shared with
        /// the original, and no item is duplicated.
        /// </summary>
        public GestaoEspacoHorarioList Clone()
        {
            return (GestaoEspacoHorarioList)this.MemberwiseClone();
        }

        public bool Contains(GestaoEspacoHorario item)
        {
            return (this.IndexOf(item) != -1);
        }

        /// <summary>
        /// The loop condition stops at the first match, so with duplicate IDs the lowest index
        /// wins; it returns -1 when nothing matches or the list is empty.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int found = -1;
            for (int i = 0; ((i < this.Count) && (found == -1)); i++)
                if (this[i].ID == ID)
                    found = i;

            return found;
        }

        /// <summary>
        /// A null item gives -1, so Contains(null) is false instead of throwing.
        /// </summary>
        public int IndexOf(GestaoEspacoHorario item)
        {
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ID);
        }

        public void SelectByLocalDate(AcessoLocal local, DateTime datai, DateTime dataf)
        {
            // With a null place no query runs and the list keeps whatever it held before.
            if (local == null) return;
            
            SelectRowByLocalDate(local.ID, datai, dataf);
        }

        internal void SelectByBaseRest(long IDbase, DateTime data)
        {
            SelectRowByBaseRest(IDbase, data);
        }

        internal void SelectByBase(GestaoEspacoBase b)
        {
            if (b == null) return;
            SelectRowByBase(b.ID);
        }

        #endregion FUNCTIONS

        /// <summary>
        /// sublocal must not be null, because refLocal is read without a check. The query uses Data
        /// as both the start and the end date. Rows whose Locais do not list this sub-place's ID
        /// are ignored. The method returns true on the first row that passes both MioCompare.TimeHM
        /// tests and false otherwise, including when the query returns nothing.
        /// </summary>
        public static bool ExistsHorario(GestaoEspacoSubLocal sublocal, DateTime Data, DateTime HoraI)
        {
            GestaoEspacoHorarioList ghlds = new GestaoEspacoHorarioList(Sige3AppBase.Database);
            ghlds.SelectRowByLocalDate(sublocal.refLocal, Data, Data);
            if (ghlds.Count == 0)
                return false;

            for (int i = 0; i < ghlds.Count; i++)
            {
                if (ghlds[i].Locais.IndexOfLocal(sublocal.ID) != -1)//esta no local
                {
                    if (MioCompare.TimeHM(HoraI, ghlds[i].HoraI) <= 0 && MioCompare.TimeHM(ghlds[i].Horaf, HoraI) < 0)//esta no horario
                        return true;
                }
            }
            return false;
        }

        public static GestaoEspacoHorario GetHorarioByBaseData(GestaoEspacoBase hb, DateTime Data, DateTime HoraI)
        {
            GestaoEspacoHorarioList l = new GestaoEspacoHorarioList(Sige3AppBase.Database);
            // Joins the calendar day of Data with the hour, minute and second of HoraI.
            // Milliseconds are dropped and any time part of Data is ignored. For example, a Data
            // at 00:00 and a HoraI at 14:30:15 give that day at 14:30:15. hb must not be null.
            l.SelectRowByBaseData(hb.ID, new DateTime(Data.Year, Data.Month, Data.Day, HoraI.Hour, HoraI.Minute, HoraI.Second));
            // When several rows match, only the first one in query order is returned.
            if (l.Count == 0)
                return null;
            return l[0];
        }

        /// <summary>
        /// A null ac makes SelectByLocalDate skip the query, which leaves the list empty and
        /// returns false. sublocais must not be null, and hb must not be null when sublocais has
        /// items.
        /// </summary>
        public static bool ExistsHorario(GestaoEspacoBase hb, AcessoLocal ac, GestaoEspacoSubLocalList sublocais, DateTime Data, DateTime HoraI)
        {
            GestaoEspacoHorarioList l = new GestaoEspacoHorarioList(Sige3AppBase.Database);
            l.SelectByLocalDate(ac, Data, Data);
            if (l.Count == 0)
                return false;

            // With no sub-places given, only the time is tested. Rows of every base count here,
            // including hb's own.
            if (sublocais.Count == 0) // todas as salas
            {
                for (int i = 0; i < l.Count; i++)
                {
                    if (MioCompare.TimeHM(HoraI, l[i].HoraI) <= 0 && MioCompare.TimeHM(l[i].Horaf, HoraI) < 0)//esta no horario
                        return true;
                }
                return false;
            }
            else
            {
                for (int i = 0; i < l.Count; i++)
                {
                    // Rows belonging to hb itself are skipped, so a base is never reported as
                    // clashing with its own schedules.
                    if (l[i].refHorarioBase != hb.ID)
                    {
                        if (l[i].Locais.IndexOfLocais(sublocais) != -1) //tem sala no mesmo local
                        {
                            if (MioCompare.TimeHM(HoraI, l[i].HoraI) <= 0 && MioCompare.TimeHM(l[i].Horaf, HoraI) < 0)//esta no horario
                                return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the index of the first row whose refAcessoSubLocal equals p, or -1 if none does.
        /// </summary>
        public int IndexOfSubEspaco(long p)
        {
            for (int i = 0; i < this.Count; i++)
			{
                if (this[i].refAcessoSubLocal == p)
                    return i;
			}
            return -1;
        }

        /// <summary>
        /// Calls Delete on each row but does not remove the rows from this list, so they can still
        /// be read after the call.
        /// </summary>
        internal void DeleteAll()
        {
            foreach (GestaoEspacoHorario ge in this)
	        {
                ge.Delete();
	        }
        }
    }
}
