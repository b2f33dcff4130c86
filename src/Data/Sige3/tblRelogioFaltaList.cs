/*
 * Typed list base for tblRelogioFalta entities on Sige3Database. It only passes the database to
 * DBEntityListBase.
 */
using System;

namespace QuabeLor.Data.Sige3 {
    [Serializable]
    public abstract class tblRelogioFaltaList<T> : DBEntityListBase<T, Sige3Database> 
		where T : tblRelogioFalta 
	{
		public tblRelogioFaltaList(Sige3Database Database) : base(Database) { }	
	}

}
