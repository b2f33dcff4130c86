/*
 * Holds a collection of AnoLectivo records built on the generated tblAnoLectivoList, with
 * CreateItem supplying the business type for each row loaded. Lookups are linear scans that match
 * by ID. The list also offers two helpers for the active flag, which AnoLectivo.AlterActivo calls
 * on the other years, and a search by enrolment date.
 */
#region Referências

using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;

#endregion

namespace QuabeLor.Business.NotasFaltas
{
    public class AnoLectivoList : QuabeLor.Data.Sige3.tblAnoLectivoList<AnoLectivo>
    {
        public AnoLectivoList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Obtém a lista como genérica
        /// </summary>
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        /// <summary>
        /// Obtém a lista como genérica
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> lista = new List<object>();
            for (int i = 0; i < Count; i++)
                lista.Add(this[i]);

            return lista;
        }

        #region Métodos

        public AnoLectivoList Clone()
        {
            return (AnoLectivoList)this.MemberwiseClone();
        }

        public bool Contains(AnoLectivo item)
        {
            return (IndexOf(item) != -1);
        }
        public int IndexOf(AnoLectivo cp)
        {
            if (cp == null)
                return -1;
            else
                return IndexOfID(cp.ID);
        }
        /// <summary>
        /// The scan stops at the first matching ID, so with duplicate IDs the lowest index is
        /// returned; -1 when there is no match.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;
            for (int i = 0; i < Count && index == -1; i++)
                if (this[i].ID == ID) index = i;

            return index;
        }


        public static AnoLectivoList SelectAll(QuabeLor.Data.Sige3.Sige3Database dB)
        {
            AnoLectivoList lista = new AnoLectivoList(dB);
            lista.SelectAll();
            return lista;
        }
        internal void SelectByActivo()
        {
            SelectRowByActivo();
        }


        #endregion

        protected override AnoLectivo CreateItem(Sige3Database database)
        {
            return new AnoLectivo(database);
        }


        internal AnoLectivo GetByInscricaoData(DateTime data)
        {
            // Reloads the whole table into this list, replacing whatever it held, and returns the
            // first year whose enrolment window contains the date, inclusive at both ends, or
            // null.
            base.SelectAll();
            for (int i = 0; i < Count; i++)
            {
                // The comparisons follow MioCompare.Dates(a, b) >= 0 meaning a is on or
                // before b.
                if (MioCompare.Dates(this[i].IncricaoActividadeInicio, data) >= 0 && MioCompare.Dates(data, this[i].IncricaoActividadeFim) >= 0)
                    return this[i];
            }
            return null;
        }

        /// <summary>
        /// Clears the flag and saves each active row at once with UpdateRow, one write per row,
        /// rather than in a single batch.
        /// </summary>
        internal void RemoveActivos()
        {
            foreach (AnoLectivo al in this)
            {
                if (al.Activo)
                {
                    al.Activo = false;
                    al.UpdateRow();
                }
            }
        }

        internal bool ExisteActivo()
        {
            foreach (var al in this)
            {
                if (al.Activo)
                    return true;
            }
            return false;
        }
    }
}
