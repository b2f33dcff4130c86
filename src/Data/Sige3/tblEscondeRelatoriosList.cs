using System;
using System.Data.SqlClient;
using QuabeLor.Data;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// the main class to be inherited by tblEscondeRelatorios 
	/// </summary>
	[Serializable]
	public abstract class tblEscondeRelatoriosList<T> : DBEntityListBase<T, Sige3Database> where T : tblEscondeRelatorios
	{
		/// <summary>
		/// Adds no selectors of its own, so loading goes through the base list.
		/// </summary>
		public tblEscondeRelatoriosList(Sige3Database Database) : base(Database) {}
		
	}
}
