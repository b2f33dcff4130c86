/*
 * Declares an abstract, serializable list of tblUtilizadorClasseRestricao entities over
 * Sige3Database that adds no query methods to those inherited from DBEntityListBase.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;

	/// <summary>
	/// List class for tblUtilizadorClasseRestricao
	/// </summary>
	[Serializable()]
	public abstract class tblUtilizadorClasseRestricaoList<T>: DBEntityListBase<T, Sige3Database> where T: tblUtilizadorClasseRestricao
	{
		/// <summary>
		/// Passes the database straight to the base constructor and does nothing else.
		/// </summary>
		public tblUtilizadorClasseRestricaoList(Sige3Database Database) : base(Database)
		{
		}
	}
}
