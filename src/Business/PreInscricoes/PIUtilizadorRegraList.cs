using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos;
namespace QuabeLor.Business.PreInscricoes
{
    /// <summary>
    /// Typed list of PIUtilizadorRegra rows; items are built through CreateItem so every loaded row
    /// gets the business-layer type.
    /// </summary>
    public class PIUtilizadorRegraList : tblPIUtilizadorRegraList<PIUtilizadorRegra>
    {
        #region Constructors
        public PIUtilizadorRegraList(Sige3Database db)
            : base(db)
        {
        }
        #endregion

        #region Base Overrides
        /// <summary>
        /// Create a new item in the collection of this class.
        /// </summary>
        /// <param name="database"></param>
        /// <returns></returns>
        protected override PIUtilizadorRegra CreateItem(Sige3Database database)
        {
            return new PIUtilizadorRegra(database);
        }
        #endregion

        #region Collection Properties
        /// <summary>
        /// Returns a new List each time, so changes to the returned list do not affect this
        /// collection.
        /// </summary>
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();

            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);

            return list;
        }
        #endregion

        #region Clone

        /// <summary>
        /// Clones this PIUtilizadorRegraList object
        /// </summary>
        /// <returns></returns>
        public PIUtilizadorRegraList Clone()
        {
            // MemberwiseClone is shallow: the copy shares the same item references and database
            // with this list.
            return (PIUtilizadorRegraList)this.MemberwiseClone();
        }
        #endregion

        #region Collection Methods

        /// <summary>
        /// Indicates if the collection of PIUtilizadorRegraList  contains the
        /// specified critério.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(PIUtilizadorRegra item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Gets the index of the specified element in this list
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public int IndexOfID(long ID)
        {
            int index = -1;
            // Stops at the first match, so with duplicate IDs the lowest index is returned; -1
            // when absent.
            for (int i = 0; i < Count && index == -1; i++)
                if (this[i].ID == ID)
                    index = i;
            return index;
        }

        /// <summary>
        /// Gets the index of the specified element in this list
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(PIUtilizadorRegra item)
        {
            // Matching is by ID only, so a different instance with the same ID counts as
            // contained.
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ID);
        }
        #endregion

        #region Selects
        public static PIUtilizadorRegraList SelectAll(Sige3Database db)
        {
            PIUtilizadorRegraList list = new PIUtilizadorRegraList(db);
            list.SelectAll();
            return list;
        }
        public void SelectByUtilizador(PIUtilizador FilterUtilizador)
        {
            // A null user leaves the list untouched rather than clearing it.
            if (FilterUtilizador == null) return;
            this.SelectRowByPIUtilizador(FilterUtilizador.ID);
        }
        public void SelectByUtilizador(long id)
        {
            this.SelectRowByPIUtilizador(id);
        }
        #endregion

    }
}
