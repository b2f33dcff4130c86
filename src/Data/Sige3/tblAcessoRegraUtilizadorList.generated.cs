/*
 * Loads collections of rule-to-user link entities of type T through the inherited LoadFromSP. Each
 * method names one stored procedure and passes its key arguments positionally.
 */
namespace QuabeLor.Data.Sige3
{
    [System.Serializable]
    public abstract class tblAcessoRegraUtilizadorList<T> : DBEntityListBase<T, Sige3Database> where T : QuabeLor.Data.Sige3.tblAcessoRegraUtilizador
    {
        public tblAcessoRegraUtilizadorList(Sige3Database Database) : base(Database) { }

		public void SelectByrefAcessoRegra(long refAcessoRegra)
		{
			LoadFromSP("tblAcessoRegraUtilizador_SelectByrefAcessoRegra", refAcessoRegra);
		}

		public void SelectByrefUtilizador(long refUtilizador)
		{
			LoadFromSP("tblAcessoRegraUtilizador_SelectByrefUtilizador", refUtilizador);
		}

		/// <summary>
		/// Takes no arguments, so the procedure name alone decides which rows are loaded.
		/// </summary>
		public void SelectRowAll1()
		{
			LoadFromSP("tblAcessoRegraUtilizador_clist_SelectRowAll1");
		}

		public void SelectRowByAcessoRegra(long ID)
		{
			LoadFromSP("tblAcessoRegraUtilizador_clist_SelectRowByAcessoRegra", ID);
		}

		/// <summary>
		/// regraID is passed before ID, and the procedure receives them in that order.
		/// </summary>
		public void SelectRowByRegraUtilizador(long regraID, long ID)
		{
			LoadFromSP("tblAcessoRegraUtilizador_clist_SelectRowByRegraUtilizador", regraID, ID);
		}

		public void SelectRowByUtilizador(long ID)
		{
			LoadFromSP("tblAcessoRegraUtilizador_clist_SelectRowByUtilizador", ID);
		}
	}
}
