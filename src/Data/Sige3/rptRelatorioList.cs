/*
 * Fills lists of rptRelatorio subclasses by calling LoadFromSP with a fixed procedure name and the
 * caller's arguments in order. The keys include group, query, parent report, a local string,
 * number and type. Two variants take no arguments, and one passes a group ID followed by an Int32
 * tipo.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
    public abstract class rptRelatorioList<T> : DBEntityListBase<T, Sige3Database> where T : rptRelatorio
	{
        public rptRelatorioList(Sige3Database Database):base(Database){}

		public void SelectByrefGrupoRelatorio(Int64 refGrupoRelatorio)
		{
			LoadFromSP("rptRelatorio_SelectByrefGrupoRelatorio", refGrupoRelatorio);
		}
		
		public void SelectByrefRelatorioQuery(Int64 refRelatorioQuery)
		{
			LoadFromSP("rptRelatorio_SelectByrefRelatorioQuery", refRelatorioQuery);
		}
		
		public void SelectRowAll1()
		{
			LoadFromSP("rptRelatorio_clist_SelectRowAll1");
		}
		
		public void SelectRowByGrupoRelatorio(Int64 Grupo)
		{
			LoadFromSP("rptRelatorio_clist_SelectRowByGrupoRelatorio", Grupo);
		}
		
		/// <summary>
		/// Arguments go in declared order, group first and tipo second.
		/// </summary>
		public void SelectRowByGrupoRelatorioNotSub(Int64 Grupo,Int32 tipo)
		{
			LoadFromSP("rptRelatorio_clist_SelectRowByGrupoRelatorioNotSub", Grupo,tipo);
		}
		
		/// <summary>
		/// The string is passed on exactly as the caller gives it.
		/// </summary>
		public void SelectRowByLocal(String local)
		{
			LoadFromSP("rptRelatorio_clist_SelectRowByLocal", local);
		}
		
		public void SelectRowByNumero(Int32 numero)
		{
			LoadFromSP("rptRelatorio_clist_SelectRowByNumero", numero);
		}
		
		public void SelectRowByRelatorioPai(Int64 RelatorioID)
		{
			LoadFromSP("rptRelatorio_clist_SelectRowByRelatorioPai", RelatorioID);
		}
		
		public void SelectRowByTipo(Int32 Tipo)
		{
			LoadFromSP("rptRelatorio_clist_SelectRowByTipo", Tipo);
		}
		
        public void SelectRowWithoutSub()
        {
            LoadFromSP("rptRelatorio_clist_SelectRowWithoutSub");
        }
		
	}
}
