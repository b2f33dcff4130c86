namespace QuabeLor.Data.Sige3 
{
	using System;
	using QuabeLor.Strings;
	
	/// <summary>
	/// List of time-limited access quotas.
	/// </summary>
	[Serializable]
	public abstract class tblAcessoTimeUtilizadorList<T> : DBEntityListBase<T, Sige3Database> where T : tblAcessoTimeUtilizador
	{
		public tblAcessoTimeUtilizadorList(Sige3Database Database) : base(Database) 
		{
		}
		
		/// <summary>
		/// Select qry by refAcessoRegra
		/// </summary>
		/// /// <param name='refAcessoRegra'></param>
		public void SelectByrefAcessoRegra  (long refAcessoRegra)
		{
			// Loads every quota row under one access rule.
			LoadFromSP("tblAcessoTimeUtilizador_SelectByrefAcessoRegra",
				refAcessoRegra);
		}
		
		/// <summary>
		/// Select qry by refutilizador
		/// </summary>
		/// /// <param name='refutilizador'></param>
		public void SelectByrefutilizador  (long refutilizador)
		{
			LoadFromSP("tblAcessoTimeUtilizador_SelectByrefutilizador",
				refutilizador);
		}
		
		/// <summary>
		/// Select qry
		/// </summary>
		/// /// <param name='uid'></param>
		public void SelectRowByUtilizador  (long uid)
		{
			// Loads the quota rows of user uid. The AcessosValidos variant below calls its own
			// procedure with the same single argument.
			LoadFromSP("tblAcessoTimeUtilizador_clist_SelectRowByUtilizador",
				uid);
		}
		
		/// <summary>
		/// Select qry
		/// </summary>
		/// /// <param name='uid'></param>
		public void SelectRowByUtilizadorAcessosValidos  (long uid)
		{
			LoadFromSP("tblAcessoTimeUtilizador_clist_SelectRowByUtilizadorAcessosValidos",
				uid);
		}
	}
}
