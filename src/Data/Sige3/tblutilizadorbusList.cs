/*
 * Fills a list of tblutilizadorbus rows by running one stored procedure keyed on a bus identifier.
 */
namespace QuabeLor.Data.Sige3
{
    using System;

    [Serializable]
    public abstract class tblutilizadorbusList<T> : DBViewBase<T, Sige3Database> where T: Sige3.tblutilizadorbus
    {
        public tblutilizadorbusList(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// The identifier is passed as the procedure's only parameter, wrapped in an object array.
        /// </summary>
        public void SelectDestroByBusID(long BusID)
        {
            base.LoadFromSP("tblutilizadorbus_clist_SelectDestroByBusID", new object[] { BusID });
        }
    }
}
