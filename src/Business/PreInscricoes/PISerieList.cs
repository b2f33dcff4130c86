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
    /// Typed list of series, matched by ID.
    /// </summary>
    public class PISerieList : tblPISerieList<PISerie>
    {

        #region Methods

        #region Constructors
        public PISerieList(Sige3Database db): base(db)
        {
        }

        #endregion

        /// <summary>
        /// Create a new item to insert into the collection
        /// </summary>
        /// <returns></returns>
        protected override PISerie CreateItem(Sige3Database database)
        {
            // Create the new item
            return new PISerie(database);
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
        /// Creates a new list on every read of AsGeneric.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);
            return list;
        }

        public PISerieList Clone()
        {
            // Shallow copy that shares the series instances.
            return (PISerieList)MemberwiseClone();
        }

        public bool Contains(PISerie item)
        {
            return (this.IndexOf(item) != -1);
        }

        public int IndexOfID(long ID)
        {
            int index = -1;
            // Returns the first index with this ID, or -1.
            for (int i = 0; i < this.Count && index == -1; i++)
                if (this[i].ID == ID) index = i;
            return index;
        }
        public int IndexOf(PISerie item)
        {
            // A null item returns -1 rather than throwing.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        #endregion
        #region static
        /// <summary>
        /// Select all PISerie from the database into a new created PISerieList
        /// </summary>
        public static PISerieList SelectAll(Sige3Database db)
        {
            PISerieList list = new PISerieList(db);
            list.SelectAll();
            return list;
        }

        #endregion
    }
}
