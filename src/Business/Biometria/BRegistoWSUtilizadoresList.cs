/*
 * Typed list of request users. CreateItem lets the base list build entities as it loads rows, and
 * the lookups match items by ID.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Biometria
{
    public class BRegistoWSUtilizadoresList : BioRegistoWSUtilizadoresList<BRegistoWSUtilizadores>
    {
        public BRegistoWSUtilizadoresList(Sige3Database db) : base(db)
        {
        }

        protected override BRegistoWSUtilizadores CreateItem(Sige3Database database)
        {
            return new BRegistoWSUtilizadores(database);
        }

        /// <summary>
        /// Linear scan that returns the first position whose ID matches, or -1.
        /// </summary>
        public int IndexOfID(long ID)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].ID == ID)
                    return i;
            return -1;
        }

        /// <summary>
        /// Matches by ID, not by reference; a null item gives -1.
        /// </summary>
        public int IndexOf(BRegistoWSUtilizadores item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static BRegistoWSUtilizadoresList SelectByRegisto(Sige3Database db, long registoID)
        {
            // Loads only the users of one request; the list is created here, so it is never null.
            BRegistoWSUtilizadoresList list = new BRegistoWSUtilizadoresList(db);
            list.SelectRowByRegisto(registoID);
            return list;
        }
    }
}
