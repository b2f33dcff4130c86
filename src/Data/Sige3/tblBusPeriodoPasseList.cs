/*
 * Abstract, serializable list of tblBusPeriodoPasse entities whose select methods each pass a
 * fixed query name and their arguments to the inherited LoadFromSP to fill the list; subclasses
 * supply the concrete element type T.
 */
using System;


namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblBusPeriodoPasseList<T> : DBEntityListBase<T, Sige3Database> where T : tblBusPeriodoPasse
	{
		#region Constructors
		
		public tblBusPeriodoPasseList(Sige3Database Database):base(Database)
		{
		}
	
		#endregion
		#region ManualCodeEnd
		#endregion
		#region Methods
		
		public void SelectByrefBusPeriodo(Int64 refBusPeriodo)
		{
			this.LoadFromSP("tblBusPeriodoPasse_SelectByrefBusPeriodo", refBusPeriodo);
		}
		
		
		public void SelectRowAll1()
		{
			this.LoadFromSP("tblBusPeriodoPasse_clist_SelectRowAll1");
		}
		
		
		public void SelectRowByProduto(Int64 ProdutoID)
		{
			this.LoadFromSP("tblBusPeriodoPasse_clist_SelectRowByProduto", ProdutoID);
		}
		
		
		public void SelectRowByProdutoPeriodo(Int64 ProdutoID, Int64 PeriodoID)
		{
			// ProdutoID goes before PeriodoID, and the query must expect its arguments in that
			// order.
			this.LoadFromSP("tblBusPeriodoPasse_clist_SelectRowByProdutoPeriodo", ProdutoID, PeriodoID);
		}
		#endregion
	}
}
