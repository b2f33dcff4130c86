/*
 * Typed list base for tblRelogioHoraExtra entities on Sige3Database. It only forwards the database
 * to DBEntityListBase.
 */
using System;

namespace QuabeLor.Data.Sige3 {
    [Serializable]
    public abstract class tblRelogioHoraExtraList<T> : DBEntityListBase<T, Sige3Database> 
		where T : tblRelogioHoraExtra 
	{
		public tblRelogioHoraExtraList(Sige3Database Database) : base(Database) { }	
	}

}
