/*
 * Fills lists of rptTotais subclasses by group reference, through either the plain or the clist
 * LoadFromSP procedure, each given the same single Int64.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
    public abstract class rptTotaisList<T> : DBEntityListBase<T, Sige3Database> where T : rptTotais
	{
        public rptTotaisList(Sige3Database Database):base(Database){}

		public void SelectByrefGrupo(Int64 refGrupo)
		{
			LoadFromSP("rptTotais_SelectByrefGrupo", refGrupo);
		}
		
		public void SelectRowByrefGrupo(Int64 refGrupo)
		{
			LoadFromSP("rptTotais_clist_SelectRowByrefGrupo", refGrupo);
		}
		
	}
}
