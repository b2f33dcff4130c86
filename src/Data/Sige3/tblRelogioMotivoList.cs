/*
 * Typed list base for tblRelogioMotivo entities on Sige3Database. It only forwards the database to
 * DBEntityListBase.
 */
using System;

namespace QuabeLor.Data.Sige3 {
    [Serializable]
    public abstract class tblRelogioMotivoList<T> : DBEntityListBase<T, Sige3Database> 
		where T : tblRelogioMotivo 
	{
		public tblRelogioMotivoList(Sige3Database Database) : base(Database) { }	
	}

}
