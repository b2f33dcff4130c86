/*
 * Loads tblDocumentoLinhaRefeitorio rows through one stored procedure, keyed by a single long ID
 * that is handed to LoadFromSP as its only argument.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblDocumentoLinhaRefeitorio rows.
	/// </summary>
	[Serializable]
	public abstract class tblDocumentoLinhaRefeitorioList<T> : DBEntityListBase<T, Sige3Database> where T : tblDocumentoLinhaRefeitorio
	{
		public tblDocumentoLinhaRefeitorioList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByDocumentoLinha(long ID)
		{
			LoadFromSP("tblDocumentoLinhaRefeitorio_clist_SelectRowByDocumentoLinha", ID);
		}
	}
}
