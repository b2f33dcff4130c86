/*
 * Holds rAcessoRefeitorio records, filled either by SelectAll or by a stored procedure given a
 * period, day, refeitorio, product and user. Items are found by ID.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Config.RedeSIGE.Refeitorios
{
    public class AcessoRefeitorioList : regAcessoRefeitorioList<rAcessoRefeitorio>
    {
        public AcessoRefeitorioList(Sige3Database db) : base(db)		// Necessário porque o classe db não tem construtor parameterless
        {
        }

        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        /// <summary>
        /// Builds a new object list holding the same records. Adding to or removing from this list
        /// later does not change the copy.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> genList = new List<object>();
            for (int i = 0; i < Count; i++)
                genList.Add(this[i]);

            return genList;
        }

        protected override rAcessoRefeitorio CreateItem(Sige3Database database)
        {
            return new rAcessoRefeitorio(database);
        }

        /// <summary>
        /// Shallow copy of the list object itself, not of its records.
        /// </summary>
        public AcessoRefeitorioList Clone()
        {
            return (AcessoRefeitorioList)MemberwiseClone();
        }

        public bool Contains(rAcessoRefeitorio item)
        {
            return IndexOf(item) != -1;
        }

        public void SelectConsumos(long periodo, System.DateTime dia, long refeitorio, long produto, long utilizador)
        {
            // Passes periodo, dia, refeitorio, produto and utilizador to the named stored
            // procedure in that order, without checking any of the values first.
            LoadFromSP("regAcessoRefeitorio_clist_SelectConsumos", 
                periodo, dia, refeitorio, produto, utilizador);
        }

        public int IndexOfID(long ID) //NOT SIGE2
        {
            int ret = -1;
            for (int i = 0; i < Count && ret == -1; i++) if (this[i].ID == ID) ret = i;
            return ret;
        }

        /// <summary>
        /// Matches by ID, so a different object for the same row is still found.
        /// </summary>
        public int IndexOf(rAcessoRefeitorio item) //NOT SIGE2
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static AcessoRefeitorioList SelectAll(Sige3Database db)
        {
            AcessoRefeitorioList list = new AcessoRefeitorioList(db);
            list.SelectAll();
            return list;
        }
    }
}
