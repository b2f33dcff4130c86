/*
 * Loads tblCodigoPostal collections through a stored procedure that takes no parameters.
 */
namespace QuabeLor.Data.Sige3
{
    using System;

    [Serializable]
    public abstract class tblCodigoPostalList<T> : DBEntityListBase<T, Sige3Database> where T: tblCodigoPostal
    {
        public tblCodigoPostalList(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// Sends an empty argument array because the procedure takes no parameters.
        /// </summary>
        public void SelectRowAll1()
        {
            base.LoadFromSP("tblCodigoPostal_clist_SelectRowAll1", new object[0]);
        }
    }
}
