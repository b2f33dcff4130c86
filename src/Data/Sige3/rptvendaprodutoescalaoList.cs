/*
 * A view list filled by one LoadFromSP call that passes two DateTime values, datai then Dataf, in
 * that order.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
    public abstract class rptvendaprodutoescalaoList<T> : DBViewBase<T, Sige3Database> where T : rptvendaprodutoescalao
	{
        public rptvendaprodutoescalaoList(Sige3Database Database):base(Database){}

		public void Select(DateTime datai, DateTime Dataf)
		{
			LoadFromSP("rptvendaprodutoescalao_clist_Select", datai, Dataf);
		}
		
	}
}
