/*
 * Loads typed collections of tblNotasPublicacao records through LoadFromSP, selecting by either
 * reference or loading the whole set from a list procedure.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// List of tblNotasPublicacaos objects collection
	/// </summary>
	[Serializable()]
	public abstract class tblNotasPublicacaoList<T> : DBEntityListBase<T, Sige3Database> where T : tblNotasPublicacao
	{
		public tblNotasPublicacaoList(Sige3Database Database) : base(Database) {}
		public void SelectByrefNotasPerfilPublicacao(long refNotasPerfilPublicacao) {
			this.LoadFromSP("tblNotasPublicacao_SelectByrefNotasPerfilPublicacao", refNotasPerfilPublicacao);
		}
		/// <summary>
		/// Selects by the tblNotasPeriodo reference, using the reflNotasPeriodo spelling in both
		/// the parameter and the procedure name.
		/// </summary>
		public void SelectByreflNotasPeriodo(long reflNotasPeriodo) {
			this.LoadFromSP("tblNotasPublicacao_SelectByreflNotasPeriodo", reflNotasPeriodo);
		}
		/// <summary>
		/// Takes no arguments and passes only the procedure name to LoadFromSP.
		/// </summary>
		public void SelectRowAll1() {
			this.LoadFromSP("tblNotasPublicacao_clist_SelectRowAll1");
		}
	}
}
