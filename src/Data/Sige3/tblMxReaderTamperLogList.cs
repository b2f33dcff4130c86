/*
 * Holds a generic list of tblMxReaderTamperLog rows; it adds only a constructor that hands the
 * database to the base list.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblMxReaderTamperLog rows.
	/// </summary>
	[Serializable]
	public abstract class tblMxReaderTamperLogList<T> : DBEntityListBase<T, Sige3Database> where T : tblMxReaderTamperLog
	{
		public tblMxReaderTamperLogList(Sige3Database Database) : base(Database)
		{
		}
	}
}
