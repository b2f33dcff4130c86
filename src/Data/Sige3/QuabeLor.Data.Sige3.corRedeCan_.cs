/*
 * Loads lists of corRedeCan rows through two stored procedures, one called with no argument and
 * one called with a 64-bit ID.
 */
using System;

namespace QuabeLor.Data.Sige3 {
	[Serializable]
	public abstract class corRedeCanList<T>: DBEntityListBase<T, Sige3Database> where T: corRedeCan {
		public corRedeCanList(Sige3Database Database): base(Database){}
		
		public void SelectRowAll1(){
			LoadFromSP("corRedeCan_clist_SelectRowAll1");
		}
		
		public void SelectRowByPosto(Int64 ID){
			LoadFromSP("corRedeCan_clist_SelectRowByPosto", ID);
		}
	} // corRedeCanList<T>
} // QuabeLor.Data.Sige3
