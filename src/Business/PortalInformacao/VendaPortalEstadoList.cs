using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.PortalInformacao
{
    /// <summary>
    /// Typed list of VendaPortalEstado rows.
    /// </summary>
    public class VendaPortalEstadoList : tblVendaPortalEstadoList<VendaPortalEstado>
    {
        #region Constructors
        public VendaPortalEstadoList(Sige3Database db)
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
        protected override VendaPortalEstado CreateItem(Sige3Database database)
        {
            return new VendaPortalEstado(database);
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
        /// Clones this VendaPortalEstadoList object
        /// </summary>
        /// <returns></returns>
        public VendaPortalEstadoList Clone()
        {
            // Shallow copy that shares the item references.
            return (VendaPortalEstadoList)this.MemberwiseClone();
        }
        #endregion

        #region Collection Methods

        /// <summary>
        /// Indicates if the collection of VendaPortalEstadoList  contains the
        /// specified critério.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(VendaPortalEstado item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Gets the index of the specified element in this list
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(VendaPortalEstado item)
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
        public static VendaPortalEstadoList SelectAll(Sige3Database db)
        {
            VendaPortalEstadoList list = new VendaPortalEstadoList(db);
            list.SelectAll();
            return list;
        }


		public static VendaPortalEstadoList SelectByUtilizador(Sige3Database db, Utilizador utilizador)
		{
			VendaPortalEstadoList list = new VendaPortalEstadoList(db);
			// Filters by UtilizadorID; a null utilizador throws here.
			list.SelectByrefUtilizador(utilizador.UtilizadorID);
			return list;
		}


		public static VendaPortalEstadoList SelectByEstado(Sige3Database db, EstadoVendaPortal? estado)
		{
			VendaPortalEstadoList list = new VendaPortalEstadoList(db);
            // estado must have a value; a null estado throws InvalidOperationException on .Value.
            list.SelectByEstado((int)estado.Value);
			return list;
		}

        #endregion

    }
}
