using System;


namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Abstract list of product-zone links, queried by group, by zone or by product.
	/// </summary>
	[Serializable()]
	public abstract class tblBusProdutoZonaList<T> : DBEntityListBase<T, Sige3Database> where T : tblBusProdutoZona
	{
		#region Constructors
		
		public tblBusProdutoZonaList(Sige3Database Database):base(Database)
		{
		}
	
		#endregion
		#region ManualCodeEnd
		#endregion
		#region Methods
		
		public void SelectByrefGrupoZona(Int64 refGrupoZona)
		{
			this.LoadFromSP("tblBusProdutoZona_SelectByrefGrupoZona", refGrupoZona);
		}
		
		
		/// <summary>
		/// Loads the links for one zone ID.
		/// </summary>
		public void SelectByrefZona(Int64 refZona)
		{
			this.LoadFromSP("tblBusProdutoZona_SelectByrefZona", refZona);
		}
		
		
		public void SelectRowByProduto(Int64 ProdutoID)
		{
			this.LoadFromSP("tblBusProdutoZona_clist_SelectRowByProduto", ProdutoID);
		}
		#endregion
	}
}
