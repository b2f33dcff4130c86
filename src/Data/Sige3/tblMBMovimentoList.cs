/*
 * Typed list of tblMBMovimento subclasses with one selector that loads rows for a
 * refMBProcessamento value through LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	
	[Serializable]
	public abstract class tblMBMovimentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblMBMovimento 
	{
		public tblMBMovimentoList(Sige3Database Database) : base (Database)
		{
		}
		
		#region SelectCode
		
		public void SelectByrefMBProcessamento(long refMBProcessamento)
		{
			LoadFromSP("tblMBMovimento_SelectByrefMBProcessamento", new object[] {refMBProcessamento});
		}
		#endregion
		
	}
}
