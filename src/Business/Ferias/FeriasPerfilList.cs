/*
 * A typed list of holiday profiles with ID lookups and a static loader for every profile in a
 * given database. FeriasPerfil.GetForcedDefault uses that loader to pick its first profile.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Ferias
{
    public class FeriasPerfilList : 
        QuabeLor.Data.Sige3.tblFeriasPerfilList<FeriasPerfil>
    {
        public FeriasPerfilList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }

        protected override FeriasPerfil CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new FeriasPerfil(database);
        }

        /// <summary>
        /// Returns a new object list on each access, holding the same profile references.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric()
        {
            List<object> tmp = new List<object>();
            for (int i = 0; i < this.Count; i++) tmp.Add(this[i]);
            return tmp;
        }

        public new FeriasPerfilList Clone() { return (FeriasPerfilList)this.MemberwiseClone(); }

        public bool Contains(FeriasPerfil item) { return (this.IndexOf(item) != -1); }

        public int IndexOfID(long ID)
        {
            int index = -1;
            // The loop ends at the first match, so duplicates resolve to the lowest index. Returns
            // -1 if there is no match or the list is empty.
            for (int i = 0; i < this.Count && (index == -1); i++) if (this[i].FeriasPerfilID == ID) index = i;
            return index;
        }

        public int IndexOf(FeriasPerfil item)
        {
            // A null item gives -1. Otherwise matching is by FeriasPerfilID only, not by
            // reference.
            if (item == null) return -1;
            return IndexOfID(item.FeriasPerfilID);
        }

        public static FeriasPerfilList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
        {
            FeriasPerfilList list = new FeriasPerfilList(db);
            list.SelectAll();
            return list;
        }

    }
}
