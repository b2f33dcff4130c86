/*
 * Typed list restricted to tblMBProcessamento subclasses; it declares only the constructor and
 * adds no selectors.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	
	[Serializable]
	public abstract class tblMBProcessamentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblMBProcessamento 
	{
		public tblMBProcessamentoList(Sige3Database Database) : base (Database)
		{
		}
		
	}
}
