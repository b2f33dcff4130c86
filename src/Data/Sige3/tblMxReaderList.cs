/*
 * Holds a generic list of tblMxReader rows. It has two stored-procedure selectors: one is keyed on
 * a posto ID like the entity's refPosto, and the other on a local ID the entity does not hold.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblMxReader rows.
	/// </summary>
	[Serializable]
	public abstract class tblMxReaderList<T> : DBEntityListBase<T, Sige3Database> where T : tblMxReader
	{
		public tblMxReaderList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByPosto(long postoID)
		{
			LoadFromSP("tblMxReader_clist_SelectRowByPosto", postoID);
		}

		public void SelectRowByLocal(long localID)
		{
			LoadFromSP("tblMxReader_clist_SelectRowByLocal", localID);
		}
	}
}
