/*
 * Loads rows of the global access listing for one user by passing UtilizadorID to a single stored
 * procedure through the inherited LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
    [System.Serializable]
    public abstract class tblAcessosGlobalList<T> : DBViewBase<T,Sige3Database> where T : QuabeLor.Data.Sige3.tblAcessosGlobal
    {
        public tblAcessosGlobalList(Sige3Database Database) : base(Database) { }

        public void SelectLast500(long UtilizadorID)
        {
            LoadFromSP("tblAcessosGlobal_clist_SelectLast500", UtilizadorID);
        }
    }
}
