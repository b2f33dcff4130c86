/*
 * Typed list of tblVectorCusto entities. Its one select method passes a fixed stored procedure
 * name, without arguments, to the inherited LoadFromSP.
 */
using System;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblVectorCustoList<T> : DBEntityListBase<T, Sige3Database> 
	where T : tblVectorCusto
	{
		public tblVectorCustoList(Sige3Database Database) : base(Database) { }
		public void SelectRowAll1()
        {
            LoadFromSP("tblVectorCusto_clist_SelectRowAll1");
        }
	}
}
