/*
 * Loads corLicenca rows through LoadFromSP, calling corLicenca_clist_SelectRowAll1 with no filter
 * argument.
 */
using System;


using QuabeLor;


using QuabeLor.Data.Sige3;





namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class corLicencaList<T> : DBEntityListBase<T, Sige3Database>  where T: corLicenca
    {
        public corLicencaList(Sige3Database Database) : base(Database) { }
        public void SelectRowAll1()
        {
          LoadFromSP("corLicenca_clist_SelectRowAll1");
        }
    }
}
