/*
 * Fills lists of rptRelatorioFiltro subclasses through LoadFromSP, keyed by filter reference or by
 * query reference. It also has two clist variants: one that passes no arguments at all, and one
 * keyed by a query ID.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
    public abstract class rptRelatorioFiltroList<T> : DBEntityListBase<T, Sige3Database> where T : rptRelatorioFiltro
	{
        public rptRelatorioFiltroList(Sige3Database Database):base(Database){}

		public void SelectByrefFiltro(Int64 refFiltro)
		{
			LoadFromSP("rptRelatorioFiltro_SelectByrefFiltro", refFiltro);
		}
		
		public void SelectByrefQuery(Int64 refQuery)
		{
			LoadFromSP("rptRelatorioFiltro_SelectByrefQuery", refQuery);
		}
		
		public void SelectRowAll1()
		{
			LoadFromSP("rptRelatorioFiltro_clist_SelectRowAll1");
		}
		
        public void SelectRowByrefQuery(Int64 QueryID)
        {
            LoadFromSP("rptRelatorioFiltro_clist_SelectRowByrefQuery", QueryID);
        }
		
	}
}
