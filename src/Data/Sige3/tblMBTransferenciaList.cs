/*
 * Generic list base for tblMBTransferencia entities that only passes Database to DBEntityListBase.
 */
using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3 {
	[Serializable]
	public abstract class tblMBTransferenciaList <T>: DBEntityListBase<T, Sige3Database>
		where T :tblMBTransferencia {
		public tblMBTransferenciaList(Sige3Database Database) : base(Database) { }
 }
}
