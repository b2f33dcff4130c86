namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;

	/// <summary>
	/// List class for tblUtilizadoresComRefeicoes
	/// </summary>
	[Serializable()]
	public abstract class tblUtilizadoresComRefeicoesList<T> : DBViewBase<T, Sige3Database> where T: tblUtilizadoresComRefeicoes
	{
		/// <summary>
		/// Built on DBViewBase rather than DBEntityListBase, matching the read-only record.
		/// </summary>
		public tblUtilizadoresComRefeicoesList(Sige3Database Database) : base(Database)
		{
		}

		#region ^EXTENDED METHODS AUTOGENERATION DO NOT CHANGE THIS SECTION		

		/// <summary>
		/// Carrega as utilizadoresCOmRefeicoes a partir dos filtros passados por parametro
		/// </summary>
		public void Select(DateTime data, long escalao, long ano, long turma, long periodo, long anolectivo)
		{
			// The six filters are positional: data, escalao, ano, turma, periodo, anolectivo. Both
			// loaders send them in this order.
			LoadFromSP("tblUtilizadoresComRefeicoes_clist_Select", data, escalao, ano, turma, periodo,anolectivo);
		}

		/// <summary>
		/// Carrega as utilizadoresCOmRefeicoes com consumo sem marcacao a partir dos filtros passados por parametro
		/// </summary>
		public void SelectConsumoSemMarcacao(DateTime data, long escalao, long ano, long turma, long periodo, long anolectivo)
		{
			// Same arguments as Select, sent to a different procedure.
			LoadFromSP("tblUtilizadoresComRefeicoes_clist_SelectConsumoSemMarcacao", data, escalao, ano, turma, periodo,anolectivo);
		}
		#endregion ^EXTENDED METHODS
	}
}
