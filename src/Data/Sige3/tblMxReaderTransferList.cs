/*
 * Typed list for tblMxReaderTransfer rows, which only passes the database on to DBEntityListBase.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblMxReaderTransfer rows.
	/// </summary>
	[Serializable]
	public abstract class tblMxReaderTransferList<T> : DBEntityListBase<T, Sige3Database> where T : tblMxReaderTransfer
	{
		public tblMxReaderTransferList(Sige3Database Database) : base(Database)
		{
		}
	}
}
