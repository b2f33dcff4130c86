/*
 * Typed list of tblVectorCustoDesc entities. Its single select passes one fixed stored procedure
 * name, with no arguments, to the inherited LoadFromSP.
 */
using System;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblVectorCustoDescList<T> : DBEntityListBase<T, Sige3Database> 
	where T : tblVectorCustoDesc
	{
		public tblVectorCustoDescList(Sige3Database Database) : base(Database) { }
		public void SelectRowAll1()
        {
            LoadFromSP("tblVectorCustoDesc_clist_SelectRowAll1");
        }
	}
}
