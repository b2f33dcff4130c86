/*
 * Loads collections of rule-to-user-group link entities of type T by handing a stored-procedure
 * name and its arguments to the inherited LoadFromSP. Each method is exactly one such call, so
 * which rows arrive depends entirely on the procedure named. The class is abstract and generic,
 * and a concrete subclass fixes T.
 */
namespace QuabeLor.Data.Sige3
{
    [System.Serializable]
    public abstract class tblAcessoRegraUtilizadorGrupoList<T> : DBEntityListBase<T, Sige3Database> where T : QuabeLor.Data.Sige3.tblAcessoRegraUtilizadorGrupo
    {
        public tblAcessoRegraUtilizadorGrupoList(Sige3Database Database) : base(Database) { }

		public void SelectByrefAcessoRegra(long refAcessoRegra)
		{
			LoadFromSP("tblAcessoRegraUtilizadorGrupo_SelectByrefAcessoRegra", refAcessoRegra);
		}

		public void SelectByrefUtilizadorGrupo(long refUtilizadorGrupo)
		{
			LoadFromSP("tblAcessoRegraUtilizadorGrupo_SelectByrefUtilizadorGrupo", refUtilizadorGrupo);
		}

		public void SelectRowAll1()
		{
			LoadFromSP("tblAcessoRegraUtilizadorGrupo_clist_SelectRowAll1");
		}

		public void SelectRowByAcessoRegra(long ID)
		{
			LoadFromSP("tblAcessoRegraUtilizadorGrupo_clist_SelectRowByAcessoRegra", ID);
		}

		/// <summary>
		/// Arguments are passed positionally in the order written, regraID first, so swapping them
		/// would run the query with the two values exchanged.
		/// </summary>
		public void SelectRowByRegraUtilizador(long regraID, long ID)
		{
			LoadFromSP("tblAcessoRegraUtilizadorGrupo_clist_SelectRowByRegraUtilizador", regraID, ID);
		}

		public void SelectRowByUtilizadorGrupo(long ID)
		{
			LoadFromSP("tblAcessoRegraUtilizadorGrupo_clist_SelectRowByUtilizadorGrupo", ID);
		}

		public void SelectRowByUtilizador(long ID)
		{
			LoadFromSP("tblAcessoRegraUtilizadorGrupo_clist_SelectRowByUtilizador", ID);
		}
	}
}
