/*
 * Abstract list of tblBusPrecursoParagem entities; each select method fills it by passing a fixed
 * query name, plus a single Int64 key where one is needed, to the inherited LoadFromSP.
 */
using System;


namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblBusPrecursoParagemList<T> : DBEntityListBase<T, Sige3Database> where T : tblBusPrecursoParagem
	{
		#region Constructors
		
		public tblBusPrecursoParagemList(Sige3Database Database):base(Database)
		{
		}
	
		#endregion
		#region ManualCodeEnd
		#endregion
		#region Methods
		
		public void SelectByrefPrecurso(Int64 refPrecurso)
		{
			this.LoadFromSP("tblBusPrecursoParagem_SelectByrefPrecurso", refPrecurso);
		}
		
		
		public void SelectByrefParagem(Int64 refParagem)
		{
			this.LoadFromSP("tblBusPrecursoParagem_SelectByrefParagem", refParagem);
		}
		
		
		/// <summary>
		/// Takes no arguments, so only the query name goes to LoadFromSP.
		/// </summary>
		public void SelectRowAll1()
		{
			this.LoadFromSP("tblBusPrecursoParagem_clist_SelectRowAll1");
		}
		
		
		public void SelectRowByPercurso(Int64 ID)
		{
			this.LoadFromSP("tblBusPrecursoParagem_clist_SelectRowByPercurso", ID);
		}
		#endregion
	}
}
