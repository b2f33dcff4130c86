/*
 * Loads tblAcessosRegras rows through DBViewBase, running a single procedure with the user id as
 * its only argument.
 */
namespace QuabeLor.Data.Sige3 
{
	using System;
	using QuabeLor.Strings;
	
	[Serializable]
	public abstract class tblAcessosRegrasList<T> : DBViewBase<T, Sige3Database> where T : tblAcessosRegras
	{
		public tblAcessosRegrasList(Sige3Database Database) : base(Database) 
		{
		}
		
		/// <summary>
		/// Select qry
		/// </summary>
		public void SelectAll (long UtilizadorID)
		{
			LoadFromSP("tblAcessosRegras_clist_SelectAll",UtilizadorID);
		}
	}
}
