/*
 * List of dashboard rows that fills itself through the base DashBoard query rather than a plain
 * table select; SelectAll and SelectAllIncludingDeleteds run that same query. It restates the
 * non-generic list and web interfaces on the class and adds linear lookups by ID.
 */
using System;


namespace QuabeLor.Business.Chuveiros
{

    public class ChuveirosDashboardList : QuabeLor.Data.Sige3.tblchuveirosList<ChuveirosDashboard>, QuabeLor.Data.IDBEntityListBase, System.Collections.IList, System.Collections.ICollection, System.Collections.IEnumerable, QuabeLor.Data.IWebList, QuabeLor.Data.IWebObject
    {
        //construtores
        public ChuveirosDashboardList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {

        }
        protected override ChuveirosDashboard CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new ChuveirosDashboard(database);
        }

        /// <summary>
        /// Linear scan that returns true at the first matching ID and false for an empty list.
        /// </summary>
        public bool Contains(long ID)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].ID == ID)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first index holding that ID, or -1 when absent. For example, IDs [5, 9] and
        /// ID 9 give 1.
        /// </summary>
        public int IndexOfID(long ID)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].ID == ID)
                    return i;
            }
            return -1;
        }

        public void SelectAll()
        {
            DashBoard();
        }

        /// <summary>
        /// Runs the same DashBoard query as SelectAll.
        /// </summary>
        public void SelectAllIncludingDeleteds()
        {
            DashBoard();
        }

        public string ItemTypeName
        {
            // Reports the runtime type name of the list's items.
            get { return ItemType.Name; }
        }


        public void Sort<J>(System.Func<J, String> propertyGetter) where J : class, QuabeLor.Data.IDBEntityBase
        {
        }
        public void Sort(String propertyName)
        {
        }

    }
}
