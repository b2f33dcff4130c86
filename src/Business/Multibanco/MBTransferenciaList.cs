using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Multibanco
{
    /// <summary>
    /// Typed list of bank-transfer records.
    /// </summary>
    public class MBTransferenciaList : tblMBTransferenciaList<MBTransferencia>
    {
        #region Constructors
        public MBTransferenciaList(Sige3Database db)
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
        protected override MBTransferencia CreateItem(Sige3Database database)
        {
            return new MBTransferencia(database);
        }
        #endregion

        #region Collection Properties
        /// <summary>
        /// Returns a new List each time; editing it does not change this collection.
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
        /// Clones this MBTransferenciaList object
        /// </summary>
        /// <returns></returns>
        public MBTransferenciaList Clone()
        {
            // Shallow copy that shares the item references.
            return (MBTransferenciaList)this.MemberwiseClone();
        }
        #endregion

        #region Collection Methods

        /// <summary>
        /// Indicates if the collection of MBTransferenciaList  contains the
        /// specified critério.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(MBTransferencia item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Gets the index of the specified element in this list
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(MBTransferencia item)
        {
            // Null gives -1; otherwise matching is by ID.
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ID);
        }

        /// <summary>
        /// Gets the index of the specified element in this list
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public int IndexOfID(long ID)
        {
            int index = -1;
            // Returns the first matching index, or -1.
            for (int i = 0; i < Count && index == -1; i++)
                if (this[i].ID == ID)
                    index = i;
            return index;
        }
        #endregion

        #region Selects
        public static MBTransferenciaList SelectAll(Sige3Database db)
        {
            MBTransferenciaList list = new MBTransferenciaList(db);
            list.SelectAll();
            return list;
        }


        #endregion

    }
}
