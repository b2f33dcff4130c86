/*
 * Typed list of tblCAE rows that adds nothing beyond the generic list base and its constructor.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[global::System.Serializable()]
	public abstract class tblCAEList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblCAE
	{
		
		public tblCAEList(Sige3Database Database)
			: base(Database)
		{
	    }
		

	}

}
