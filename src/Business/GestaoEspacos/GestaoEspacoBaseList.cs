/*
 * Typed list of schedule base records; CreateItem supplies the item type, and the helpers search
 * items by ID and load the monthly bases.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.GestaoEspacos
{
    public class GestaoEspacoBaseList : QuabeLor.Data.Sige3.tblGestaoEspacoHorarioBaseList<GestaoEspacoBase>
    {
        public GestaoEspacoBaseList(Sige3Database db) : base(db) { }
        protected override GestaoEspacoBase CreateItem(Sige3Database database)
        {
            return new GestaoEspacoBase(database);
        }

        // As Generics List
        public System.Collections.Generic.List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }
        // Build methods


        private System.Collections.Generic.List<object> GetAsGeneric()
        {
            List<object> items = new List<object>();
            for (int i = 0; i < this.Count; i++)
                items.Add(this[i]);
            return items;
        }


        // List methods

        public GestaoEspacoBaseList Clone()
        {
            return (GestaoEspacoBaseList)MemberwiseClone();
        }
        public bool Contains(GestaoEspacoBase item)
        {
            return (IndexOf(item) != -1);
        }
        /// <summary>
        /// Linear scan that stops at the first match; -1 when no item has the ID.
        /// </summary>
        public int IndexOfID(Int64 ID)
        {
            int index = -1;
            for (int i = 0; (i < this.Count) && (index == -1); i++)
                if (this[i].ID == ID)
                    index = i;
            return index;
        }
        /// <summary>
        /// Matches by ID, not reference, so Contains is true for a different instance with the same
        /// ID; null gives -1.
        /// </summary>
        public int IndexOf(GestaoEspacoBase item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }



        /// <summary>
        /// Runs SelectRowMensalidade on the application-wide database.
        /// </summary>
        public static GestaoEspacoBaseList GetAllMensalidade()
        {
            GestaoEspacoBaseList l = new GestaoEspacoBaseList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            l.SelectRowMensalidade();
            return l;
        }
    }
}
