/*
 * Holds GestaoEspaco rows for one database, with ID-based lookup and a query by posto. Items are
 * matched by ID, not by reference, and SelectByPosto builds and fills a new list on the given
 * database.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Config.RedeSIGE.Postos;

namespace QuabeLor.Business.GestaoEspacos
{
    public class GestaoEspacoList : QuabeLor.Data.Sige3.tblGestaoEspacoList<GestaoEspaco>
    {
        public GestaoEspacoList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        protected override GestaoEspaco CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new GestaoEspaco(database);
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

        public GestaoEspacoList Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone shares reference-typed fields
            // with this list.
            return (GestaoEspacoList)this.MemberwiseClone();
        }

        public bool Contains(GestaoEspaco item)
        {
            return (this.IndexOf(item) != -1);
        }

        /// <summary>
        /// The loop stops at the first matching ID, so duplicate IDs resolve to the lowest index.
        /// It returns -1 when nothing matches.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int found = -1;
            for (int i = 0; ((i < this.Count) && (found == -1)); i++)
                if (this[i].ID == ID)
                    found = i;

            return found;
        }

        public int IndexOf(GestaoEspaco item)
        {
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ID);
        }

        /// <summary>
        /// A null posto returns an empty list and no query is run, so callers always get a list and
        /// never null.
        /// </summary>
        public static GestaoEspacoList SelectByPosto(QuabeLor.Data.Sige3.Sige3Database db, Posto p)
        {
            GestaoEspacoList lst = new GestaoEspacoList(db);
            if (p == null) return lst;
            lst.SelectRowByPosto(p.ID);
            return lst;
        }
        
        #endregion FUNCTIONS
    }
}
