/*
 * Typed collection of processing-inscription link rows. SelectByrefPIProcessamento fills it by
 * calling a stored procedure whose only argument is the processing-run reference.
 */
namespace QuabeLor.Data.Sige3
{ 
	using System;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;

	[Serializable()]
	public abstract class tblPIProcessamentoInscricaoList<T> : DBEntityListBase<T, Sige3Database> where T : tblPIProcessamentoInscricao
	{
		public tblPIProcessamentoInscricaoList(Sige3Database Database) : base(Database) {}

		public void SelectByrefPIProcessamento(long refPIProcessamento)
		{
			LoadFromSP("tblPIProcessamentoInscricao_SelectByrefPIProcessamento", refPIProcessamento);
		}
	}
}
