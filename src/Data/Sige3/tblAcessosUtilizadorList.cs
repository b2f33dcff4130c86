namespace QuabeLor.Data.Sige3 
{
	using System;
	using QuabeLor.Strings;
	
	/// <summary>
	/// List of links between users and access points.
	/// </summary>
	[Serializable]
	public abstract class tblAcessosUtilizadorList<T> : DBEntityListBase<T, Sige3Database> where T : tblAcessosUtilizador
	{
		public tblAcessosUtilizadorList(Sige3Database Database) : base(Database) 
		{
		}
		
		/// <summary>
		/// Select qry by refAcessoPonto
		/// </summary>
		/// /// <param name='refAcessoPonto'></param>
		public void SelectByrefAcessoPonto  (long refAcessoPonto)
		{
			// Loads every link for one access point, filtered by that reference column only.
			LoadFromSP("tblAcessosUtilizador_SelectByrefAcessoPonto",
				refAcessoPonto);
		}
		
		/// <summary>
		/// Select qry by refUtilizador
		/// </summary>
		/// /// <param name='refUtilizador'></param>
		public void SelectByrefUtilizador  (long refUtilizador)
		{
			LoadFromSP("tblAcessosUtilizador_SelectByrefUtilizador",
				refUtilizador);
		}
		
		/// <summary>
		/// Select qry
		/// </summary>
		/// /// <param name='userid'></param>
		/// /// <param name='pontoid'></param>
		public void SelectByUtilizadorPonto  (long userid, long pontoid)
		{
			// User id goes first and access point id second. Swapping them still compiles because
			// both are long.
			LoadFromSP("tblAcessosUtilizador_clist_SelectByUtilizadorPonto",
				userid, pontoid);
		}
	}
}
