/*
 * Fills lists of rptRelatorioFiltroGrupos subclasses with one LoadFromSP call keyed by a report
 * ID.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
    public abstract class rptRelatorioFiltroGruposList<T> : DBEntityListBase<T, Sige3Database> where T : rptRelatorioFiltroGrupos
	{
        public rptRelatorioFiltroGruposList(Sige3Database Database):base(Database){}

		public void SelectRowByRelatorio(Int64 relatorioid)
		{
			LoadFromSP("rptRelatorioFiltroGrupos_clist_SelectRowByRelatorio", relatorioid);
		}
        
	}
}
