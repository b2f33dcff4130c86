using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos;
namespace QuabeLor.Business.PreInscricoes
{
    /// <summary>
    /// Typed list of PIVagas rows; items are created through CreateItem as PIVagas.
    /// </summary>
    public class PIVagasList : tblPIVagasList<PIVagas>
    {
        #region Constructors
        public PIVagasList(Sige3Database db)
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
        protected override PIVagas CreateItem(Sige3Database database)
        {
            return new PIVagas(database);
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
        /// Clones this PIVagasList object
        /// </summary>
        /// <returns></returns>
        public PIVagasList Clone()
        {
            // Shallow copy that shares the item references with this list.
            return (PIVagasList)this.MemberwiseClone();
        }
        #endregion

        #region Collection Methods

        /// <summary>
        /// Indicates if the collection of PIVagasList  contains the
        /// specified critério.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(PIVagas item)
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
            // Stops at the first match; -1 when no item has the ID.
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
        public int IndexOf(PIVagas item)
        {
            // Null gives -1; otherwise matching is by ID, not by reference.
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ID);
        }
        #endregion

        #region Selects
        public static PIVagasList SelectAll(Sige3Database db)
        {
            PIVagasList list = new PIVagasList(db);
            list.SelectAll();
            return list;
        }
        public void SelectByVagas()
        {
            this.SelectRowByVagas();
        }

        #endregion

    }
}
