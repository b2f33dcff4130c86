/*
 * A typed collection of tblNavisionExport records bound to a Sige3Database, with only a
 * constructor and no query methods of its own.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// List of tblNavisionExports objects collection
	/// </summary>
	[Serializable()]
	public abstract class tblNavisionExportList<T> : DBEntityListBase<T, Sige3Database> where T : tblNavisionExport
	{
		public tblNavisionExportList(Sige3Database Database) : base(Database) {}
	}
}
