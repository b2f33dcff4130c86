/*
 * A view list of rptUtilizador subclasses, loaded by one LoadFromSP call that passes the single
 * DateTime dataf.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
    public abstract class rptUtilizadorList<T> : DBViewBase<T, Sige3Database> where T : rptUtilizador
	{
        public rptUtilizadorList(Sige3Database Database):base(Database){}

		public void SelectRowSaldosNegativos(DateTime dataf)
		{
			LoadFromSP("rptUtilizador_clist_SelectRowSaldosNegativos", dataf);
		}
		
	}
}
