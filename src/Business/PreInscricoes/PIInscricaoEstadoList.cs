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
    /// Typed list of enrolment states loaded through the generated table list base; items are
    /// matched by ID, not by reference.
    /// </summary>
    public class PIInscricaoEstadoList : tblPIInscricaoEstadoList<PIInscricaoEstado>
    {

        #region Methods

        #region Constructors
        public PIInscricaoEstadoList(Sige3Database db): base(db)
        {
        }

        #endregion

        /// <summary>
        /// Create a new item to insert into the collection
        /// </summary>
        /// <returns></returns>
        protected override PIInscricaoEstado CreateItem(Sige3Database database)
        {
            // Create the new item
            return new PIInscricaoEstado(database);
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
        /// Builds a fresh List&lt;object&gt; on every read of AsGeneric, so changes to the returned
        /// list never reach this collection.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);
            return list;
        }

        public PIInscricaoEstadoList Clone()
        {
            // MemberwiseClone copies the list object only; the clone and the original share the
            // same item references.
            return (PIInscricaoEstadoList)MemberwiseClone();
        }

        public bool Contains(PIInscricaoEstado item)
        {
            return (this.IndexOf(item) != -1);
        }

        public int IndexOfID(long ID)
        {
            int index = -1;
            // The index == -1 condition stops the loop at the first match, so with duplicate IDs
            // the lowest index is returned; -1 means not found.
            for (int i = 0; i < this.Count && index == -1; i++)
                if (this[i].ID == ID) index = i;
            return index;
        }
        public int IndexOf(PIInscricaoEstado item)
        {
            // A null item counts as absent rather than throwing.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        #endregion
        #region static
        /// <summary>
        /// Select all PIInscricaoEstado from the database into a new created PIInscricaoEstadoList
        /// </summary>
        public static PIInscricaoEstadoList SelectAll(Sige3Database db)
        {
            PIInscricaoEstadoList list = new PIInscricaoEstadoList(db);
            list.SelectAll();
            return list;
        }

        #endregion
    }
}
