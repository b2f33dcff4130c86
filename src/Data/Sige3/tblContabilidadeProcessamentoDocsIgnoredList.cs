/*
 * Declares the list base for tblContabilidadeProcessamentoDocsIgnored rows and two loaders, each
 * passing one id to a named stored procedure through LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblContabilidadeProcessamentoDocsIgnored rows.
	/// </summary>
	[Serializable]
	public abstract class tblContabilidadeProcessamentoDocsIgnoredList<T> : DBEntityListBase<T, Sige3Database> where T : tblContabilidadeProcessamentoDocsIgnored
	{
		public tblContabilidadeProcessamentoDocsIgnoredList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByDocumento(long ID)
		{
			LoadFromSP("tblContabilidadeProcessamentoDocsIgnored_clist_SelectRowByDocumento", ID);
		}

		/// <summary>
		/// Same pattern as SelectRowByDocumento, with a different procedure name.
		/// </summary>
		public void SelectRowByProcessamento(long ID)
		{
			LoadFromSP("tblContabilidadeProcessamentoDocsIgnored_clist_SelectRowByProcessamento", ID);
		}
	}
}
