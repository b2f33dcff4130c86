/*
 * Loads collections of tblNavisionExportConta records by calling named stored procedures through
 * the inherited LoadFromSP, with each Select method passing its arguments in order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// List of tblNavisionExportContas objects collection
	/// </summary>
	[Serializable()]
	public abstract class tblNavisionExportContaList<T> : DBEntityListBase<T, Sige3Database> where T : tblNavisionExportConta
	{
		public tblNavisionExportContaList(Sige3Database Database) : base(Database) {}
		public void SelectByrefNavisionExport(long refNavisionExport) {
			this.LoadFromSP("tblNavisionExportConta_SelectByrefNavisionExport", refNavisionExport);
		}
		public void SelectRowAll1() {
			this.LoadFromSP("tblNavisionExportConta_clist_SelectRowAll1");
		}
		/// <summary>
		/// Like SelectByrefNavisionExport, this passes a single export ID, but to a different
		/// procedure.
		/// </summary>
		public void SelectRowByExport(long ID) {
			this.LoadFromSP("tblNavisionExportConta_clist_SelectRowByExport", ID);
		}
	}
}
