/*
 * Loads corLicencaChave rows through LoadFromSP, calling corLicencaChave_clist_SelectRowAll1 with
 * no filter argument.
 */
using System;


using QuabeLor;


using QuabeLor.Data.Sige3;





namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class corLicencaChaveList<T> : DBEntityListBase<T, Sige3Database>  where T: corLicencaChave
    {
        public corLicencaChaveList(Sige3Database Database) : base(Database) { }
        public void SelectRowAll1()
        {
          LoadFromSP("corLicencaChave_clist_SelectRowAll1");
        }
    }
}
