/*
 * Loads collections of accompanied-access entities of type T through the inherited LoadFromSP.
 * Each of the two methods passes one user ID to its own stored procedure.
 */
namespace QuabeLor.Data.Sige3
{
    [System.Serializable]
    public abstract class tblAcessosAcompanhadosList<T> : DBEntityListBase<T, Sige3Database> where T : QuabeLor.Data.Sige3.tblAcessosAcompanhados
    {
        public tblAcessosAcompanhadosList(Sige3Database Database) : base(Database) { }

		public void SelectRowByAcompanhado(long ID)
		{
			LoadFromSP("tblAcessosAcompanhados_clist_SelectRowByAcompanhado", ID);
		}

		public void SelectRowByAcompanhante(long ID)
		{
			LoadFromSP("tblAcessosAcompanhados_clist_SelectRowByAcompanhante", ID);
		}
	}
}
