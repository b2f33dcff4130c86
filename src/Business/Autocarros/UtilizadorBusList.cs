/*
 * List of user bus rows whose items are created as UtilizadorBus. It offers a copy typed as
 * object, a Contains that relies on the base IndexOf, and a static shortcut that loads rows by bus
 * ID on the application database.
 */
using System.Collections.Generic;


using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Refeicoes;
namespace QuabeLor.Business.Autocarros
{
    public class UtilizadorBusList : tblutilizadorbusList<UtilizadorBus>
    {
        public UtilizadorBusList(Sige3Database db) : base(db)
        {
        }

        protected override UtilizadorBus CreateItem(Sige3Database database)
        {
            return new UtilizadorBus(database);
        }

        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        /// <summary>
        /// Builds a new object list with the same items; editing it does not change this list.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (int i = 0; i < Count; i++)
                lst.Add(this[i]);
            return lst;
        }

        public UtilizadorBusList Clone()
        {
            return (UtilizadorBusList)MemberwiseClone();
        }

        public bool Contains(UtilizadorBus item)
        {
            return IndexOf(item) != -1;
        }






        /// <summary>
        /// Forwards straight to the base query of the same name.
        /// </summary>
        public void SelectDestroByBusID(long busid)
        {
            base.SelectDestroByBusID(busid);
        }

        #region Cached

        /// <summary>
        /// Uses Sige3AppBase.Database rather than a database passed in, and returns the list even
        /// when it is empty.
        /// </summary>
        public static UtilizadorBusList SelectDestroBusID(long busid)
        {
            UtilizadorBusList bdc = new UtilizadorBusList(Sige3AppBase.Database);
            bdc.SelectDestroByBusID(busid);
            return bdc;
        }

        #endregion Cached

    }

}
