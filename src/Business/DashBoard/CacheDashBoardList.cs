/*
 * Typed list of CacheDashBoard rows with lookup by ID and a bulk save. UpdateAll merges this
 * in-memory list into the rows the database already holds, matching them by Tipo, and then writes
 * the merged set back.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.DashBoard
{
    public class CacheDashBoardList : cacheDashBoardList<CacheDashBoard>
    {
        public CacheDashBoardList(Sige3Database db)
            : base(db)
        { }

        /// <summary>
        /// The base list calls this factory for each loaded row, so loaded items get the
        /// CacheDashBoard behaviour.
        /// </summary>
        protected override CacheDashBoard CreateItem(Sige3Database database)
        {
            return new CacheDashBoard(database);
        }

        public List<object> AsGeneric 
        { 
            get { return GetAsGeneric(); }
        }

        private List<object> GetAsGeneric()
        {
            List<object> resultado = new List<object>();
            for (int a = 0; a < Count; a++)
                resultado.Add((object)this[a]);
            return resultado;
        }

        public CacheDashBoardList Clone()
        {
            // A shallow copy: the clone's fields refer to the same objects as this list's fields.
            return (CacheDashBoardList)MemberwiseClone();
        }

        public bool Contains(CacheDashBoard item)
        {
            // Membership is by ID, not by reference, through IndexOfID.
            return IndexOf(item) != -1;
        }

        public int IndexOfID(long ID)
        {
            int ret = -1;
            // Stops at the first match and returns -1 on an empty list or when no ID matches.
            for (int a = 0; a < Count && ret == -1; a++)
                if (this[a].ID == ID)
                    ret = a;
            return ret;
        }

        public int IndexOf(CacheDashBoard item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static CacheDashBoardList SelectAll(Sige3Database dB)
        {
            CacheDashBoardList resultado = new CacheDashBoardList(dB);
            resultado.SelectAll();
            return resultado;
        }

        /// <summary>
        /// Example: the database holds Tipo 1 and 2, and this list holds Tipo 2 and 3. Row 2 gets
        /// the new Value, a row for Tipo 3 is added, and row 1 is written back unchanged. If this
        /// list holds Tipo 3 twice, the first adds a row and the second finds it, so the last Value
        /// wins.
        /// </summary>
        public void UpdateAll(Sige3Database dB)
        {
            CacheDashBoardList currentList = SelectAll(dB);
            foreach (CacheDashBoard update in this)
            {
                var current = currentList.Find(p => p.Tipo == update.Tipo);
                if (current == null)
                {
                    currentList.Add(new CacheDashBoard(dB)
                        {
                           Value = update.Value,
                           Tipo = update.Tipo
                        });
                }
                else
                {
                    current.Value = update.Value;
                }
            }

            // Every row in the merged list is saved, including rows that no item in this list
            // touched.
            currentList.ForEach(p => p.UpdateOrInsert());
        }
    }
}
