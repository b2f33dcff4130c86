using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.PortalInformacao
{
    /// <summary>
    /// Typed list of PortalChaveLocalizacao rows.
    /// </summary>
    public class PortalChaveLocalizacaoList : tblPortalChaveLocalizacaoList<PortalChaveLocalizacao>
    {
        #region Constructors
        public PortalChaveLocalizacaoList(Sige3Database db)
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
        protected override PortalChaveLocalizacao CreateItem(Sige3Database database)
        {
            return new PortalChaveLocalizacao(database);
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
        /// Clones this PortalChaveLocalizacaoList object
        /// </summary>
        /// <returns></returns>
        public PortalChaveLocalizacaoList Clone()
        {
            // Shallow copy that shares the item references.
            return (PortalChaveLocalizacaoList)this.MemberwiseClone();
        }
        #endregion

        #region Collection Methods

        /// <summary>
        /// Indicates if the collection of PortalChaveLocalizacaoList  contains the
        /// specified critério.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(PortalChaveLocalizacao item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Gets the index of the specified element in this list
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(PortalChaveLocalizacao item)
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
        public static PortalChaveLocalizacaoList SelectAll(Sige3Database db)
        {
            PortalChaveLocalizacaoList list = new PortalChaveLocalizacaoList(db);
            // Loads every row.
            list.SelectAll();
            return list;
        }

        #endregion

    }
}
