/*
 * Loads tblAcessosDatas rows through DBViewBase. Each method calls LoadFromSP with a fixed
 * procedure name and passes its arguments in the order given.
 */
namespace QuabeLor.Data.Sige3 
{
	using System;
	using QuabeLor.Strings;
	
	[Serializable]
	public abstract class tblAcessosDatasList<T> : DBViewBase<T, Sige3Database> where T : tblAcessosDatas
	{
		public tblAcessosDatasList(Sige3Database Database) : base(Database) 
		{
		}
		
		/// <summary>
		/// Select qry
		/// </summary>
		/// /// <param name='readerid'></param>
		public void SelectByMxReaderNew (long readerid, DateTime datai, DateTime dataf)
		{
            // Passes the reader id followed by the start and end dates. The procedure binds them
            // by position.
            LoadFromSP("tblAcessosDatas_clist_SelectByMxReaderNew",
                readerid, datai, dataf);
		}
		
		/// <summary>
		/// Select qry
		/// </summary>
		/// /// <param name='userid'></param>
		/// /// <param name='readerid'></param>
		/// /// <param name='anolectivo'></param>
		public void SelectByUtilizadorMxReader (long userid, long readerid, long anolectivo)
		{
			// Passes userid, readerid and anolectivo in that order. All three are long values.
			LoadFromSP("tblAcessosDatas_clist_SelectByUtilizadorMxReader",
				userid, readerid, anolectivo);
		}
	}
}
