/*
 * Loads tblConcelho collections through a stored procedure that takes no parameters.
 */
namespace QuabeLor.Data.Sige3
{
    using System;

    [Serializable]
    public abstract class tblConcelhoList<T> : DBEntityListBase<T, Sige3Database> where T: tblConcelho
    {
        public tblConcelhoList(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// Calls the procedure with an empty argument array.
        /// </summary>
        public void SelectRowAll1()
        {
            base.LoadFromSP("tblConcelho_clist_SelectRowAll1", new object[0]);
        }
    }
}
