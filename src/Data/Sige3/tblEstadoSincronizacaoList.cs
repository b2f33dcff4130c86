using System;
using System.Data.SqlClient;
using QuabeLor.Data;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// the main class to be inherited by tblEstadoSincronizacao 
	/// </summary>
	[Serializable]
	public abstract class tblEstadoSincronizacaoList<T> : DBEntityListBase<T, Sige3Database> where T : tblEstadoSincronizacao
	{
		/// <summary>
		/// Adds no selectors of its own, so loading goes through the base list.
		/// </summary>
		public tblEstadoSincronizacaoList(Sige3Database Database) : base(Database) {}
		
	}
}
