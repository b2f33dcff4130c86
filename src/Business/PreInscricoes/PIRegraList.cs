using System;
using System.Collections.Generic;
using System.Data.Common;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
namespace QuabeLor.Business.PreInscricoes
{
    /// <summary>
    /// Typed list of rules; SelectAllOrder loads them sorted by order, as used for clash detection
    /// and default ordering.
    /// </summary>
    public class PIRegraList : tblPIRegraList<PIRegra>
    {

        #region Methods

        #region Constructors
        public PIRegraList(Sige3Database db): base(db)
        {
        }

        #endregion

        /// <summary>
        /// Create a new item to insert into the collection
        /// </summary>
        /// <returns></returns>
        protected override PIRegra CreateItem(Sige3Database database)
        {
            // Create the new item
            return new PIRegra(database);
        }

        /// <summary>
        /// Return this Collection as List of System.Object
        /// Usefull for Display Member and Value Member for controls
        /// </summary>
        public List<object> AsGeneric
        {         
            get{
                return GetAsGeneric();
            }
        }

        /// <summary>
        /// Returns a separate list each call, for display and value binding.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);
            return list;
        }

        public PIRegraList Clone()
        {
            // Shallow copy: the rule instances are shared.
            return (PIRegraList)MemberwiseClone();
        }

        public bool Contains(PIRegra item)
        {
            return (this.IndexOf(item) != -1);
        }

        internal void SelectAllOrder()
        {
            // Internal so that PIRegra can get a list in order; plain SelectAll gives no such
            // guarantee in this code.
            SelectRowByOrdem();
        }

        public int IndexOfID(long ID)
        {
            int index = -1;
            // First match by ID; -1 if absent.
            for (int i = 0; i < this.Count && index == -1; i++)
                if (this[i].ID == ID) index = i;
            return index;
        }
        public int IndexOf(PIRegra item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        #endregion
        #region static
        /// <summary>
        /// Select all PIRegra from the database into a new created PIRegraList
        /// </summary>
        public static PIRegraList SelectAll(Sige3Database db)
        {
            PIRegraList list = new PIRegraList(db);
            list.SelectAll();
            return list;
        }

		
        #endregion
    }
}
