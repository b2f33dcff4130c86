/*
 * Query methods on a list of tblAcessoSala rows. Each method runs a named stored procedure through
 * LoadFromSP and passes its arguments in the order given.
 */
namespace QuabeLor.Data.Sige3 
{
	using System;
	using QuabeLor.Strings;
	
	[Serializable]
	public abstract class tblAcessoSalaList<T> : DBEntityListBase<T, Sige3Database> where T : tblAcessoSala
	{
		public tblAcessoSalaList(Sige3Database Database) : base(Database) 
		{
		}
		
		/// <summary>
		/// Select qry
		/// </summary>
		/// /// <param name='profid'></param>
		public void SelectAssiduidade  (long profid, DateTime datai, DateTime dataf, int tolerancia)
		{
            // The procedure receives the four values in this order: profid, datai, dataf and
            // tolerancia. Reordering them would change what each one binds to.
            LoadFromSP("tblAcessoSala_clist_SelectAssiduidade",
                profid, datai, dataf, tolerancia);
		}
		
		/// <summary>
		/// Select qry
		/// </summary>
		/// /// <param name='salaid'></param>
		public void SelectBySala  (long salaid)
		{
			LoadFromSP("tblAcessoSala_clist_SelectBySala",
				salaid);
		}
		
		/// <summary>
		/// Select qry
		/// </summary>
		/// /// <param name='userid'></param>
		public void SelectByUtilizador  (long userid)
		{
			LoadFromSP("tblAcessoSala_clist_SelectByUtilizador",
				userid);
		}
	}
}
