/*
 * A typed collection of tblNotasPerfilPublicacao records for a Sige3Database, exposing only the
 * constructor and no extra query methods.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// List of tblNotasPerfilPublicacaos objects collection
	/// </summary>
	[Serializable()]
	public abstract class tblNotasPerfilPublicacaoList<T> : DBEntityListBase<T, Sige3Database> where T : tblNotasPerfilPublicacao
	{
		public tblNotasPerfilPublicacaoList(Sige3Database Database) : base(Database) {}
	}
}
