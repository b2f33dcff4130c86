/*
 * A typed list of holiday periods. It loads the periods of one profile, tells whether a date falls
 * in any of them, and turns them into DatePeriod values.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Ferias
{
    public class FeriasList : 
        QuabeLor.Data.Sige3.tblFeriasList<Ferias>
    {
        public FeriasList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }

        protected override Ferias CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new Ferias(database);
        }

        /// <summary>
        /// Builds a new list holding the same item references on each access.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric()
        {
            List<object> tmp = new List<object>();
            for (int i = 0; i < this.Count; i++) tmp.Add(this[i]);
            return tmp;
        }

        public new FeriasList Clone() { return (FeriasList)this.MemberwiseClone(); }

        public bool Contains(Ferias item) { return (this.IndexOf(item) != -1); }

        public bool IsFerias(DateTime data)
        {
            // Returns true at the first period that contains the date. An empty list gives false.
            for (int i = 0; i < this.Count; i++)
                if (this[i].IsFerias(data)) return true;
            return false;
        }

        public void SelectByPerfil(FeriasPerfil perfil)
        {
            // The list is cleared before the null check, so a null profile leaves it empty rather
            // than keeping earlier rows.
            this.Clear();
            if (perfil == null) return;
            this.SelectRowByPerfil(perfil.FeriasPerfilID);
        }

        public int IndexOfID(long ID)
        {
            int index = -1;
            // Stops at the first match, so duplicates give the lowest index. Returns -1 when the
            // ID is absent.
            for (int i = 0; i < this.Count && (index == -1); i++) if (this[i].FeriasID == ID) index = i;
            return index;
        }
        public int IndexOf(Ferias item)
        {
            if (item == null) return -1;
            return IndexOfID(item.FeriasID);
        }
        public List<QuabeLor.DatePeriod> AsListOfDatePeriod()
        {
            List<QuabeLor.DatePeriod> list = new List<QuabeLor.DatePeriod>();
            foreach (Ferias f in this) list.Add(f.AsDatePeriod());
            return list;
        }
    }
}
