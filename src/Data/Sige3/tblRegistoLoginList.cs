/*
 * Typed list base for tblRegistoLogin entities, tied to Sige3Database and handing that database to
 * DBEntityListBase through its constructor.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblRegistoLoginList<T> : DBEntityListBase<T, Sige3Database> 
		where T : tblRegistoLogin 
	{
		public tblRegistoLoginList(Sige3Database Database) : base(Database) { }
    }

}
