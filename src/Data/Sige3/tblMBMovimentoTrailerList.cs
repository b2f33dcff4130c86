/*
 * Typed list of tblMBMovimentoTrailer subclasses; its only selector loads rows for one
 * refMBProcessamento value through LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	
	[Serializable]
	public abstract class tblMBMovimentoTrailerList<T> : DBEntityListBase<T, Sige3Database> where T : tblMBMovimentoTrailer 
	{
		public tblMBMovimentoTrailerList(Sige3Database Database) : base (Database)
		{
		}
		
		#region SelectCode
		
		public void SelectByrefMBProcessamento(long refMBProcessamento)
		{
			LoadFromSP("tblMBMovimentoTrailer_SelectByrefMBProcessamento", new object[] {refMBProcessamento});
		}
		#endregion
		
	}
}
