/*
 * Loads licence records and hands Licenca the one it works on through GetForced.
 */
using System.Collections.Generic;
using MV = QuabeLor.Sige3.Business;
using MD = QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Licences
{
    class LicencaList : QuabeLor.Data.Sige3.corLicencaList<LicencaDB>
    {
        public LicencaList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        protected override LicencaDB CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new LicencaDB(database);
        }

        /// <summary>
        /// Builds a new list on every read.
        /// </summary>
        public List<object> AsGeneric => GetAsGeneric();

        List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int n = 0; n < Count; n++) list.Add(this[n]);
            return list;
        }
        public new LicencaList Clone() => (LicencaList)MemberwiseClone();

        public bool Contains(LicencaDB item) => IndexOf(item) != -1;

        /// <summary>
        /// Linear search by row ID; -1 when no row has it.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int fR = -1;
            for (int n = 0; n < Count && fR == -1; n++) if (this[n].ID == ID) fR = n;
            return fR;
        }

        public int IndexOf(LicencaDB item)
        {
            if ((object)item == null) return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>
        /// Returns the first record loaded or, when the table is empty, inserts a new default
        /// record and returns it, so callers always get a row; any further records are ignored.
        /// </summary>
        internal static LicencaDB GetForced()
        {
            LicencaList list = new LicencaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectAll();
            if (list.Count > 0) return list[0];
            else
            {
                LicencaDB item = new LicencaDB(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                item.Insert();
                return item;
            }
        }
    }
}
