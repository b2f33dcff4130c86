/*
 * Abstract list of tblBusProdutoDesconto entities with a single loader that passes a product key
 * and a fixed query name to the inherited LoadFromSP.
 */
using System;


namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblBusProdutoDescontoList<T> : DBEntityListBase<T, Sige3Database> where T : tblBusProdutoDesconto
	{
		#region Constructors
		
		public tblBusProdutoDescontoList(Sige3Database Database):base(Database)
		{
		}
	
		#endregion
		#region ManualCodeEnd
		#endregion
		#region Methods
		
		public void SelectRowByProduto(Int64 ProdutoID)
		{
			this.LoadFromSP("tblBusProdutoDesconto_clist_SelectRowByProduto", ProdutoID);
		}
		#endregion
	}
}
