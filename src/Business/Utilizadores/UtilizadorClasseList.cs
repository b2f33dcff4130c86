/*
 * List of user classes loaded through the generated base list, with helpers to find items by ID or
 * by name. Lookups are linear scans over the loaded items. Contains and IndexOf compare by ID, not
 * by reference, so a freshly loaded copy of an item is still found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores
{
    public class UtilizadorClasseList : tblUtilizadorClasseList<UtilizadorClasse>
    {
        #region "Construtores"

        public UtilizadorClasseList(Sige3Database db)
            : base(db)
        {
        }
        #endregion "Construtores"
        #region "Métodos Protected"
        protected override UtilizadorClasse CreateItem(Sige3Database database)
        {
            return new UtilizadorClasse(database);
        }

        #endregion "Métodos Protected"
        #region "Propriedades"

        /// <summary>
        /// Builds a new List&lt;object&gt; on every access, holding the same item references in
        /// list order.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric()
        {
            List<object> retVal = new List<object>();

            for (int i = 0; i < this.Count; i++)
                retVal.Add(this[i]);

            return retVal;
        }
        #endregion "Propriedades"

        #region "Métodos Públicos"
        public UtilizadorClasseList Clone()
        {
            return (UtilizadorClasseList)this.MemberwiseClone();
        }

        public Boolean Contains(UtilizadorClasse item)
        {
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// Loads every class and returns the first whose Nome equals Name exactly, using
        /// case-sensitive string equality; a null or empty Name returns null without querying the
        /// database.
        /// </summary>
        static public UtilizadorClasse SelectByName(Sige3Database db, String Name)
        {
            if (String.IsNullOrEmpty(Name)) return null;
            UtilizadorClasseList list = new UtilizadorClasseList(db);
            list.SelectAll();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Nome == Name)
                    return list[i];
            }
            return null;
        }
        /// <summary>
        /// Stops at the first match, so with duplicate IDs the lowest index wins; returns -1 when
        /// nothing matches.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;

            for (int i = 0; (i < this.Count) && (index == -1); i++)
                if (this[i].ID == ID) index = i;

            return index;
        }

        /// <summary>
        /// A null item gives -1; otherwise the lookup is by ID.
        /// </summary>
        public int IndexOf(UtilizadorClasse item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }
        #endregion "Métodos Públicos"
        #region "Métodos Estáticos"
        /// <summary>
        /// Creates a list on db and fills it with every row.
        /// </summary>
        public static UtilizadorClasseList SelectAll(Sige3Database db)
        {
            UtilizadorClasseList retVal = new UtilizadorClasseList(db);
            retVal.SelectAll();
            return retVal;
        }
        #endregion "Métodos Estáticos"
    }
}
