/*
 * Typed list of PICarta records with ID lookups and a helper that loads every record. CreateItem
 * makes the base class build each row as a PICarta.
 */
using System.Collections.Generic;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.PreInscricoes
{
    public class PICartaList : tblPICartaList<PICarta>
    {
        public PICartaList(Sige3Database db)
            : base(db)
        {
        }

        protected override PICarta CreateItem(Sige3Database database)
        {
            return new PICarta(database);
        }

        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<object> GetAsGeneric()
        {
            // A fresh List<object> is built on each read of AsGeneric.
            List<object> rt = new List<object>();
            for (int i = 0; i < Count; i++) rt.Add(this[i]);
            return rt;
        }

        public PICartaList Clone()
        {
            // Shallow copy of the list object.
            return (PICartaList)MemberwiseClone();
        }

        public bool Contains(PICarta item)
        {
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// Returns the index of the first matching ID, or -1.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int rt = -1;
            for (int i = 0; i < Count && rt == -1; i++)
                if (this[i].ID == ID) rt = i;
            return rt;
        }

        public int IndexOf(PICarta item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static PICartaList SelectAll(Sige3Database db)
        {
            PICartaList rt = new PICartaList(db);
            rt.SelectAll();
            return rt;
        }
    }
}
