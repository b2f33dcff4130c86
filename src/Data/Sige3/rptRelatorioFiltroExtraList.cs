/*
 * Fills lists of rptRelatorioFiltroExtra subclasses through three LoadFromSP calls, each taking a
 * single Int64. The key is the relatorio reference, the extra-query reference, or a report ID for
 * the clist row variant.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
    public abstract class rptRelatorioFiltroExtraList<T> : DBEntityListBase<T, Sige3Database> where T : rptRelatorioFiltroExtra
	{
        public rptRelatorioFiltroExtraList(Sige3Database Database):base(Database){}

		public void SelectByrefRelatorio(Int64 refRelatorio)
		{
			LoadFromSP("rptRelatorioFiltroExtra_SelectByrefRelatorio", refRelatorio);
		}
        	
		public void SelectByrefQueryExtra(Int64 refQueryExtra)
		{
			LoadFromSP("rptRelatorioFiltroExtra_SelectByrefQueryExtra", refQueryExtra);
		}
        
		public void SelectRowByRelatorio(Int64 ID)
		{
			LoadFromSP("rptRelatorioFiltroExtra_clist_SelectRowByRelatorio", ID);
		}

	}
}
