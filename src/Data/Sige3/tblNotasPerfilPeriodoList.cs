/*
 * A typed collection of tblNotasPerfilPeriodo records for a Sige3Database, with only a constructor
 * and no query methods of its own.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// List of tblNotasPerfilPeriodos objects collection
	/// </summary>
	[Serializable()]
	public abstract class tblNotasPerfilPeriodoList<T> : DBEntityListBase<T, Sige3Database> where T : tblNotasPerfilPeriodo
	{
		public tblNotasPerfilPeriodoList(Sige3Database Database) : base(Database) {}
	}
}
