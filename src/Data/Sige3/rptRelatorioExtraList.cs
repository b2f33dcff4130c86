/*
 * Offers three ways to fill a list of rptRelatorioExtra subclasses. Each one hands LoadFromSP a
 * fixed procedure name and one Int64 key: the relatorio reference, the query reference, or a
 * report ID for the clist row variant.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
    public abstract class rptRelatorioExtraList<T> : DBEntityListBase<T, Sige3Database> where T : rptRelatorioExtra
	{
        public rptRelatorioExtraList(Sige3Database Database):base(Database){}

		public void SelectByrefRelatorio(Int64 refRelatorio)
		{
			LoadFromSP("rptRelatorioExtra_SelectByrefRelatorio", refRelatorio);
		}
		
		public void SelectByrefQuery(Int64 refQuery)
		{
			LoadFromSP("rptRelatorioExtra_SelectByrefQuery", refQuery);
		}
		
		public void SelectRowByRelatorio(Int64 RelatorioID)
		{
			LoadFromSP("rptRelatorioExtra_clist_SelectRowByRelatorio", RelatorioID);
		}
		
	}
}
