/*
 * Typed list base for tblRelogioHoraExtraMovimentos entities on Sige3Database. It only forwards
 * the database to its base.
 */
using System;

namespace QuabeLor.Data.Sige3 {
    [Serializable]
    public abstract class tblRelogioHoraExtraMovimentosList<T> : DBEntityListBase<T, Sige3Database> 
		where T : tblRelogioHoraExtraMovimentos 
	{
		public tblRelogioHoraExtraMovimentosList(Sige3Database Database) : base(Database) { }	
	}

}
