/*
 * Typed collection of tblPIProcessamento rows that declares nothing beyond its constructor.
 */
namespace QuabeLor.Data.Sige3
{ 
	using System;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;

	[Serializable()]
	public abstract class tblPIProcessamentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblPIProcessamento
	{
		public tblPIProcessamentoList(Sige3Database Database) : base(Database) {}
	}
}
