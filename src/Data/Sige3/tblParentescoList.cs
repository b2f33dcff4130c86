/*
 * A typed collection of tblParentesco records for a Sige3Database, with only a constructor and no
 * query methods of its own.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// List of tblParentescos objects collection
	/// </summary>
	[Serializable()]
	public abstract class tblParentescoList<T> : DBEntityListBase<T, Sige3Database> where T : tblParentesco
	{
		public tblParentescoList(Sige3Database Database) : base(Database) {}
	}
}
