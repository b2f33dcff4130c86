/*
 * List of BusPeriodo rows with lookups by ID and loads filtered by a passe's ProdutoID, in all
 * periods or active periods only. Filtered loads clear the list first, so a null passe leaves it
 * empty. A SelectAll overload drops one ID from the full list.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Autocarros.Data;

namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// Business class BusPeriodoList para buses-periodo
    /// </summary>
    public class BusPeriodoList : QuabeLor.Data.Sige3.tblBusPeriodoList<BusPeriodo>, ItblBusPeriodoList
    {
        public BusPeriodoList(Sige3Database db) : base( db)
        {
        }
        /// <summary>
        /// A new object list is built on each read; it holds the same items but is a separate list.
        /// </summary>
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < Count; i++)
                list.Add(this[i] as object);
            return list;
        }
        /// <summary>
        /// MemberwiseClone gives a shallow copy; items are not duplicated.
        /// </summary>
        public BusPeriodoList Clone()
        {
            return (BusPeriodoList)MemberwiseClone();
        }
        /// <summary>
        /// Matches by ID, not by reference, through IndexOf.
        /// </summary>
        public bool Contains(BusPeriodo item)
        {
            return (IndexOf(item) != -1);
        }
        /// <summary>
        /// Clear runs before the null check, so a null passe empties the list rather than leaving
        /// old rows in it.
        /// </summary>
        public void SelectByPasse(ItblBusPasse passe)
        {
            Clear();
            if (passe == null) return;
            SelectRowByPasse(passe.ProdutoID);
        }
        public void SelectByPasseActivo(ItblBusPasse passe)
        {
            Clear();
            if (passe == null) return;
            SelectRowByPasseActivo(passe.ProdutoID);
        }
        /// <summary>
        /// Linear scan that returns the first index with this ID, or -1.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;
            for (int i = 0; i < Count && index == -1; i++)
                if (this[i].ID == ID) index = i;
            return index;
        }
        public int IndexOf(BusPeriodo item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static BusPeriodoList SelectAll(Sige3Database db)
        {
            BusPeriodoList list = new BusPeriodoList(db);
            list.SelectAll();
            return list;
        }
        /// <summary>
        /// Loads every row and removes at most one, the first with this ID. If no row has the ID,
        /// the full list is returned.
        /// </summary>
        public static BusPeriodoList SelectAll(Sige3Database db, long ID)
        {
            BusPeriodoList list = new BusPeriodoList(db);
            list.SelectAll();
            int ind = list.IndexOfID(ID);
            if (ind != -1)
                list.RemoveAt(ind);
            return list;
        }

        /// <summary>
        /// Procura os periodos possíveis para um passe
        /// </summary>
        /// <param name="busPasse">Passe</param>
        public static BusPeriodoList SelectByPasse(Sige3Database db, BusPasse busPasse)
        {
            BusPeriodoList list = new BusPeriodoList(db);
            list.SelectByPasse(busPasse);
            return list;
        }

        protected override BusPeriodo CreateItem(Sige3Database database)
        {
            return new BusPeriodo(database);
        }
    }
}
