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
    /// Typed list of processing-enrolment links; lookups compare IDs, not references.
    /// </summary>
    public class PIProcessamentoInscricaoList : tblPIProcessamentoInscricaoList<PIProcessamentoInscricao>
    {

        #region Methods

        #region Constructors
        public PIProcessamentoInscricaoList(Sige3Database db): base(db)
        {
        }

        #endregion

        /// <summary>
        /// Create a new item to insert into the collection
        /// </summary>
        /// <returns></returns>
        protected override PIProcessamentoInscricao CreateItem(Sige3Database database)
        {
            // Create the new item
            return new PIProcessamentoInscricao(database);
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
        /// Returns a new list each call; edits to it do not change this collection.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);
            return list;
        }

        public PIProcessamentoInscricaoList Clone()
        {
            // Shallow copy: the clone shares its item instances with the original.
            return (PIProcessamentoInscricaoList)MemberwiseClone();
        }

        public bool Contains(PIProcessamentoInscricao item)
        {
            return (this.IndexOf(item) != -1);
        }

        public int IndexOfID(long ID)
        {
            int index = -1;
            // Stops at the first ID match, so the lowest index wins; -1 means not found.
            for (int i = 0; i < this.Count && index == -1; i++)
                if (this[i].ID == ID) index = i;
            return index;
        }
        public int IndexOf(PIProcessamentoInscricao item)
        {
            // A null item is reported as not found.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        #endregion
        #region static
        /// <summary>
        /// Select all PIProcessamentoInscricao from the database into a new created PIProcessamentoInscricaoList
        /// </summary>
        public static PIProcessamentoInscricaoList SelectAll(Sige3Database db)
        {
            PIProcessamentoInscricaoList list = new PIProcessamentoInscricaoList(db);
            list.SelectAll();
            return list;
        }

        #endregion
    }
}
