/*
 * Holds a generic list of tblMxReaderUPD rows. Its one selector passes a reader ID, matching the
 * entity's refMxReader field, to a stored procedure.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblMxReaderUPD rows.
	/// </summary>
	[Serializable]
	public abstract class tblMxReaderUPDList<T> : DBEntityListBase<T, Sige3Database> where T : tblMxReaderUPD
	{
		public tblMxReaderUPDList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByReader(long readerID)
		{
			LoadFromSP("tblMxReaderUPD_clist_SelectRowByReader", readerID);
		}
	}
}
