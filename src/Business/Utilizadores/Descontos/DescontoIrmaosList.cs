/*
 * Typed collection of DescontoIrmaos records. CreateItem makes the base list build each loaded row
 * as a DescontoIrmaos, and the helpers find items by ID and expose a copy as a list of objects.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;


namespace QuabeLor.Business.Utilizadores.Descontos
{
    public class DescontoIrmaosList : tblDescontoIrmaosList<DescontoIrmaos>
    {
        #region Construtor

        public DescontoIrmaosList(Sige3Database db) : base(db) { }
        protected override DescontoIrmaos CreateItem(Sige3Database database)
        {
            return new DescontoIrmaos(database);
        }



        /// <summary>
        /// Shallow copy; the items themselves are not duplicated.
        /// </summary>
        public DescontoIrmaosList Clone()
        {
            return ((DescontoIrmaosList)MemberwiseClone());
        }

        public bool Contains(DescontoIrmaos item)
        {
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// Linear scan that stops at the first item with this ID; it gives -1 when none matches,
        /// and with duplicate IDs the lowest index wins.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;

            for (int i = 0; i < Count && index == -1; i++)
                if (this[i].ID == ID) index = i;

            return index;
        }

        /// <summary>
        /// Null gives -1; otherwise the match is by ID, not by reference.
        /// </summary>
        public int IndexOf(DescontoIrmaos item)
        {
            if (item == null) return -1;
            else return IndexOfID(item.ID);
        }

        #endregion


        /// <summary>
        /// Builds a new List&lt;object&gt; copy of the current items on every read.
        /// </summary>
        public List<Object> AsGeneric
        {
            get { return GetGenericList(); }
        }

        private List<Object> GetGenericList()
        {
            List<Object> temp = new List<object>();
            for (int i = 0; i < Count; i++) temp.Add(this[i]);
            return temp;
        }

  

    }
}
