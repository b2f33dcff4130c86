/*
 * Fills a typed collection of tblNotasPeriodo records by running stored procedures through
 * LoadFromSP, either by profile reference or by user and school year.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// List of tblNotasPeriodos objects collection
	/// </summary>
	[Serializable()]
	public abstract class tblNotasPeriodoList<T> : DBEntityListBase<T, Sige3Database> where T : tblNotasPeriodo
	{
		public tblNotasPeriodoList(Sige3Database Database) : base(Database) {}
		public void SelectByrefNotasPerfilPeriodo(long refNotasPerfilPeriodo) {
			this.LoadFromSP("tblNotasPeriodo_SelectByrefNotasPerfilPeriodo", refNotasPerfilPeriodo);
		}
		/// <summary>
		/// Passes the user ID first and anolectivo second, both as long, so the argument order must
		/// stay as written.
		/// </summary>
		public void SelectByUtilizador(long UtilizadorID, long anolectivo) {
			this.LoadFromSP("tblNotasPeriodo_clist_SelectByUtilizador", UtilizadorID, anolectivo);
		}
	}
}
