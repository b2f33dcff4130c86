/*
 * Typed list of tblMBMovimentoHeader subclasses whose three selectors each fill the list through
 * LoadFromSP with a single argument.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	
	[Serializable]
	public abstract class tblMBMovimentoHeaderList<T> : DBEntityListBase<T, Sige3Database> where T : tblMBMovimentoHeader 
	{
		public tblMBMovimentoHeaderList(Sige3Database Database) : base (Database)
		{
		}
		
		#region SelectCode
		
		public void SelectByrefMBProcessamento(long refMBProcessamento)
		{
			LoadFromSP("tblMBMovimentoHeader_SelectByrefMBProcessamento", new object[] {refMBProcessamento});
		}
		
		/// <summary>
		/// The date is the stored procedure's only argument; the rule for which rows count as last
		/// received lives in the stored procedure, not here.
		/// </summary>
		public void SelectLastReceived(System.DateTime data)
		{
			LoadFromSP("tblMBMovimentoHeader_clist_SelectLastReceived", new object[] {data});
		}
		
		public void SelectRowByIDFicheiro(string ficheiro)
		{
			LoadFromSP("tblMBMovimentoHeader_clist_SelectRowByIDFicheiro", new object[] {ficheiro});
		}
		#endregion
		
	}
}
